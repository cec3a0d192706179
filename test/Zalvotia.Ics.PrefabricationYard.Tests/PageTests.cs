using System.Net;
using System.Net.Http.Json;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public class PageTests(PrefabricationYardWebFactory factory) : IClassFixture<PrefabricationYardWebFactory>
{
    private const string Pages = "/PrefabricationYard/";
    private const string Api = "/api/ics/prefabrication-yard/";
    private readonly HttpClient _client = factory.CreateClient();

    [Fact]
    public async Task Yard_dialogs_create_and_edit()
    {
        var created = await _client.PostDialogAsync(Pages + "Infos/PrefabricationYardInfo/CreateModal", new()
        {
            ["ViewModel.Name"] = "North yard", ["ViewModel.Code"] = "N1", ["ViewModel.Index"] = "1",
            ["ViewModel.PolygonData"] = "[[0,0],[80,0],[80,40]]", ["ViewModel.Color"] = "#dddddd"
        });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        var yard = (await _client.GetFromJsonAsync<PagedResultDto<PrefabricationYardInfoDto>>(Api + "infos/info")).Items.Single(x => x.Code == "N1");

        var edit = Pages + "Infos/PrefabricationYardInfo/EditModal?id=" + yard.Id;
        var html = await _client.GetStringAsync(edit);
        Assert.Contains("value=\"North yard\"", html);
        Assert.Contains($"name=\"Id\" value=\"{yard.Id}\"", html);
        var edited = await _client.PostDialogAsync(edit, new() { ["ViewModel.Name"] = "South yard", ["ViewModel.Code"] = "N1" });
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        Assert.Equal("South yard", (await _client.GetFromJsonAsync<PrefabricationYardInfoDto>(Api + "infos/info/" + yard.Id)).Name);
    }

    [Fact]
    public async Task Production_type_dialogs_require_name_and_code_and_the_list_page_has_its_filter()
    {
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
        Assert.Contains($"<option value=\"{second.Yard.Id}\">Yard area-second</option>", await _client.GetStringAsync(create));

        var created = await _client.PostDialogAsync(create, new() { ["ViewModel.YardId"] = first.Yard.Id.ToString(), ["ViewModel.Name"] = "Area new" });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        var area = (await _client.GetFromJsonAsync<PagedResultDto<PrefabricationYardPedestalAreaDto>>(Api + "pedestals/pedestal-area?name=Area new")).Items.Single();
        Assert.Equal("Yard area-first", area.YardName);

        var edit = Pages + "Pedestals/PrefabricationYardPedestalArea/EditModal?id=" + area.Id;
        Assert.Contains($"<option selected=\"selected\" value=\"{first.Yard.Id}\">", await _client.GetStringAsync(edit));
        var edited = await _client.PostDialogAsync(edit, new() { ["ViewModel.YardId"] = second.Yard.Id.ToString(), ["ViewModel.Name"] = "Area new" });
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        Assert.Equal("Yard area-second", (await _client.GetFromJsonAsync<PrefabricationYardPedestalAreaDto>(Api + "pedestals/pedestal-area/" + area.Id)).YardName);
        Assert.Contains("name=\"PrefabricationYardPedestalAreaFilter.Name\"", await _client.GetStringAsync(Pages + "Pedestals/PrefabricationYardPedestalArea"));
    }
}
