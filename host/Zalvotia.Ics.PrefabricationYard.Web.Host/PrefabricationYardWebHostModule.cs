/*
 * Root of the host's module tree: it brings in the web and application modules.
 */
using Volo.Abp.Modularity;
using Zalvotia.Ics.PrefabricationYard.Web;

namespace Zalvotia.Ics.PrefabricationYard.Web.Host;

[DependsOn(
    typeof(PrefabricationYardWebModule),
    typeof(PrefabricationYardApplicationModule)
)]
public class PrefabricationYardWebHostModule : AbpModule
{
}
