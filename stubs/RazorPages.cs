// Stand-in for Volo.Abp.AspNetCore.Mvc.UI (not served here): the page model base.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    protected Type LocalizationResourceType { get; set; }

    /// <summary>The mapper used is the one registered with AddAutoMapperObjectMapper for this type.</summary>
    protected Type ObjectMapperContext { get; set; }

    protected IObjectMapper ObjectMapper => (IObjectMapper)HttpContext.RequestServices
        .GetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

    protected virtual NoContentResult NoContent() => new();
}
