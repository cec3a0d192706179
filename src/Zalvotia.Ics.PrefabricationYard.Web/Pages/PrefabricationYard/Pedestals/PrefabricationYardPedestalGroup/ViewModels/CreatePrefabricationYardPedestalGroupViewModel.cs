/*
 * Form model for creating a pedestal group that belongs to a yard and an area.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalGroup.ViewModels;

public class CreatePrefabricationYardPedestalGroupViewModel
{
    /// <summary>
    /// The two SelectItems attributes name list properties on the page model that renders this
    /// form.
    /// </summary>
    [SelectItems("YardList")]
    [Display(Name = "PrefabricationYardPedestalGroupYardId")]
    public Guid YardId { get; set; }

    /// <summary>
    /// Nothing in this type checks that the chosen area belongs to the chosen yard; an unset AreaId
    /// binds as Guid.Empty.
    /// </summary>
    [SelectItems("AreaList")]
    [Display(Name = "PrefabricationYardPedestalGroupAreaId")]
    public Guid AreaId { get; set; }

    [Required]
    [Display(Name = "PrefabricationYardPedestalGroupName")]
    public string Name { get; set; }

    [Display(Name = "PrefabricationYardPedestalGroupIndex")]
    public int Index { get; set; }

    [Display(Name = "PrefabricationYardPedestalGroupRemark")]
    public string Remark { get; set; }
}
