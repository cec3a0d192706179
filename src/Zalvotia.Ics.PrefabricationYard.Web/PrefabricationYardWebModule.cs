/*
 * Sets up the web layer as an ABP module. In the pre-configure phase it adds data-annotation
 * localization for this assembly and registers the assembly as an MVC application part. Service
 * configuration then adds the menu contributor, the embedded virtual files and an AutoMapper
 * profile that needs the JSON serializer from the service provider.
 */
using AutoMapper;
using EasyAbp.Abp.TagHelperPlus;
using Zalvotia.Ics.PrefabricationYard.Localization;
using Zalvotia.Ics.PrefabricationYard.Web.Menus;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.Localization;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using System.Reflection;

namespace Zalvotia.Ics.PrefabricationYard.Web;

[DependsOn(
    typeof(PrefabricationYardHttpApiModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
)]
[DependsOn(typeof(AbpTagHelperPlusModule))]
public class PrefabricationYardWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                typeof(PrefabricationYardResource),
                typeof(PrefabricationYardWebModule).Assembly
            );
        });

        // Registering the assembly as an application part lets MVC find the pages and controllers
        // compiled into it. The IfNotExists form keeps it from being added twice.
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(PrefabricationYardWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new PrefabricationYardMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Files embedded in this assembly join the virtual file system, so they can be
            // resolved by path like physical files.
            options.FileSets.AddEmbedded<PrefabricationYardWebModule>();
        });

        // Registers an object mapper keyed to this module type, which is the context the page
        // models' ObjectMapperContext selects.
        context.Services.AddAutoMapperObjectMapper<PrefabricationYardWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // The profile is built in a configurator instead of being registered by type because
            // its constructor needs the JSON serializer, which can only be resolved once the
            // service provider exists.
            options.Configurators.Add(autoContext =>
            {
                var jsonSerializer = autoContext.ServiceProvider.GetRequiredService<Volo.Abp.Json.IJsonSerializer>();
                autoContext.MapperConfiguration.AddProfile(
                    new PrefabricationYardWebAutoMapperProfile(jsonSerializer)
                );
            });
        });

        Configure<RazorPagesOptions>(options =>
        {
        });
    }
}
