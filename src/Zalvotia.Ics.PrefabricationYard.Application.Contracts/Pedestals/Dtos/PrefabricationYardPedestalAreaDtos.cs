/*
 * Pedestal area data: the read DTO adds the owning yard's name, the update DTO reuses every create
 * field, YardId included, and the list input narrows by name.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;

public class PrefabricationYardPedestalAreaDto : EntityDto<Guid>
{
    public Guid YardId { get; set; }
    /// <summary>
    /// Flattened from the area's Yard, so it is only filled where the query includes Yard.
    /// </summary>
    public string YardName { get; set; }
    public string Name { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
}

public class CreatePrefabricationYardPedestalAreaDto
{
    public Guid YardId { get; set; }
    public string Name { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
}

/// <summary>The yard can change.</summary>
public class UpdatePrefabricationYardPedestalAreaDto : CreatePrefabricationYardPedestalAreaDto
{
}

/// <summary>Name contains; empty means any.</summary>
public class PrefabricationYardPedestalAreaGetListInput : PagedResultRequestDto
{
    public string Name { get; set; }
}
