using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.PrefabricationYard;

/// <summary>What the six app services share; lists are ordered by Index.</summary>
public interface IPrefabricationYardCrudAppService<TDto, in TGetListInput, in TCreateInput, in TUpdateInput> : IApplicationService
{
    Task<TDto> GetAsync(Guid id);

    Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input);

    Task<TDto> CreateAsync(TCreateInput input);

    Task<TDto> UpdateAsync(Guid id, TUpdateInput input);
}
