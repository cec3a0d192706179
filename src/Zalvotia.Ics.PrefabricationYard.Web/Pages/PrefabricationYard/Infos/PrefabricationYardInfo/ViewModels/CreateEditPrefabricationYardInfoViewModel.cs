/*
 * Form model shared by the yard create and edit modals.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Infos.PrefabricationYardInfo.ViewModels;

public class CreateEditPrefabricationYardInfoViewModel
{
    [Display(Name = "PrefabricationYardInfoName")]
    public string Name { get; set; }

    [Display(Name = "PrefabricationYardInfoCode")]
    public string Code { get; set; }

    /// <summary>
    /// Being a non-nullable int, Index binds to 0 when the field is left empty.
    /// </summary>
    [Display(Name = "PrefabricationYardInfoIndex")]
    public int Index { get; set; }

    /// <summary>
    /// None of these fields carries a Required attribute, so an empty form still passes model
    /// validation.
    /// </summary>
    [Display(Name = "PrefabricationYardInfoRemark")]
    public string Remark { get; set; }

    /// <summary>
    /// PolygonData and Color are held as plain text; no format is checked here.
    /// </summary>
    [Display(Name = "PrefabricationYardInfoPolygonData")]
    public string PolygonData { get; set; }

    [Display(Name = "PrefabricationYardInfoColor")]
    public string Color { get; set; }
}
