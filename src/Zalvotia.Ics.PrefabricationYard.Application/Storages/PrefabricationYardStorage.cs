/*
 * Storage entity on one yard, with MaxCount, size, outline and color; the DbContext stores its
 * outline points as JSON text.
 */
using Zalvotia.Ics.PrefabricationYard.Infos;

namespace Zalvotia.Ics.PrefabricationYard.Storages;

public class PrefabricationYardStorage : PrefabricationYardEntity
{
    public Guid YardId { get; set; }
    public PrefabricationYardInfo Yard { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public int MaxCount { get; set; }
    public string Remark { get; set; }
    public List<double[]> PolygonData { get; set; }
    public string Color { get; set; }
    public double Height { get; set; }
    public double Width { get; set; }
}
