/*
 * Pedestal data for the API: a read DTO with names flattened from the group, a create DTO without
 * State, an update DTO without GroupId, and two paged list inputs, one by request type and one by
 * production type code.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.PrefabricationYard.Enums;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;

public class PrefabricationYardPedestalDto : EntityDto<Guid>
{
    public Guid GroupId { get; set; }
    /// <summary>
    /// Flattened from the pedestal's Group by the mapper.
    /// </summary>
    public string GroupName { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string Name2 { get; set; }
    /// <summary>Name2 where it is not empty, else Name.</summary>
    public string CurrentName { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    public PrefabricationYardPedestalState State { get; set; }
    /// <summary>
    /// Points as [x, y] pairs, e.g. [[0, 0], [4, 0], [4, 2]]; the database holds them as JSON text.
    /// </summary>
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
    public PrefabricationYardPedestalType PedestalType { get; set; }
    /// <summary>
    /// Null when the pedestal has no production type.
    /// </summary>
    public Guid? ProductionTypeId { get; set; }
}

/// <summary>A new pedestal is Idle.</summary>
public class CreatePrefabricationYardPedestalDto
{
    public Guid GroupId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string Name2 { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
    public PrefabricationYardPedestalType PedestalType { get; set; }
    public Guid? ProductionTypeId { get; set; }
}

/// <summary>A pedestal keeps its group.</summary>
public class UpdatePrefabricationYardPedestalDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string Name2 { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    /// <summary>
    /// Unlike create, update sets State, so a client that leaves it out sends the enum's default
    /// value.
    /// </summary>
    public PrefabricationYardPedestalState State { get; set; }
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
    public PrefabricationYardPedestalType PedestalType { get; set; }
    public Guid? ProductionTypeId { get; set; }
}

public class PrefabricationYardPedestalGetListInput : PagedResultRequestDto
{
    /// <summary>
    /// Only Idle narrows the list to idle pedestals; any other value lists them all.
    /// </summary>
    public PrefabricationYardPedestalRequestType RequestType { get; set; }
}

public class PrefabricationYardPedestalProductionListInput : PagedResultRequestDto
{
    public string ProductionTypeCode { get; set; }
}
