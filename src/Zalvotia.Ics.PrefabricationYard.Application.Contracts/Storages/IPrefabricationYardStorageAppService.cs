/*
 * Storage service contract: only the shared CRUD operations, with an unfiltered paged list.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Storages;

public interface IPrefabricationYardStorageAppService : IPrefabricationYardCrudAppService<PrefabricationYardStorageDto,
    PagedResultRequestDto, CreatePrefabricationYardStorageDto, UpdatePrefabricationYardStorageDto>
{
}
