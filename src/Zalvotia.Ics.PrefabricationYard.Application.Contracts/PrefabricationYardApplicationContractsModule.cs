/*
 * Registers the module's embedded files in the virtual file system and its localization resource,
 * default culture en, with texts read from JSON under /Localization/PrefabricationYard.
 */
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.PrefabricationYard.Localization;

namespace Zalvotia.Ics.PrefabricationYard;

[DependsOn(typeof(AbpLocalizationModule))]
public class PrefabricationYardApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Without this the virtual JSON path below would find no files.
            options.FileSets.AddEmbedded<PrefabricationYardApplicationContractsModule>();
        });

        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Add<PrefabricationYardResource>("en")
                .AddVirtualJson("/Localization/PrefabricationYard");
        });
    }
}
