/*
 * Exercises the module's HTTP API end to end through one test host that every test in the class
 * shares. Each test seeds its own rows under a distinct suffix and finds them again by that suffix
 * or by id. Lists are read both as raw JSON text and as PagedResultDto. The pedestal selector
 * attributes are checked by fetching the very URL each one builds. Because rows from other tests
 * stay in the shared host, lists that must hold a given row ask for up to 100 items.
 */
using System.Net.Http.Json;
using EasyAbp.Abp.TagHelperPlus.EasySelector;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.PrefabricationYard.Enums;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Selectors;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public class ApiTests(PrefabricationYardWebFactory factory) : IClassFixture<PrefabricationYardWebFactory>
{
    private const string Api = "/api/ics/prefabrication-yard/";
    private readonly HttpClient _client = factory.CreateClient();

    private Task<PagedResultDto<T>> ListAsync<T>(string url) => _client.GetFromJsonAsync<PagedResultDto<T>>(Api + url);

    /// <summary>What a selector's drop-down lists, by the URL the attribute builds.</summary>
    private Task<PagedResultDto<PrefabricationYardPedestalDto>> SelectorListAsync(EasySelectorAttribute selector) =>
        _client.GetFromJsonAsync<PagedResultDto<PrefabricationYardPedestalDto>>(selector.GetListedDataSourceUrl + "&maxResultCount=100");

    [Fact]
    public async Task Each_kind_is_listed_and_read_by_id()
    {
        var data = await PrefabricationYardData.CreateAsync(factory.Services, "api");

        // Each entry holds an API path, the seeded row's id and the name that row was given from
        // the "api" suffix.
        foreach (var (url, id, name) in new (string, Guid, string)[]
        {
            ("infos/info", data.Yard.Id, "Yard api"),
            ("productions/production-type", data.ProductionType.Id, "Beam api"),
            ("pedestals/pedestal-area", data.Area.Id, "Area api"),
            ("pedestals/pedestal-group", data.Group.Id, "Group api"),
            ("pedestals/pedestal", data.Pedestal.Id, "Pedestal api"),
            ("storages/storage", data.Storage.Id, "Storage api"),
        })
        {
            var list = await _client.GetStringAsync($"{Api}{url}?maxResultCount=100");
            // Checked as raw text, so the JSON must use camelCase names and include the total
            // count.
            Assert.Contains("\"totalCount\":", list);
            Assert.Contains($"\"id\":\"{id}\"", list);
            var one = await _client.GetStringAsync($"{Api}{url}/{id}");
            Assert.Contains($"\"name\":\"{name}\"", one);
        }

        var pedestal = await _client.GetFromJsonAsync<PrefabricationYardPedestalDto>($"{Api}pedestals/pedestal/{data.Pedestal.Id}");
        // The read returns the group's name with the pedestal, the pedestal's own name as its
        // current name, and the Idle state for a freshly seeded row.
        Assert.Equal(("Group api", "Pedestal api", PrefabricationYardPedestalState.Idle), (pedestal.GroupName, pedestal.CurrentName, pedestal.State));
        Assert.Equal([3, 2], pedestal.PolygonData[2]);
        var area = await _client.GetFromJsonAsync<PrefabricationYardPedestalAreaDto>($"{Api}pedestals/pedestal-area/{data.Area.Id}");
        Assert.Equal("Yard api", area.YardName);
    }

    [Fact]
    public async Task Lists_filter_by_their_fields()
    {
        await PrefabricationYardData.CreateAsync(factory.Services, "filter-one");
        await PrefabricationYardData.CreateAsync(factory.Services, "filter-two");

        // The name filter matches part of a name: "filter-one" finds "Beam filter-one" and no row
        // seeded by the other tests.
        Assert.Equal(["Beam filter-one"], (await ListAsync<PrefabricationYardProductionTypeDto>("productions/production-type?name=filter-one")).Items.Select(x => x.Name));
        Assert.Equal(["Beam filter-two"], (await ListAsync<PrefabricationYardProductionTypeDto>("productions/production-type?remark=long filter-two")).Items.Select(x => x.Name));
        // No seeded production type has index 8, so this filter returns no items.
        Assert.Empty((await ListAsync<PrefabricationYardProductionTypeDto>("productions/production-type?index=8")).Items);
        Assert.Equal(["Area filter-two"], (await ListAsync<PrefabricationYardPedestalAreaDto>("pedestals/pedestal-area?name=filter-two")).Items.Select(x => x.Name));
    }

    [Fact]
    public async Task Pedestal_selectors_list_by_state_and_by_production_type_code()
    {
        var idle = await PrefabricationYardData.CreateAsync(factory.Services, "idle");
        var inUse = await PrefabricationYardData.CreateAsync(factory.Services, "in-use");
        using (var scope = factory.Services.CreateScope())
        {
            // The app service is resolved inside its own scope, which is disposed after the
            // update; the update marks the pedestal in use and gives it the second name "Bay 2".
            await scope.ServiceProvider.GetRequiredService<IPrefabricationYardPedestalAppService>().UpdateAsync(inUse.Pedestal.Id,
                new UpdatePrefabricationYardPedestalDto { Name = "Pedestal in-use", Name2 = "Bay 2", State = PrefabricationYardPedestalState.InUse });
        }

        var all = await ListAsync<PrefabricationYardPedestalDto>("pedestals/pedestal?maxResultCount=100");
        // The Idle request type makes the selector's URL list only idle pedestals, so the updated
        // one drops out.
        var idleOnly = await SelectorListAsync(new PrefabricationYardPedestalSelectorAttribute(requestType: PrefabricationYardPedestalRequestType.Idle));
        Assert.Contains(all.Items, x => x.CurrentName == "Bay 2");
        Assert.Contains(idleOnly.Items, x => x.Id == idle.Pedestal.Id);
        Assert.DoesNotContain(idleOnly.Items, x => x.Id == inUse.Pedestal.Id);

        // The production type code narrows the list to the single pedestal seeded under "idle".
        var byCode = await SelectorListAsync(new PrefabricationYardPedestalProductionSelectorAttribute("Bidle"));
        Assert.Equal([idle.Pedestal.Id], byCode.Items.Select(x => x.Id));
        // With no code the selector applies no narrowing, so its total equals the unfiltered
        // list's total.
        var emptyCode = await SelectorListAsync(new PrefabricationYardPedestalProductionSelectorAttribute());
        Assert.Equal(all.TotalCount, emptyCode.TotalCount);
    }
}
