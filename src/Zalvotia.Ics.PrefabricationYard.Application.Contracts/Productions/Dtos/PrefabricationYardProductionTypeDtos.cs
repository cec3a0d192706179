/*
 * Production type data: a read DTO, one shared create and update DTO, and a paged list input with
 * optional filters.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Productions.Dtos;

public class PrefabricationYardProductionTypeDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
}

public class CreateUpdatePrefabricationYardProductionTypeDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
}

/// <summary>The list page's filter fields: Name and Remark contain, Index equals; empty means any.</summary>
public class PrefabricationYardProductionTypeGetListInput : PagedResultRequestDto
{
    public string Name { get; set; }
    /// <summary>
    /// Nullable so that Index 0 can be searched for; null leaves Index out of the filter.
    /// </summary>
    public int? Index { get; set; }
    public string Remark { get; set; }
}
