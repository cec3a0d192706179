/*
 * Wires the application layer: a SQLite DbContext, an object mapper keyed to this module and
 * loaded with the profile, and database creation at start-up.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.PrefabricationYard;

[DependsOn(
    typeof(PrefabricationYardApplicationContractsModule),
    typeof(AbpAutoMapperModule)
)]
public class PrefabricationYardApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<PrefabricationYardDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));

        // This is the IObjectMapper<PrefabricationYardApplicationModule> every service injects.
        context.Services.AddAutoMapperObjectMapper<PrefabricationYardApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            options.Configurators.Add(autoContext =>
                autoContext.MapperConfiguration.AddProfile<PrefabricationYardApplicationAutoMapperProfile>());
        });
    }

    /// <summary>Creates the database when it is missing.</summary>
    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // AddDbContext registers the context as scoped, so it is taken from a scope and disposed
        // with it.
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated leaves an existing database as it is, so later model changes are not
        // applied to it.
        scope.ServiceProvider.GetRequiredService<PrefabricationYardDbContext>().Database.EnsureCreated();
    }
}
