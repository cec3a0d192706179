/*
 * Form model for editing a pedestal group; its yard and area are shown but not changed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalGroup.ViewModels;

public class EditPrefabricationYardPedestalGroupViewModel
{
    /// <summary>
    /// ReadOnlyInput renders the field as non-editable. The label keys end in "Id", but the values
    /// shown are names.
    /// </summary>
    [ReadOnlyInput]
    [Display(Name = "PrefabricationYardPedestalGroupYardId")]
    public string YardName { get; set; }

    [ReadOnlyInput]
    [Display(Name = "PrefabricationYardPedestalGroupAreaId")]
    public string AreaName { get; set; }

    /// <summary>
    /// Name is the only required field; Index defaults to 0 when left empty.
    /// </summary>
    [Required]
    [Display(Name = "PrefabricationYardPedestalGroupName")]
    public string Name { get; set; }

    [Display(Name = "PrefabricationYardPedestalGroupIndex")]
    public int Index { get; set; }

    [Display(Name = "PrefabricationYardPedestalGroupRemark")]
    public string Remark { get; set; }

}
