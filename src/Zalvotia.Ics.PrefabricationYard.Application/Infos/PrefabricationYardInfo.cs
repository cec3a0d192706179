/*
 * Yard entity; its outline stays the raw string the client sent, with no JSON conversion.
 */
namespace Zalvotia.Ics.PrefabricationYard.Infos;

public class PrefabricationYardInfo : PrefabricationYardEntity
{
    public string Name { get; set; }
    public string Code { get; set; }
    public string Remark { get; set; }
    /// <summary>The outline as typed.</summary>
    public string PolygonData { get; set; }
    public string Color { get; set; }
}
