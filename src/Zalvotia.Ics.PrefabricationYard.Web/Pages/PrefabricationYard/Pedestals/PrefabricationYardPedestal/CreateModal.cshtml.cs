/*
 * Backs the modal that creates a pedestal. On GET it loads every pedestal group and turns each one
 * into a dropdown option. The view model's GroupId field reads those options through
 * SelectItems("GroupList"). On POST it maps the bound ViewModel to a create DTO, passes it to the
 * pedestal service and replies 204 with no body.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestal.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestal
{
    public class CreateModalModel : PrefabricationYardPageModel
    {
        private readonly IPrefabricationYardPedestalAppService _service;
        private readonly IPrefabricationYardPedestalGroupAppService _pedestalGroupService;
        [BindProperty]
        public CreatePrefabricationYardPedestalViewModel ViewModel { get; set; }
        /// <summary>
        /// Only OnGetAsync fills this list. The view model names it by the string "GroupList", so
        /// renaming the property leaves the group dropdown without options.
        /// </summary>
        public List<SelectListItem> GroupList { get; set; }

        public CreateModalModel(IPrefabricationYardPedestalAppService service
            , IPrefabricationYardPedestalGroupAppService pedestalGroupService)
        {
            _service = service;
            _pedestalGroupService = pedestalGroupService;
        }

        public virtual async Task OnGetAsync()
        {
            var pedestalGroupList = await _pedestalGroupService.GetAllListAsync();
            // The option text is the group name and the value is its Id as text. For example, a
            // group named A posts back its Guid string, and model binding parses that string into
            // GroupId.
            GroupList = pedestalGroupList.Items.Select(item =>
                                   new SelectListItem(item.Name, item.Id.ToString()))
                                   .ToList();
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createDto = ObjectMapper.Map<CreatePrefabricationYardPedestalViewModel, CreatePrefabricationYardPedestalDto>(ViewModel);
            await _service.CreateAsync(createDto);
            return NoContent();
        }
    }
}
