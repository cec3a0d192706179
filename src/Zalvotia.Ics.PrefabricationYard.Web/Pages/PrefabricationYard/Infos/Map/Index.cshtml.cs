/*
 * Page model for the yard map page; it adds nothing to its base class.
 */
namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Infos.Map;

public class IndexModel : PrefabricationYardPageModel
{
}
