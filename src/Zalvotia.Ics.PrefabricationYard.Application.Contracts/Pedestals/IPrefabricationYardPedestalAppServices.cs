/*
 * Contracts of the three pedestal services, each the shared CRUD set over its own DTOs plus a list
 * call: unpaged for areas and groups, filtered by production type for pedestals.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals;

public interface IPrefabricationYardPedestalAreaAppService : IPrefabricationYardCrudAppService<PrefabricationYardPedestalAreaDto,
    PrefabricationYardPedestalAreaGetListInput, CreatePrefabricationYardPedestalAreaDto, UpdatePrefabricationYardPedestalAreaDto>
{
    /// <summary>
    /// Every area in Index order, without the name filter.
    /// </summary>
    Task<ListResultDto<PrefabricationYardPedestalAreaDto>> GetAllListAsync();
}

/// <summary>
/// Groups use the plain paged input, so their list takes no filter.
/// </summary>
public interface IPrefabricationYardPedestalGroupAppService : IPrefabricationYardCrudAppService<PrefabricationYardPedestalGroupDto,
    PagedResultRequestDto, CreatePrefabricationYardPedestalGroupDto, UpdatePrefabricationYardPedestalGroupDto>
{
    Task<ListResultDto<PrefabricationYardPedestalGroupDto>> GetAllListAsync();
}

public interface IPrefabricationYardPedestalAppService : IPrefabricationYardCrudAppService<PrefabricationYardPedestalDto,
    PrefabricationYardPedestalGetListInput, CreatePrefabricationYardPedestalDto, UpdatePrefabricationYardPedestalDto>
{
    /// <summary>The pedestals whose production type has the given code; an empty code lists all.</summary>
    Task<PagedResultDto<PrefabricationYardPedestalDto>> GetProductionListAsync(PrefabricationYardPedestalProductionListInput input);
}
