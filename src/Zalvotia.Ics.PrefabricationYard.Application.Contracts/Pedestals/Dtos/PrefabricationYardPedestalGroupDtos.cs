/*
 * Pedestal group data: the read DTO adds yard and area names, create sets both parents, and update
 * touches only Name, Index and Remark.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;

public class PrefabricationYardPedestalGroupDto : EntityDto<Guid>
{
    public Guid YardId { get; set; }
    public string YardName { get; set; }
    public Guid AreaId { get; set; }
    /// <summary>
    /// Flattened from the group's Area; filled because the group query includes Area.
    /// </summary>
    public string AreaName { get; set; }
    public string Name { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
}

public class CreatePrefabricationYardPedestalGroupDto
{
    public Guid YardId { get; set; }
    public Guid AreaId { get; set; }
    public string Name { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
}

/// <summary>A group keeps its yard and area.</summary>
public class UpdatePrefabricationYardPedestalGroupDto
{
    public string Name { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
}
