/*
 * Backs the modal for creating a storage record. The GET handler fills a yard dropdown from the
 * yard-info service. The POST handler maps the form-bound view model to a create DTO and passes it
 * to the storage service.
 */
using Zalvotia.Ics.PrefabricationYard.Infos;
using Zalvotia.Ics.PrefabricationYard.Storages.Dtos;
using Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Storages.PrefabricationYardStorage.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Storages.PrefabricationYardStorage
{
    public class CreateModalModel : PrefabricationYardPageModel
    {
        private readonly global::Zalvotia.Ics.PrefabricationYard.Storages.IPrefabricationYardStorageAppService _service;
        private readonly IPrefabricationYardInfoAppService _yardInfoService;

        /// <summary>
        /// Filled from the form only on POST, because BindProperty does not bind GET requests
        /// unless SupportsGet is set.
        /// </summary>
        [BindProperty]
        public CreatePrefabricationYardStorageViewModel ViewModel { get; set; }
        public List<SelectListItem> YardList { get; set; }

        public CreateModalModel(
            global::Zalvotia.Ics.PrefabricationYard.Storages.IPrefabricationYardStorageAppService service,
            IPrefabricationYardInfoAppService yardInfoService)
        {
            _service = service;
            _yardInfoService = yardInfoService;
        }

        public virtual async Task OnGetAsync()
        {
            var yardInfos = await _yardInfoService.GetAllListAsync();
            // Each yard becomes an option with its name as the text and its id as a string as the
            // value, so the posted choice arrives as that id text.
            YardList = yardInfos.Items
                .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
                .ToList();
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The web module's AutoMapper configuration does this mapping, chosen by the
            // ObjectMapperContext set in the base page model.
            var dto = ObjectMapper.Map<CreatePrefabricationYardStorageViewModel, CreatePrefabricationYardStorageDto>(ViewModel);
            await _service.CreateAsync(dto);
            // Returns a 204 with no body instead of rendering the page again.
            return NoContent();
        }
    }
}
