/*
 * Page model for the pedestal-group list page; its GET handler does nothing.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestalGroup;

public class IndexModel : PrefabricationYardPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
