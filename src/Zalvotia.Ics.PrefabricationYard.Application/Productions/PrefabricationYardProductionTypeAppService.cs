/*
 * Production type service: the shared CRUD base with a list filter built from the optional fields
 * of the list input.
 */
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Productions;

public class PrefabricationYardProductionTypeAppService(PrefabricationYardDbContext dbContext, IObjectMapper<PrefabricationYardApplicationModule> objectMapper)
    : PrefabricationYardCrudAppService<PrefabricationYardProductionType, PrefabricationYardProductionTypeDto, PrefabricationYardProductionTypeGetListInput,
        CreateUpdatePrefabricationYardProductionTypeDto, CreateUpdatePrefabricationYardProductionTypeDto>(dbContext, objectMapper),
        IPrefabricationYardProductionTypeAppService
{
    protected override IQueryable<PrefabricationYardProductionType> Filter(IQueryable<PrefabricationYardProductionType> query, PrefabricationYardProductionTypeGetListInput input)
    {
        // Each condition applies only when its field is given, and they combine with AND: Name
        // "beam" with Index 2 returns types whose name contains beam and whose Index is 2.
        return query
            .WhereIf(!input.Name.IsNullOrEmpty(), x => x.Name.Contains(input.Name))
            .WhereIf(input.Index.HasValue, x => x.Index == input.Index)
            .WhereIf(!input.Remark.IsNullOrEmpty(), x => x.Remark.Contains(input.Remark));
    }
}
