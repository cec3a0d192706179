/*
 * Production type entity; pedestals can point to it through ProductionTypeId.
 */
namespace Zalvotia.Ics.PrefabricationYard.Productions;

public class PrefabricationYardProductionType : PrefabricationYardEntity
{
    public string Name { get; set; }
    public string Code { get; set; }
    public string Remark { get; set; }
}
