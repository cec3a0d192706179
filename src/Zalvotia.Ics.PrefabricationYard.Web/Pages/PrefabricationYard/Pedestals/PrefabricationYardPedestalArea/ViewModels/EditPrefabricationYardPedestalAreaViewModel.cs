/*
 * Form model for editing a pedestal area; it has the same fields as the create form.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalArea.ViewModels;

public class EditPrefabricationYardPedestalAreaViewModel
{
    /// <summary>
    /// The yard stays editable here, filled from the edit page's YardList.
    /// </summary>
    [SelectItems("YardList")]
    [Display(Name = "PrefabricationYardPedestalAreaYardId")]
    public Guid YardId { get; set; }

    /// <summary>
    /// Required, as on create; Index and Remark are optional, and Index falls back to 0.
    /// </summary>
    [Required]
    [Display(Name = "PrefabricationYardPedestalAreaName")]
    public string Name { get; set; }

    [Display(Name = "PrefabricationYardPedestalAreaIndex")]
    public int Index { get; set; }

    [Display(Name = "PrefabricationYardPedestalAreaRemark")]
    public string Remark { get; set; }

}
