/*
 * Marker type that names the module's localization resource; it holds no members.
 */
namespace Zalvotia.Ics.PrefabricationYard.Localization;

public class PrefabricationYardResource
{
}
