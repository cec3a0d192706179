/*
 * Page model for the pedestal-area list page, plus the filter form's input type.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalArea;

public class IndexModel : PrefabricationYardPageModel
{
    /// <summary>
    /// This property has no BindProperty attribute, so request values are not bound into it; it
    /// shapes the filter form.
    /// </summary>
    public PrefabricationYardPedestalAreaFilterInput PrefabricationYardPedestalAreaFilter { get; set; }

    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}

/// <summary>
/// A single name field; FormControlSize renders it as a small control.
/// </summary>
public class PrefabricationYardPedestalAreaFilterInput
{
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "PrefabricationYardPedestalAreaName")]
    public string Name { get; set; }
}
