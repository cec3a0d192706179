/*
 * Serves the pedestal list page; its GET handler does no server work, and awaiting a completed
 * task only keeps the method asynchronous.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using System;

namespace Zalvotia.Ics.PrefabricationYard.Web.Pages.PrefabricationYard.Pedestals.PrefabricationYardPedestal
{
    public class IndexModel : PrefabricationYardPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
