/*
 * Storage service: the shared CRUD base with Yard loaded on every read, so results carry YardName;
 * lists take no filter.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Storages;

public class PrefabricationYardStorageAppService(PrefabricationYardDbContext dbContext, IObjectMapper<PrefabricationYardApplicationModule> objectMapper)
    : PrefabricationYardCrudAppService<PrefabricationYardStorage, PrefabricationYardStorageDto, PagedResultRequestDto,
        CreatePrefabricationYardStorageDto, UpdatePrefabricationYardStorageDto>(dbContext, objectMapper),
        IPrefabricationYardStorageAppService
{
    /// <summary>
    /// Creating and updating also reread through this query, so their results carry the name too.
    /// </summary>
    protected override IQueryable<PrefabricationYardStorage> Query() => base.Query().Include(x => x.Yard);
}
