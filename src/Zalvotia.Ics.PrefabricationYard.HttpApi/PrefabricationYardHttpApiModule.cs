/*
 * Makes the HttpApi controllers part of MVC: before services are configured, this assembly is
 * added as an application part unless already present.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.PrefabricationYard;

[DependsOn(
    typeof(PrefabricationYardApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule)
)]
public class PrefabricationYardHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(PrefabricationYardHttpApiModule).Assembly);
        });
    }
}
