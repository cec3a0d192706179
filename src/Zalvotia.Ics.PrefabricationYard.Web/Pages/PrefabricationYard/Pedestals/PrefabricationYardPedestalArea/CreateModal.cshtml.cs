/*
 * Backs the modal that creates a pedestal area. GET fetches every yard and turns them into
 * dropdown options for the area's yard. POST maps the bound form to the area create DTO and sends
 * it to the area service.
 */
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalArea.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalArea;

public class CreateModalModel : PrefabricationYardPageModel
{
    [BindProperty]
    public CreatePrefabricationYardPedestalAreaViewModel ViewModel { get; set; }
    /// <summary>
    /// The option list for ViewModel.YardId, found through that property's SelectItems("YardList")
    /// attribute, so renaming this property breaks the dropdown.
    /// </summary>
    public List<SelectListItem> YardList { get; set; }
    private readonly IPrefabricationYardPedestalAreaAppService _service;

    /// <summary>
    /// The yard service is used only to build the dropdown; the area itself is saved through
    /// _service.
    /// </summary>
    private readonly IPrefabricationYardInfoAppService _yardInfoService;
    public CreateModalModel(
        IPrefabricationYardPedestalAreaAppService service,
        IPrefabricationYardInfoAppService yardInfoService)
    {
        _service = service;
        _yardInfoService = yardInfoService;
    }

    public virtual async Task OnGetAsync()
    {
        var response = await _yardInfoService.GetAllListAsync();
        // Each option shows the yard's Name and carries its Guid as text; for example, a yard with
        // Id g posts back g.ToString(), which binds into YardId.
        YardList = response.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
    }

    /// <summary>
    /// YardList is filled only in OnGetAsync; this handler does not rebuild it.
    /// </summary>
    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The create DTO is a distinct type from the one used for updates, so each has its own
        // mapping.
        var dto = ObjectMapper.Map<CreatePrefabricationYardPedestalAreaViewModel, CreatePrefabricationYardPedestalAreaDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
