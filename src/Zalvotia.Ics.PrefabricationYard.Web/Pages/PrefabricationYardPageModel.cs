/*
 * Base for the module's page models: it points localization at the module's resource type and
 * object mapping at the web module's mapper configuration.
 */
using Zalvotia.Ics.PrefabricationYard.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages;

/* Inherit your PageModel classes from this class.
 */
public abstract class PrefabricationYardPageModel : AbpPageModel
{
    protected PrefabricationYardPageModel()
    {
        LocalizationResourceType = typeof(PrefabricationYardResource);
        ObjectMapperContext = typeof(PrefabricationYardWebModule);
    }
}
