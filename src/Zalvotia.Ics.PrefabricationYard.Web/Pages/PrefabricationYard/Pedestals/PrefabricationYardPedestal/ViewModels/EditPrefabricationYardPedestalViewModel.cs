/*
 * Holds the editable pedestal fields. EditModalModel fills it from the stored pedestal on GET and
 * maps it to the update DTO on POST. Unlike the create form, it includes State, and it shows the
 * group only as a read-only name rather than a selectable Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Selectors;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestal.ViewModels
{
    using Zalvotia.Ics.PrefabricationYard.Enums;

    public class EditPrefabricationYardPedestalViewModel
    {
        /// <summary>
        /// Rendered read-only and holding a name rather than an Id, so it only shows which group
        /// the pedestal belongs to.
        /// </summary>
        [ReadOnlyInput]
        [Display(Name = "PrefabricationYardPedestalGroupId")]
        public string GroupName { get; set; }
        [Display(Name = "PrefabricationYardPedestalCode")]
        public string? Code { get; set; }
        [Display(Name = "PrefabricationYardPedestalName")]
        public string? Name { get; set; }
        [Display(Name = "PrefabricationYardPedestalName2")]
        public string? Name2 { get; set; }
        [Display(Name = "PrefabricationYardPedestalIndex")]
        public int Index { get; set; }
        [Display(Name = "PrefabricationYardPedestalRemark")]
        public string? Remark { get; set; }
        [Display(Name = "PrefabricationYardPedestalState")]
        public PrefabricationYardPedestalState State { get; set; }
        [Display(Name = "PrefabricationYardPedestalPolygonData")]
        [DataType(DataType.MultilineText)]
        public string? PolygonData { get; set; }
        [Display(Name = "PrefabricationYardPedestalColor")]
        public string? Color { get; set; }
        [Display(Name = "PrefabricationYardPedestalType")]
        public PrefabricationYardPedestalType PedestalType { get; set; }
        [Display(Name = "PrefabricationYardProductionTypeId")]
        [PrefabricationYardProductionTypeSelector]
        public Guid? ProductionTypeId { get; set; }
    }
}
