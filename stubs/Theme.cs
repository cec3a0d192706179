// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared (not served here).
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;

[DependsOn(typeof(AbpAspNetCoreMvcModule))]
public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
{
}
