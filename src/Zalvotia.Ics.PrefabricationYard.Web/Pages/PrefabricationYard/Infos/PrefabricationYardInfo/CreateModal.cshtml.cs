/*
 * Backs the modal that creates a yard record. The posted form binds into ViewModel, is mapped to
 * the create/update DTO and is passed to the yard application service.
 */
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Infos.PrefabricationYardInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Infos.PrefabricationYardInfo;

public class CreateModalModel : PrefabricationYardPageModel
{
    /// <summary>
    /// Filled only on POST; the modal has no GET handler, so no data is loaded beforehand.
    /// </summary>
    [BindProperty]
    public CreateEditPrefabricationYardInfoViewModel ViewModel { get; set; }

    private readonly IPrefabricationYardInfoAppService _service;

    public CreateModalModel(IPrefabricationYardInfoAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The mapping configuration between the view model and the DTO must cover every posted
        // field, or that value never reaches the service.
        var dto = ObjectMapper.Map<CreateEditPrefabricationYardInfoViewModel, CreateUpdatePrefabricationYardInfoDto>(ViewModel);
        await _service.CreateAsync(dto);
        // The handler answers 204 with no body, whether or not anything changes on the page.
        return NoContent();
    }
}
