/*
 * Shared form model for creating and editing a production type. Name and Code are Required, so
 * validation flags them when blank, because a blank text box binds as null. Remark may stay null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Productions.PrefabricationYardProductionType.ViewModels
{
    public class CreateEditPrefabricationYardProductionTypeViewModel
    {
        [Required]
        [Display(Name = "PrefabricationYardProductionTypeName")]
        public string Name { get; set; }
        [Required]
        [Display(Name = "PrefabricationYardProductionTypeCode")]
        public string Code { get; set; }
        [Display(Name = "PrefabricationYardProductionTypeIndex")]
        public int Index { get; set; }
        [Display(Name = "PrefabricationYardProductionTypeRemark")]
        public string? Remark { get; set; }
    }
}
