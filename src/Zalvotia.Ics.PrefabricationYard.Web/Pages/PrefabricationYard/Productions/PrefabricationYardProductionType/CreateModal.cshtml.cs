/*
 * Backs the modal that creates a production type. There is no GET handler, so ViewModel stays
 * unset when the form first renders. On POST it maps the bound ViewModel to the shared
 * create/update DTO, passes it to the production type service and replies 204 with no body.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.PrefabricationYard.Productions;
using Zalvotia.Ics.PrefabricationYard.Productions.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Productions.PrefabricationYardProductionType.ViewModels;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Productions.PrefabricationYardProductionType
{
    public class CreateModalModel : PrefabricationYardPageModel
    {
        private readonly IPrefabricationYardProductionTypeAppService _service;

        [BindProperty]
        public CreateEditPrefabricationYardProductionTypeViewModel ViewModel { get; set; }

        public CreateModalModel(IPrefabricationYardProductionTypeAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createDto = ObjectMapper.Map<CreateEditPrefabricationYardProductionTypeViewModel, CreateUpdatePrefabricationYardProductionTypeDto>(ViewModel);
            await _service.CreateAsync(createDto);
            return NoContent();
        }
    }
}
