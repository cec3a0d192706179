/*
 * Yard service: the shared CRUD base unchanged, so lists are unfiltered, ordered by Index, and
 * load no related data, which yards don't need.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Infos;

public class PrefabricationYardInfoAppService(PrefabricationYardDbContext dbContext, IObjectMapper<PrefabricationYardApplicationModule> objectMapper)
    : PrefabricationYardCrudAppService<PrefabricationYardInfo, PrefabricationYardInfoDto, PagedResultRequestDto,
        CreateUpdatePrefabricationYardInfoDto, CreateUpdatePrefabricationYardInfoDto>(dbContext, objectMapper),
        IPrefabricationYardInfoAppService
{
}
