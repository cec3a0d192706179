/*
 * Holds the fields a user fills in to create a pedestal; CreateModalModel binds it on POST and
 * maps it to the create DTO. The Display names serve as label keys for the generated form.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Selectors;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestal.ViewModels
{
    using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
    using Zalvotia.Ics.PrefabricationYard.Enums;

    public class CreatePrefabricationYardPedestalViewModel
    {
        /// <summary>
        /// SelectItems names the page model's GroupList property by string, so the options are the
        /// groups loaded in OnGetAsync. The chosen option's Id text binds here as a Guid.
        /// </summary>
        [SelectItems("GroupList")]
        [Display(Name = "PrefabricationYardPedestalGroupId")]
        public Guid GroupId { get; set; }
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
        [Display(Name = "PrefabricationYardPedestalPolygonData")]
        public string? PolygonData { get; set; }
        [Display(Name = "PrefabricationYardPedestalColor")]
        public string? Color { get; set; }
        [Display(Name = "PrefabricationYardPedestalType")]
        public PrefabricationYardPedestalType PedestalType { get; set; }
        /// <summary>
        /// Nullable, so a pedestal can be created with no production type chosen.
        /// </summary>
        [Display(Name = "PrefabricationYardProductionTypeId")]
        [PrefabricationYardProductionTypeSelector]
        public Guid? ProductionTypeId { get; set; }
    }
}
