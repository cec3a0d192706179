/*
 * Holds the editable storage fields. EditModalModel fills it from the stored record on GET and
 * maps it to the update DTO on POST. The yard appears only as a read-only name, so this form
 * offers no field for choosing a different yard. The other fields mirror the create form.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Storages.PrefabricationYardStorage.ViewModels
{
    public class EditPrefabricationYardStorageViewModel
    {
        [ReadOnlyInput]
        [Display(Name = "PrefabricationYardStorageYardId")]
        public string YardName { get; set; }
        [Display(Name = "PrefabricationYardStorageName")]
        public string Name { get; set; }
        [Display(Name = "PrefabricationYardStorageCode")]
        public string Code { get; set; }
        [Display(Name = "PrefabricationYardStorageMaxCount")]
        public int MaxCount { get; set; }
        [Display(Name = "PrefabricationYardStorageIndex")]
        public int Index { get; set; }
        [Display(Name = "PrefabricationYardStorageRemark")]
        public string Remark { get; set; }
        /// <summary>
        /// Nullable like Color, so both may be left blank. Name, Code and Remark are non-nullable
        /// and get the same implicit-required treatment as in the create form.
        /// </summary>
        [Display(Name = "PrefabricationYardStoragePolygonData")]
        public string? PolygonData { get; set; }
        [Display(Name = "PrefabricationYardStorageColor")]
        public string? Color { get; set; }
        [Display(Name = "PrefabricationYardStorageHeight")]
        public double Height { get; set; }
        [Display(Name = "PrefabricationYardStorageWidth")]
        public double Width { get; set; }
    }
}
