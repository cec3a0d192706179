/*
 * Shared CRUD over one entity type: reads go through Query, which subclasses extend with includes,
 * and Filter, which only GetListAsync applies; writes map the input DTO onto an entity, save, then
 * reread the row so related names come back filled.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.PrefabricationYard;

/// <summary>What the six app services share; every list is ordered by Index.</summary>
public abstract class PrefabricationYardCrudAppService<TEntity, TDto, TGetListInput, TCreateInput, TUpdateInput>(
    PrefabricationYardDbContext dbContext,
    IObjectMapper<PrefabricationYardApplicationModule> objectMapper)
    : IPrefabricationYardCrudAppService<TDto, TGetListInput, TCreateInput, TUpdateInput>, ITransientDependency
    where TEntity : PrefabricationYardEntity
    where TGetListInput : PagedResultRequestDto
{
    protected PrefabricationYardDbContext DbContext { get; } = dbContext;

    protected IObjectMapper ObjectMapper { get; } = objectMapper;

    /// <summary>The entities with the related ones that their DTOs' names come from.</summary>
    protected virtual IQueryable<TEntity> Query() => DbContext.Set<TEntity>();

    protected virtual IQueryable<TEntity> Filter(IQueryable<TEntity> query, TGetListInput input) => query;

    public virtual async Task<TDto> GetAsync(Guid id)
    {
        // SingleAsync throws when no row has the id.
        return ObjectMapper.Map<TEntity, TDto>(await Query().SingleAsync(x => x.Id == id));
    }

    public virtual Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input)
    {
        return GetPagedListAsync(Filter(Query(), input), input);
    }

    protected async Task<PagedResultDto<TDto>> GetPagedListAsync(IQueryable<TEntity> query, PagedResultRequestDto input)
    {
        // Paging follows the Index order: SkipCount 20 with MaxResultCount 10 returns the 21st to
        // 30th rows.
        var entities = await query.OrderBy(x => x.Index).PageBy(input.SkipCount, input.MaxResultCount).ToListAsync();
        // The count runs on the unpaged query, so TotalCount is every match, e.g. 35 while ten are
        // returned.
        return new PagedResultDto<TDto>(await query.CountAsync(), ObjectMapper.Map<List<TEntity>, List<TDto>>(entities));
    }

    public virtual async Task<ListResultDto<TDto>> GetAllListAsync()
    {
        var entities = await Query().OrderBy(x => x.Index).ToListAsync();
        return new ListResultDto<TDto>(ObjectMapper.Map<List<TEntity>, List<TDto>>(entities));
    }

    public virtual async Task<TDto> CreateAsync(TCreateInput input)
    {
        var entity = ObjectMapper.Map<TCreateInput, TEntity>(input);
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        // The key is set once the row is saved; rereading through GetAsync loads the related names
        // the new entity lacks.
        return await GetAsync(entity.Id);
    }

    /// <summary>Changes only what the update DTO holds.</summary>
    public virtual async Task<TDto> UpdateAsync(Guid id, TUpdateInput input)
    {
        // Loaded without Query's includes, since only the row's own columns are written; it is
        // tracked, so the mapping below marks changes.
        var entity = await DbContext.Set<TEntity>().SingleAsync(x => x.Id == id);
        // Copies onto the tracked instance instead of making a new one, so fields the DTO lacks
        // keep their values.
        ObjectMapper.Map(input, entity);
        await DbContext.SaveChangesAsync();
        return await GetAsync(id);
    }
}
