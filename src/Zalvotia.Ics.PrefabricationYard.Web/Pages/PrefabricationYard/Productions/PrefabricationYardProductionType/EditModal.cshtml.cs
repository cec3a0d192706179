/*
 * Backs the modal that edits a production type. On GET it reads the record by Id and maps it into
 * ViewModel. On POST it maps the edited ViewModel to the same DTO type the create modal uses, then
 * updates the record under Id and replies 204. Create and edit share one view model and one DTO,
 * so a field added there reaches both modals.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.PrefabricationYard.Productions;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Productions.PrefabricationYardProductionType.ViewModels;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Productions.PrefabricationYardProductionType
{
    public class EditModalModel : PrefabricationYardPageModel
    {
        private readonly IPrefabricationYardProductionTypeAppService _service;

        /// <summary>
        /// SupportsGet binds Id on the GET request, and the hidden input carries it back so the
        /// POST updates the same record.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditPrefabricationYardProductionTypeViewModel ViewModel { get; set; }

        public EditModalModel(IPrefabricationYardProductionTypeAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var prefabricationYardProductionTypeDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<PrefabricationYardProductionTypeDto, CreateEditPrefabricationYardProductionTypeViewModel>(prefabricationYardProductionTypeDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var prefabricationYardProductionTypeDto = ObjectMapper.Map<CreateEditPrefabricationYardProductionTypeViewModel, CreateUpdatePrefabricationYardProductionTypeDto>(ViewModel);
            await _service.UpdateAsync(Id, prefabricationYardProductionTypeDto);
            return NoContent();
        }
    }
}
