/*
 * Form model for creating a pedestal area inside a chosen yard.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalArea.ViewModels;

public class CreatePrefabricationYardPedestalAreaViewModel
{
    /// <summary>
    /// The options come from the page model's YardList property. Because this is a non-nullable
    /// Guid, a missing value binds to Guid.Empty.
    /// </summary>
    [SelectItems("YardList")]
    [Display(Name = "PrefabricationYardPedestalAreaYardId")]
    public Guid YardId { get; set; }

    /// <summary>
    /// Name is the only field that model validation requires.
    /// </summary>
    [Required]
    [Display(Name = "PrefabricationYardPedestalAreaName")]
    public string Name { get; set; }

    [Display(Name = "PrefabricationYardPedestalAreaIndex")]
    public int Index { get; set; }

    [Display(Name = "PrefabricationYardPedestalAreaRemark")]
    public string Remark { get; set; }
}
