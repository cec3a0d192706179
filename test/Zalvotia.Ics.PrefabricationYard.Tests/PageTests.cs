/*
 * Drives the module's Razor Pages the way a browser would. Each test fetches a dialog's HTML and
 * checks the fields the dynamic form rendered. It then posts form values named
 * ViewModel.<property> and reads the result back through the JSON API. A dialog post that succeeds
 * answers 204 No Content, and one that fails model validation answers 400 with the messages. All
 * tests share one host, so each seeds its own rows with PrefabricationYardData under a distinct
 * suffix and finds them again by name, code or id.
 */
using System.Net;
using System.Net.Http.Json;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public class PageTests(PrefabricationYardWebFactory factory) : IClassFixture<PrefabricationYardWebFactory>
{
    private const string Pages = "/PrefabricationYard/";
    private const string Api = "/api/ics/prefabrication-yard/";
    private readonly HttpClient _client = factory.CreateClient();

    [Fact]
    public async Task Yard_dialogs_create_and_edit()
    {
        // Field names follow the dynamic form's "{model name}.{property}" scheme; the outline is
        // posted as a JSON array of coordinate pairs.
        var created = await _client.PostDialogAsync(Pages + "Infos/PrefabricationYardInfo/CreateModal", new()
        {
            ["ViewModel.Name"] = "North yard", ["ViewModel.Code"] = "N1", ["ViewModel.Index"] = "1",
            ["ViewModel.PolygonData"] = "[[0,0],[80,0],[80,40]]", ["ViewModel.Color"] = "#dddddd"
        });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        // The new yard is picked out of the yard list by its code.
        var yard = (await _client.GetFromJsonAsync<PagedResultDto<PrefabricationYardInfoDto>>(Api + "infos/info")).Items.Single(x => x.Code == "N1");

        var edit = Pages + "Infos/PrefabricationYardInfo/EditModal?id=" + yard.Id;
        var html = await _client.GetStringAsync(edit);
        Assert.Contains("value=\"North yard\"", html);
        // The edit dialog renders the row's id as a plain Id field next to the ViewModel fields.
        Assert.Contains($"name=\"Id\" value=\"{yard.Id}\"", html);
        // Only name and code are posted; the edit succeeds without the index, outline or colour.
        var edited = await _client.PostDialogAsync(edit, new() { ["ViewModel.Name"] = "South yard", ["ViewModel.Code"] = "N1" });
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        Assert.Equal("South yard", (await _client.GetFromJsonAsync<PrefabricationYardInfoDto>(Api + "infos/info/" + yard.Id)).Name);
    }

    [Fact]
    public async Task Production_type_dialogs_require_name_and_code_and_the_list_page_has_its_filter()
    {
        // An empty required Name fails model validation, so the page filter answers 400 before the
        // handler runs.
        var rejected = await _client.PostDialogAsync(Pages + "Productions/PrefabricationYardProductionType/CreateModal", new()
        {
            ["ViewModel.Name"] = "", ["ViewModel.Code"] = "EMPTY"
        });
        Assert.Equal(HttpStatusCode.BadRequest, rejected.StatusCode);
        Assert.Contains("The Name field is required.", await rejected.Content.ReadAsStringAsync());

        var created = await _client.PostDialogAsync(Pages + "Productions/PrefabricationYardProductionType/CreateModal", new()
        {
            ["ViewModel.Name"] = "Column", ["ViewModel.Code"] = "C1", ["ViewModel.Index"] = "2"
        });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        var types = (await _client.GetFromJsonAsync<PagedResultDto<PrefabricationYardProductionTypeDto>>(Api + "productions/production-type")).Items;
        var type = Assert.Single(types);
        var edited = await _client.PostDialogAsync(Pages + "Productions/PrefabricationYardProductionType/EditModal?id=" + type.Id, new()
        {
            ["ViewModel.Name"] = "Column", ["ViewModel.Code"] = "C2", ["ViewModel.Remark"] = "square"
        });
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        // The is var pattern always matches; it only names the fetched DTO so that both fields
        // land in one tuple.
        Assert.Equal(("C2", "square"), ((await _client.GetFromJsonAsync<PrefabricationYardProductionTypeDto>(Api + "productions/production-type/" + type.Id)) is var t ? (t.Code, t.Remark) : default));

        // The list script sends each filter field by its last name part: name, index, remark.
        var index = await _client.GetStringAsync(Pages + "Productions/PrefabricationYardProductionType");
        foreach (var field in new[] { "Name", "Index", "Remark" })
        {
            Assert.Contains($"name=\"PrefabricationYardProductionTypeFilter.{field}\"", index);
        }
    }

    [Fact]
    public async Task Pedestal_area_dialogs_offer_the_yards_and_the_yard_can_change()
    {
        var first = await PrefabricationYardData.CreateAsync(factory.Services, "area-first");
        var second = await PrefabricationYardData.CreateAsync(factory.Services, "area-second");
        var create = Pages + "Pedestals/PrefabricationYardPedestalArea/CreateModal";
        // Every seeded yard is offered as an option, and none is selected in a create dialog.
        Assert.Contains($"<option value=\"{second.Yard.Id}\">Yard area-second</option>", await _client.GetStringAsync(create));

        var created = await _client.PostDialogAsync(create, new() { ["ViewModel.YardId"] = first.Yard.Id.ToString(), ["ViewModel.Name"] = "Area new" });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        var area = (await _client.GetFromJsonAsync<PagedResultDto<PrefabricationYardPedestalAreaDto>>(Api + "pedestals/pedestal-area?name=Area new")).Items.Single();
        Assert.Equal("Yard area-first", area.YardName);

        var edit = Pages + "Pedestals/PrefabricationYardPedestalArea/EditModal?id=" + area.Id;
        // The edit dialog marks the area's current yard as selected; TagBuilder writes attributes
        // in name order, so selected comes before value.
        Assert.Contains($"<option selected=\"selected\" value=\"{first.Yard.Id}\">", await _client.GetStringAsync(edit));
        var edited = await _client.PostDialogAsync(edit, new() { ["ViewModel.YardId"] = second.Yard.Id.ToString(), ["ViewModel.Name"] = "Area new" });
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        Assert.Equal("Yard area-second", (await _client.GetFromJsonAsync<PrefabricationYardPedestalAreaDto>(Api + "pedestals/pedestal-area/" + area.Id)).YardName);
        Assert.Contains("name=\"PrefabricationYardPedestalAreaFilter.Name\"", await _client.GetStringAsync(Pages + "Pedestals/PrefabricationYardPedestalArea"));
    }

    [Fact]
    public async Task Pedestal_group_dialogs_create_and_edit_leaving_yard_and_area()
    {
        var data = await PrefabricationYardData.CreateAsync(factory.Services, "group-page");
        var created = await _client.PostDialogAsync(Pages + "Pedestals/PrefabricationYardPedestalGroup/CreateModal", new()
        {
            ["ViewModel.YardId"] = data.Yard.Id.ToString(), ["ViewModel.AreaId"] = data.Area.Id.ToString(), ["ViewModel.Name"] = "Group new"
        });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        var group = (await _client.GetFromJsonAsync<PagedResultDto<PrefabricationYardPedestalGroupDto>>(Api + "pedestals/pedestal-group?maxResultCount=100")).Items.Single(x => x.Name == "Group new");

        var edit = Pages + "Pedestals/PrefabricationYardPedestalGroup/EditModal?id=" + group.Id;
        // The area is shown as a read-only name, not as a choice; the attributes again appear
        // sorted by name.
        Assert.Contains("name=\"ViewModel.AreaName\" readonly=\"readonly\" value=\"Area group-page\"", await _client.GetStringAsync(edit));
        // Only the name is posted, and the group keeps its yard and area, as the read below shows.
        Assert.Equal(HttpStatusCode.NoContent, (await _client.PostDialogAsync(edit, new() { ["ViewModel.Name"] = "Group edited" })).StatusCode);
        group = await _client.GetFromJsonAsync<PrefabricationYardPedestalGroupDto>(Api + "pedestals/pedestal-group/" + group.Id);
        Assert.Equal(("Group edited", "Yard group-page", "Area group-page"), (group.Name, group.YardName, group.AreaName));
    }

    [Fact]
    public async Task Pedestal_dialogs_round_trip_the_outline_and_reject_a_malformed_one()
    {
        var data = await PrefabricationYardData.CreateAsync(factory.Services, "pedestal-page");
        var create = Pages + "Pedestals/PrefabricationYardPedestal/CreateModal";
        var html = await _client.GetStringAsync(create);
        // The production type field is an EasySelector drop-down whose options the client fetches
        // from this list URL.
        Assert.Contains("data-list-url=\"/api/ics/prefabrication-yard/productions/production-type\"", html);
        // Enum members become options whose value is the member name; the text comes from the
        // localizer under the Enum:<type>.<member> key.
        Assert.Contains("<option value=\"Storage\">Storage</option>", html);
        // Builds a complete create form that differs only in the outline text.
        Dictionary<string, string> Form(string outline) => new()
        {
            ["ViewModel.GroupId"] = data.Group.Id.ToString(), ["ViewModel.Name"] = "Outlined", ["ViewModel.PedestalType"] = "Storage",
            ["ViewModel.ProductionTypeId"] = data.ProductionType.Id.ToString(), ["ViewModel.PolygonData"] = outline
        };

        // A truncated outline is not valid JSON, so the create is refused; only failure is
        // checked, not the exact status code.
        Assert.False((await _client.PostDialogAsync(create, Form("[[0,0],[10,")) ).IsSuccessStatusCode);
        Assert.Equal(HttpStatusCode.NoContent, (await _client.PostDialogAsync(create, Form("[[0,0],[10,0],[10,5]]"))).StatusCode);
        var pedestal = (await _client.GetFromJsonAsync<PagedResultDto<PrefabricationYardPedestalDto>>(Api + "pedestals/pedestal?maxResultCount=100")).Items.Single(x => x.Name == "Outlined");
        // The outline is stored as nested numbers and comes back as the same list of points.
        Assert.Equal([[0, 0], [10, 0], [10, 5]], pedestal.PolygonData);
        Assert.Equal(data.ProductionType.Id, pedestal.ProductionTypeId);

        var edit = Pages + "Pedestals/PrefabricationYardPedestal/EditModal?id=" + pedestal.Id;
        html = await _client.GetStringAsync(edit);
        // The outline is edited in a text area holding compact JSON, the form's choice for a
        // property whose data type is MultilineText.
        Assert.Contains("name=\"ViewModel.PolygonData\">[[0,0],[10,0],[10,5]]</textarea>", html);
        // The current production type id is handed to the client script in data-selected.
        Assert.Contains($"data-selected=\"{data.ProductionType.Id}\"", html);
        // State is posted as the enum member's name; group and production type are left out and
        // stay as they were.
        Assert.Equal(HttpStatusCode.NoContent, (await _client.PostDialogAsync(edit, new() { ["ViewModel.Name"] = "Outlined", ["ViewModel.State"] = "InUse", ["ViewModel.PolygonData"] = "[[1,1],[2,2],[3,1]]" })).StatusCode);
        pedestal = await _client.GetFromJsonAsync<PrefabricationYardPedestalDto>(Api + "pedestals/pedestal/" + pedestal.Id);
        // The third point's x is now 3.0, and the group id is unchanged.
        Assert.Equal((Enums.PrefabricationYardPedestalState.InUse, 3.0, data.Group.Id), (pedestal.State, pedestal.PolygonData[2][0], pedestal.GroupId));
    }

    [Fact]
    public async Task Storage_dialogs_create_and_edit_with_the_yard_read_only()
    {
        var data = await PrefabricationYardData.CreateAsync(factory.Services, "storage-page");
        var created = await _client.PostDialogAsync(Pages + "Storages/PrefabricationYardStorage/CreateModal", new()
        {
            ["ViewModel.YardId"] = data.Yard.Id.ToString(), ["ViewModel.Name"] = "Stock new", ["ViewModel.MaxCount"] = "12", ["ViewModel.PolygonData"] = "[[0,0],[4,0],[4,4]]"
        });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        var storage = (await _client.GetFromJsonAsync<PagedResultDto<PrefabricationYardStorageDto>>(Api + "storages/storage?maxResultCount=100")).Items.Single(x => x.Name == "Stock new");

        var edit = Pages + "Storages/PrefabricationYardStorage/EditModal?id=" + storage.Id;
        // The yard appears as a read-only name in the edit dialog.
        Assert.Contains("name=\"ViewModel.YardName\" readonly=\"readonly\" value=\"Yard storage-page\"", await _client.GetStringAsync(edit));
        Assert.Equal(HttpStatusCode.NoContent, (await _client.PostDialogAsync(edit, new() { ["ViewModel.Name"] = "Stock new", ["ViewModel.MaxCount"] = "15", ["ViewModel.PolygonData"] = "[[0,0],[4,0],[4,4]]" })).StatusCode);
        storage = await _client.GetFromJsonAsync<PrefabricationYardStorageDto>(Api + "storages/storage/" + storage.Id);
        // MaxCount moved from 12 to 15, the yard name is unchanged and the outline still has three
        // points.
        Assert.Equal((15, "Yard storage-page", 3), (storage.MaxCount, storage.YardName, storage.PolygonData.Count));
    }

    [Fact]
    public async Task Map_page_loads_its_script_which_reads_the_three_outline_lists()
    {
        // The map page is checked only for its script tag; the script itself is then fetched as a
        // static file.
        Assert.Contains("<script src=\"/Pages/PrefabricationYard/Infos/Map/index.js\"></script>", await _client.GetStringAsync(Pages + "Infos/Map"));
        var script = await _client.GetStringAsync("/Pages/PrefabricationYard/Infos/Map/index.js");
        // The script must request the yard, storage and pedestal lists through its list helper.
        Assert.All(new[] { "infos/info", "storages/storage", "pedestals/pedestal" }, url => Assert.Contains($"list('{url}')", script));
    }
}
