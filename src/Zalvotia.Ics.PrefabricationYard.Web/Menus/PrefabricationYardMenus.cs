/*
 * Menu item names for the yard module, each built by appending a suffix to one shared prefix.
 */
namespace Zalvotia.Ics.PrefabricationYard.Web.Menus;

public class PrefabricationYardMenus
{
    /// <summary>
    /// Used as the group's item name and, via "Menu:PrefabricationYard", as its localization key.
    /// </summary>
    public const string Prefix = "PrefabricationYard";
    /// <summary>
    /// Being const, each value is fixed at compile time; for example, the map entry becomes
    /// "PrefabricationYard.PrefabricationYardMap".
    /// </summary>
    public const string PrefabricationYardInfo = Prefix + ".PrefabricationYardInfo";
    public const string PrefabricationYardMap = Prefix + ".PrefabricationYardMap";
    public const string PrefabricationYardPedestalGroup = Prefix + ".PrefabricationYardPedestalGroup";
    public const string PrefabricationYardPedestal = Prefix + ".PrefabricationYardPedestal";
    public const string PrefabricationYardStorage = Prefix + ".PrefabricationYardStorage";
    public const string PrefabricationYardPedestalArea = Prefix + ".PrefabricationYardPedestalArea";
    public const string PrefabricationYardProductionType = Prefix + ".PrefabricationYardProductionType";

}
