/*
 * Backs the modal that edits a pedestal area. GET first builds the yard dropdown from all yards,
 * then loads the area by Id and maps it into the edit form. The option values are yard ids, so the
 * stored YardId picks the matching yard when the form renders. POST maps the form to the update
 * DTO and updates that Id.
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

public class EditModalModel : PrefabricationYardPageModel
{
    /// <summary>
    /// Bound on GET to choose which area to load, and written as a hidden field so POST updates the
    /// same record.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditPrefabricationYardPedestalAreaViewModel ViewModel { get; set; }
    /// <summary>
    /// Referenced by name from EditPrefabricationYardPedestalAreaViewModel.YardId through
    /// SelectItems("YardList").
    /// </summary>
    public List<SelectListItem> YardList { get; set; }
    private readonly IPrefabricationYardPedestalAreaAppService _service;

    private readonly IPrefabricationYardInfoAppService _yardInfoService;
    public EditModalModel(
        IPrefabricationYardPedestalAreaAppService service, 
        IPrefabricationYardInfoAppService yardInfoService)
    {
        _service = service;
        _yardInfoService = yardInfoService;
    }

    public virtual async Task OnGetAsync()
    {
        var response = await _yardInfoService.GetAllListAsync();
        // The option list is the same as on the create modal: yard Name as text, yard Id as value.
        YardList = response.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();

        // Two service calls are made per GET: the yard list above and then this area lookup.
        var dto = await _service.GetAsync(Id);

        ViewModel = ObjectMapper.Map<PrefabricationYardPedestalAreaDto, EditPrefabricationYardPedestalAreaViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // Edit uses its own view model and update DTO pair, separate from the create pair.
        var dto = ObjectMapper.Map<EditPrefabricationYardPedestalAreaViewModel, UpdatePrefabricationYardPedestalAreaDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
