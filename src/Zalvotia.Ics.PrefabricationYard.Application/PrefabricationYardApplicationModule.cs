using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.PrefabricationYard;

[DependsOn(
    typeof(PrefabricationYardApplicationContractsModule),
    typeof(AbpAutoMapperModule)
)]
public class PrefabricationYardApplicationModule : AbpModule
{
}
