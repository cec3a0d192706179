/*
 * HTTP entry points: one controller per service, each fixing its route prefix and handing the
 * service to the shared generic controller with the same DTO types, so every resource exposes the
 * same actions under its own path.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Productions;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;
using Zalvotia.Ics.PrefabricationYard.Storages;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Controllers;

[Route("api/ics/prefabrication-yard/infos/info")]
public class PrefabricationYardInfoController(IPrefabricationYardInfoAppService service)
    : PrefabricationYardController<PrefabricationYardInfoDto, PagedResultRequestDto,
        CreateUpdatePrefabricationYardInfoDto, CreateUpdatePrefabricationYardInfoDto>(service);

/// <summary>
/// Lists here filter by the input's Name, Index and Remark.
/// </summary>
[Route("api/ics/prefabrication-yard/productions/production-type")]
public class PrefabricationYardProductionTypeController(IPrefabricationYardProductionTypeAppService service)
    : PrefabricationYardController<PrefabricationYardProductionTypeDto, PrefabricationYardProductionTypeGetListInput,
        CreateUpdatePrefabricationYardProductionTypeDto, CreateUpdatePrefabricationYardProductionTypeDto>(service);

/// <summary>
/// Lists here filter by Name; updates may change the area's yard.
/// </summary>
[Route("api/ics/prefabrication-yard/pedestals/pedestal-area")]
public class PrefabricationYardPedestalAreaController(IPrefabricationYardPedestalAreaAppService service)
    : PrefabricationYardController<PrefabricationYardPedestalAreaDto, PrefabricationYardPedestalAreaGetListInput,
        CreatePrefabricationYardPedestalAreaDto, UpdatePrefabricationYardPedestalAreaDto>(service);

/// <summary>
/// Group lists take no filter, and updates change only Name, Index and Remark.
/// </summary>
[Route("api/ics/prefabrication-yard/pedestals/pedestal-group")]
public class PrefabricationYardPedestalGroupController(IPrefabricationYardPedestalGroupAppService service)
    : PrefabricationYardController<PrefabricationYardPedestalGroupDto, PagedResultRequestDto,
        CreatePrefabricationYardPedestalGroupDto, UpdatePrefabricationYardPedestalGroupDto>(service);

/// <summary>
/// The one controller with an action of its own besides the shared ones.
/// </summary>
[Route("api/ics/prefabrication-yard/pedestals/pedestal")]
public class PrefabricationYardPedestalController(IPrefabricationYardPedestalAppService service)
    : PrefabricationYardController<PrefabricationYardPedestalDto, PrefabricationYardPedestalGetListInput,
        CreatePrefabricationYardPedestalDto, UpdatePrefabricationYardPedestalDto>(service)
{
    /// <summary>
    /// Adds GET api/ics/prefabrication-yard/pedestals/pedestal/production-list, bound from the
    /// query string, e.g. ?ProductionTypeCode=P1&amp;SkipCount=0&amp;MaxResultCount=10; it calls
    /// the service through the constructor parameter.
    /// </summary>
    [HttpGet("production-list")]
    public virtual Task<PagedResultDto<PrefabricationYardPedestalDto>> GetProductionListAsync(
        [FromQuery] PrefabricationYardPedestalProductionListInput input) => service.GetProductionListAsync(input);
}

/// <summary>
/// Storage creates take YardId; updates leave the yard as it is.
/// </summary>
[Route("api/ics/prefabrication-yard/storages/storage")]
public class PrefabricationYardStorageController(IPrefabricationYardStorageAppService service)
    : PrefabricationYardController<PrefabricationYardStorageDto, PagedResultRequestDto,
        CreatePrefabricationYardStorageDto, UpdatePrefabricationYardStorageDto>(service);
