using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Controllers;

/// <summary>The reads that the list pages, the map and the selectors make of one kind.</summary>
[ApiController]
public abstract class PrefabricationYardController<TDto, TGetListInput, TCreateInput, TUpdateInput>(
    IPrefabricationYardCrudAppService<TDto, TGetListInput, TCreateInput, TUpdateInput> service) : ControllerBase
{
    [HttpGet]
    public virtual Task<PagedResultDto<TDto>> GetListAsync([FromQuery] TGetListInput input) => service.GetListAsync(input);

    [HttpGet("{id}")]
    public virtual Task<TDto> GetAsync(Guid id) => service.GetAsync(id);
}
