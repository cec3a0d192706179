namespace Zalvotia.Ics.PrefabricationYard;

/// <summary>What every entity of the module has: its key and its place in the lists.</summary>
public abstract class PrefabricationYardEntity
{
    public Guid Id { get; set; }
    public int Index { get; set; }
}
