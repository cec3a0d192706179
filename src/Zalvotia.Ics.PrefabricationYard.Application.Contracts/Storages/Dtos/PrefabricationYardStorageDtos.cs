/*
 * Storage data: the read DTO adds the yard's name, and the create DTO extends the update DTO with
 * YardId, so both edit the same fields but only create picks the yard.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Storages.Dtos;

public class PrefabricationYardStorageDto : EntityDto<Guid>
{
    public Guid YardId { get; set; }
    /// <summary>
    /// Flattened from the storage's Yard, which its query includes.
    /// </summary>
    public string YardName { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public int MaxCount { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    /// <summary>
    /// Outline points as [x, y] pairs, kept as JSON text in the database.
    /// </summary>
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
    public double Height { get; set; }
    public double Width { get; set; }
}

/// <summary>A storage keeps its yard.</summary>
public class UpdatePrefabricationYardStorageDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public int MaxCount { get; set; }
    public int Index { get; set; }
    public string Remark { get; set; }
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
    public double Height { get; set; }
    public double Width { get; set; }
}

public class CreatePrefabricationYardStorageDto : UpdatePrefabricationYardStorageDto
{
    public Guid YardId { get; set; }
}
