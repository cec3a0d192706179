/*
 * Page model for the yard list page; its GET handler completes without doing any work.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Infos.PrefabricationYardInfo;

public class IndexModel : PrefabricationYardPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
