namespace Zalvotia.Ics.PrefabricationYard.Enums;

public enum PrefabricationYardPedestalType
{
    Production = 0,
    Storage = 1
}

public enum PrefabricationYardPedestalState
{
    Idle = 0,
    InUse = 1
}

/// <summary>Which pedestals a list asks for: None lists all, Idle only the idle ones.</summary>
public enum PrefabricationYardPedestalRequestType
{
    None = 0,
    Idle = 1
}
