/*
 * Backs the modal that creates a pedestal group. On GET it loads all yards and all areas from
 * their own services, one after the other. Each item becomes a dropdown option, with its name as
 * the text and its Id as the value. On POST it maps ViewModel to the create DTO, passes it to the
 * group service and replies 204 with no body. Only the GET fills the option lists; the POST never
 * refills them.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Zalvotia.Ics.PrefabricationYard.Pedestals.Dtos;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalGroup.ViewModels;
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Infos.Dtos;
using System.Collections.Generic;
using System.Linq;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalGroup
{
    public class CreateModalModel : PrefabricationYardPageModel
    {
        private readonly IPrefabricationYardPedestalGroupAppService _service;
        private readonly IPrefabricationYardInfoAppService _yardInfoService;
        private readonly IPrefabricationYardPedestalAreaAppService _areaService;
        [BindProperty]
        public CreatePrefabricationYardPedestalGroupViewModel ViewModel { get; set; }
        /// <summary>
        /// Any SelectItems attribute that names YardList or AreaList reads these lists, so their
        /// property names act as string keys.
        /// </summary>
        public List<SelectListItem> YardList { get; set; }
        public List<SelectListItem> AreaList { get; set; }

        public CreateModalModel(IPrefabricationYardPedestalGroupAppService service
            , IPrefabricationYardInfoAppService yardInfoService
            , IPrefabricationYardPedestalAreaAppService areaService)
        {
            _service = service;
            _yardInfoService = yardInfoService;
            _areaService = areaService;
        }

        public virtual async Task OnGetAsync()
        {
            var list = await _yardInfoService.GetAllListAsync();
            YardList = list.Items.Select(item =>
                       new SelectListItem(item.Name, item.Id.ToString()))
                       .ToList();


            // Areas are fetched with no yard argument, so the area options don't depend on which
            // yard is chosen.
            var areaList = await _areaService.GetAllListAsync();
            AreaList = areaList.Items.Select(item =>
                       new SelectListItem(item.Name, item.Id.ToString()))
                       .ToList();
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createDto = ObjectMapper.Map<CreatePrefabricationYardPedestalGroupViewModel, CreatePrefabricationYardPedestalGroupDto>(ViewModel);
            await _service.CreateAsync(createDto);
            return NoContent();
        }
    }
}
