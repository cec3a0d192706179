/*
 * Backs the modal that edits one yard record. GET loads the record by Id and maps it into the form
 * model. POST maps the edited form back to the shared create/update DTO and updates the same Id.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Infos.PrefabricationYardInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Infos.PrefabricationYardInfo;

public class EditModalModel : PrefabricationYardPageModel
{
    /// <summary>
    /// SupportsGet lets the id from the request reach OnGetAsync. HiddenInput writes it into the
    /// form so that OnPostAsync receives it again.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditPrefabricationYardInfoViewModel ViewModel { get; set; }

    private readonly IPrefabricationYardInfoAppService _service;

    public EditModalModel(IPrefabricationYardInfoAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // This runs before the form is rendered, so ViewModel is filled from the stored record.
        var dto = await _service.GetAsync(Id);

        ViewModel = ObjectMapper.Map<PrefabricationYardInfoDto, CreateEditPrefabricationYardInfoViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditPrefabricationYardInfoViewModel, CreateUpdatePrefabricationYardInfoDto>(ViewModel);
        // Id comes from the hidden field, not from the view model, which carries no id.
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
