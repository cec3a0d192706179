/*
 * Services for areas, groups and pedestals, each the shared CRUD base with its own Query and
 * Filter: Query adds the related rows whose names the DTOs carry, and Filter narrows only
 * GetListAsync.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.PrefabricationYard.Enums;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals;

public class PrefabricationYardPedestalAreaAppService(PrefabricationYardDbContext dbContext, IObjectMapper<PrefabricationYardApplicationModule> objectMapper)
    : PrefabricationYardCrudAppService<PrefabricationYardPedestalArea, PrefabricationYardPedestalAreaDto, PrefabricationYardPedestalAreaGetListInput,
        CreatePrefabricationYardPedestalAreaDto, UpdatePrefabricationYardPedestalAreaDto>(dbContext, objectMapper),
        IPrefabricationYardPedestalAreaAppService
{
    /// <summary>
    /// Loading Yard lets the mapper fill YardName; without it the name would be null.
    /// </summary>
    protected override IQueryable<PrefabricationYardPedestalArea> Query() => base.Query().Include(x => x.Yard);

    protected override IQueryable<PrefabricationYardPedestalArea> Filter(IQueryable<PrefabricationYardPedestalArea> query, PrefabricationYardPedestalAreaGetListInput input)
    {
        // A null or empty name skips the filter; "A" matches any name containing A.
        return query.WhereIf(!input.Name.IsNullOrEmpty(), x => x.Name.Contains(input.Name));
    }
}

public class PrefabricationYardPedestalGroupAppService(PrefabricationYardDbContext dbContext, IObjectMapper<PrefabricationYardApplicationModule> objectMapper)
    : PrefabricationYardCrudAppService<PrefabricationYardPedestalGroup, PrefabricationYardPedestalGroupDto, PagedResultRequestDto,
        CreatePrefabricationYardPedestalGroupDto, UpdatePrefabricationYardPedestalGroupDto>(dbContext, objectMapper),
        IPrefabricationYardPedestalGroupAppService
{
    /// <summary>
    /// Both parents are loaded, for YardName and AreaName.
    /// </summary>
    protected override IQueryable<PrefabricationYardPedestalGroup> Query() => base.Query().Include(x => x.Yard).Include(x => x.Area);
}

public class PrefabricationYardPedestalAppService(PrefabricationYardDbContext dbContext, IObjectMapper<PrefabricationYardApplicationModule> objectMapper)
    : PrefabricationYardCrudAppService<PrefabricationYardPedestal, PrefabricationYardPedestalDto, PrefabricationYardPedestalGetListInput,
        CreatePrefabricationYardPedestalDto, UpdatePrefabricationYardPedestalDto>(dbContext, objectMapper),
        IPrefabricationYardPedestalAppService
{
    /// <summary>
    /// Group is loaded for GroupName; ProductionType is not loaded, as no DTO field comes from it.
    /// </summary>
    protected override IQueryable<PrefabricationYardPedestal> Query() => base.Query().Include(x => x.Group);

    protected override IQueryable<PrefabricationYardPedestal> Filter(IQueryable<PrefabricationYardPedestal> query, PrefabricationYardPedestalGetListInput input)
    {
        // Only the Idle request type narrows the list; every other value returns all pedestals.
        return query.WhereIf(input.RequestType == PrefabricationYardPedestalRequestType.Idle, x => x.State == PrefabricationYardPedestalState.Idle);
    }

    /// <summary>
    /// Starts from Query without Filter, so RequestType plays no part; paging, Index order and the
    /// total count come from GetPagedListAsync.
    /// </summary>
    public virtual Task<PagedResultDto<PrefabricationYardPedestalDto>> GetProductionListAsync(PrefabricationYardPedestalProductionListInput input)
    {
        // The condition becomes a join in SQL, needing no Include; with code P1, pedestals without
        // a production type are left out, while an empty code keeps them.
        var query = Query().WhereIf(!input.ProductionTypeCode.IsNullOrEmpty(), x => x.ProductionType.Code == input.ProductionTypeCode);
        return GetPagedListAsync(query, input);
    }
}
