/*
 * Yard service contract: the shared CRUD operations with an unfiltered paged list, plus every yard
 * in one unpaged list.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Infos;

public interface IPrefabricationYardInfoAppService : IPrefabricationYardCrudAppService<PrefabricationYardInfoDto,
    PagedResultRequestDto, CreateUpdatePrefabricationYardInfoDto, CreateUpdatePrefabricationYardInfoDto>
{
    Task<ListResultDto<PrefabricationYardInfoDto>> GetAllListAsync();
}
