/*
 * Holds the fields for creating a storage. YardId takes its options from a page-model property
 * named YardList, matched by string, and the chosen option's Id text binds as a Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Storages.PrefabricationYardStorage.ViewModels
{
    public class CreatePrefabricationYardStorageViewModel
    {
        [SelectItems("YardList")]
        [Display(Name = "PrefabricationYardStorageYardId")]
        public Guid YardId { get; set; }
        /// <summary>
        /// Name, Code and Remark are non-nullable strings without Required. Where nullable
        /// reference types are enabled, ASP.NET Core validation treats them as required anyway,
        /// while PolygonData and Color may stay empty.
        /// </summary>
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
