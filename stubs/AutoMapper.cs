// Stand-in for Volo.Abp.AutoMapper (not served here): builds one AutoMapper mapper from the
// configurators of AbpAutoMapperOptions and hands IObjectMapper calls on to it.
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IMapper>(serviceProvider =>
        {
            var options = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
            return new MapperConfiguration(configuration =>
            {
                foreach (var configurator in options.Configurators)
                {
                    configurator(new AbpAutoMapperConfigurationContext(configuration, serviceProvider));
                }
            }).CreateMapper();
        });
    }
}

public class AbpAutoMapperOptions
{
    public List<Action<AbpAutoMapperConfigurationContext>> Configurators { get; } = new();
}

public class AbpAutoMapperConfigurationContext(IMapperConfigurationExpression mapperConfiguration, IServiceProvider serviceProvider)
{
    public IMapperConfigurationExpression MapperConfiguration { get; } = mapperConfiguration;

    public IServiceProvider ServiceProvider { get; } = serviceProvider;
}

public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
{
    /// <summary>
    /// Goes straight to AutoMapper here; ABP's own mapper first looks for a registered
    /// IObjectMapper&lt;TSource, TDestination&gt; for the pair.
    /// </summary>
    public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);

    public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => mapper.Map(source, destination);
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
    {
        return services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }
}
