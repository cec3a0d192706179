/*
 * Serves the production type list page and declares the filter fields the page shows. The GET
 * handler does no server work. Nothing binds or sets the filter property here, so it stays null on
 * the server.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using System;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Productions.PrefabricationYardProductionType
{
    public class IndexModel : PrefabricationYardPageModel
    {
        public PrefabricationYardProductionTypeFilterInput PrefabricationYardProductionTypeFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }

    /// <summary>
    /// Every field is nullable, so each filter can be left blank; Index is int? here, while the
    /// view model uses a plain int. FormControlSize Small renders the inputs in ABP's small size.
    /// </summary>
    public class PrefabricationYardProductionTypeFilterInput
    {
        [Display(Name = "PrefabricationYardProductionTypeName")]
        [FormControlSize(AbpFormControlSize.Small)]
        public string? Name { get; set; }
        [Display(Name = "PrefabricationYardProductionTypeIndex")]
        [FormControlSize(AbpFormControlSize.Small)]
        public int? Index { get; set; }
        [Display(Name = "PrefabricationYardProductionTypeRemark")]
        [FormControlSize(AbpFormControlSize.Small)]
        public string? Remark { get; set; }
    }
}
