/*
 * Serves the storage list page; the GET handler does no server work beyond completing
 * asynchronously.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Storages.PrefabricationYardStorage
{
    public class IndexModel : PrefabricationYardPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
