/*
 * Backs the index page; shared behaviour comes from its base page model.
 */
using Zalvotia.Ics.PrefabricationYard.Localization;
using Microsoft.AspNetCore.Mvc.Localization;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard;

public class IndexModel : PrefabricationYardPageModel
{
    /// <summary>
    /// GET does no work before rendering.
    /// </summary>
    public void OnGet()
    {
        
    }
}
