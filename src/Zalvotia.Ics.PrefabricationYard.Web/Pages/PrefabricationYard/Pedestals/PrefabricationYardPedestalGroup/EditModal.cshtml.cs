/*
 * Backs the modal that edits a pedestal group. GET loads the group by Id into the form model, and
 * POST maps the form to the update DTO and updates that Id. Yard and area appear only as names on
 * this form, so no option lists are loaded.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalGroup.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalGroup;

public class EditModalModel : PrefabricationYardPageModel
{
    /// <summary>
    /// Carried from the GET request into a hidden field, so POST targets the record that was
    /// loaded.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditPrefabricationYardPedestalGroupViewModel ViewModel { get; set; }

    private readonly IPrefabricationYardPedestalGroupAppService _service;

    public EditModalModel(IPrefabricationYardPedestalGroupAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);

        // The mapping has to fill YardName and AreaName from the DTO, since this page makes no
        // other lookups.
        ViewModel = ObjectMapper.Map<PrefabricationYardPedestalGroupDto, EditPrefabricationYardPedestalGroupViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditPrefabricationYardPedestalGroupViewModel, UpdatePrefabricationYardPedestalGroupDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
