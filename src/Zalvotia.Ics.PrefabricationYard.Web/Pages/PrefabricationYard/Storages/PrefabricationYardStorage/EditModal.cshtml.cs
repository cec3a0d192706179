/*
 * Backs the modal that edits a storage. On GET it loads the storage by Id and maps it into
 * ViewModel. On POST it maps the edited ViewModel to an update DTO and sends it to the storage
 * service under the same Id, replying 204 with no body.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.PrefabricationYard.Storages;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Storages.PrefabricationYardStorage.ViewModels;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Storages.PrefabricationYardStorage
{
    public class EditModalModel : PrefabricationYardPageModel
    {
        private readonly IPrefabricationYardStorageAppService _service;

        /// <summary>
        /// SupportsGet binds Id on the GET request, and the hidden field posts it back so the
        /// update targets the record that was loaded.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditPrefabricationYardStorageViewModel ViewModel { get; set; }

        public EditModalModel(IPrefabricationYardStorageAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var storageDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<PrefabricationYardStorageDto, EditPrefabricationYardStorageViewModel>(storageDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditPrefabricationYardStorageViewModel, UpdatePrefabricationYardStorageDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
