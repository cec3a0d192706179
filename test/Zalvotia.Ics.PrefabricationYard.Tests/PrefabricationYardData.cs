/*
 * Builds one linked set of prefabrication-yard test data by calling each app service's CreateAsync
 * in dependency order, then bundles the returned DTOs into a single record. The yard is created
 * first because the area, group and storage all carry its Id. The area's Id feeds the group, and
 * the pedestal takes both the group and the production type Ids. All services are resolved from
 * one scope, which is disposed when the method returns.
 */
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.PrefabricationYard.Enums;
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Productions;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;
using Zalvotia.Ics.PrefabricationYard.Storages;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

/// <summary>One of each kind, created through the app services as the host resolves them; names end in the tag.</summary>
public record PrefabricationYardData(
    PrefabricationYardInfoDto Yard,
    PrefabricationYardProductionTypeDto ProductionType,
    PrefabricationYardPedestalAreaDto Area,
    PrefabricationYardPedestalGroupDto Group,
    PrefabricationYardPedestalDto Pedestal,
    PrefabricationYardStorageDto Storage)
{
    /// <summary>
    /// The tag is appended to every name and code, so tag "1" gives yard code "Y1", pedestal code
    /// "P1" and storage code "S1"; distinct tags keep separate data sets apart.
    /// </summary>
    public static async Task<PrefabricationYardData> CreateAsync(IServiceProvider services, string tag)
    {
        using var scope = services.CreateScope();
        // GetRequiredService throws when a service is not registered, so a missing registration
        // stops the setup instead of yielding null.
        T Get<T>() => scope.ServiceProvider.GetRequiredService<T>();
        var yard = await Get<IPrefabricationYardInfoAppService>().CreateAsync(new CreateUpdatePrefabricationYardInfoDto
        {
            Name = "Yard " + tag, Code = "Y" + tag, PolygonData = "[[0,0],[100,0],[100,50]]", Color = "#cccccc"
        });
        var productionType = await Get<IPrefabricationYardProductionTypeAppService>().CreateAsync(new CreateUpdatePrefabricationYardProductionTypeDto
        {
            Name = "Beam " + tag, Code = "B" + tag, Index = 7, Remark = "long " + tag
        });
        // The area is made before the group because the group needs the area's Id.
        var area = await Get<IPrefabricationYardPedestalAreaAppService>().CreateAsync(new CreatePrefabricationYardPedestalAreaDto
        {
            YardId = yard.Id, Name = "Area " + tag
        });
        var group = await Get<IPrefabricationYardPedestalGroupAppService>().CreateAsync(new CreatePrefabricationYardPedestalGroupDto
        {
            YardId = yard.Id, AreaId = area.Id, Name = "Group " + tag
        });
        // The pedestal must follow both the group and the production type. Its PolygonData is a
        // nested numeric array, while the yard's is a string.
        var pedestal = await Get<IPrefabricationYardPedestalAppService>().CreateAsync(new CreatePrefabricationYardPedestalDto
        {
            GroupId = group.Id, Code = "P" + tag, Name = "Pedestal " + tag, ProductionTypeId = productionType.Id,
            PolygonData = [[1, 1], [3, 1], [3, 2]], Color = "#ff0000", PedestalType = PrefabricationYardPedestalType.Production
        });
        var storage = await Get<IPrefabricationYardStorageAppService>().CreateAsync(new CreatePrefabricationYardStorageDto
        {
            YardId = yard.Id, Name = "Storage " + tag, Code = "S" + tag, MaxCount = 20, PolygonData = [[50, 10], [60, 10], [60, 20]]
        });
        // The arguments follow the record's positional parameter order.
        return new PrefabricationYardData(yard, productionType, area, group, pedestal, storage);
    }
}
