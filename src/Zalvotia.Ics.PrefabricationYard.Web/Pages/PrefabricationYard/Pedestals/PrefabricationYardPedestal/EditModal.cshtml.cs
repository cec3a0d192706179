/*
 * Backs the modal that edits one pedestal. On GET it loads the pedestal by Id and maps it into
 * ViewModel to prefill the form. On POST it maps the edited ViewModel to an update DTO and sends
 * it under the same Id, replying 204 with no body.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestal.ViewModels;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestal
{
    public class EditModalModel : PrefabricationYardPageModel
    {
        private readonly IPrefabricationYardPedestalAppService _service;

        /// <summary>
        /// SupportsGet lets the GET request bind Id from the query. HiddenInput renders Id as a
        /// hidden field, so the POST binds it again and updates the record that was loaded.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditPrefabricationYardPedestalViewModel ViewModel { get; set; }

        public EditModalModel(IPrefabricationYardPedestalAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var prefabricationYardPedestalDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<PrefabricationYardPedestalDto, EditPrefabricationYardPedestalViewModel>(prefabricationYardPedestalDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var updateDto = ObjectMapper.Map<EditPrefabricationYardPedestalViewModel, UpdatePrefabricationYardPedestalDto>(ViewModel);
            await _service.UpdateAsync(Id, updateDto);
            return NoContent();
        }
    }
}
