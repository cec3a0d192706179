// Stand-in for Volo.Abp.AspNetCore.Mvc (not served here): Razor Pages and controllers, the
// modules' PreConfigure<IMvcBuilder> actions, data-annotation texts from the assemblies'
// resources, and a 400 with the messages for a POST whose model state is invalid.
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc
{
    [DependsOn(typeof(AbpLocalizationModule))]
    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var localization = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            context.Services.AddSingleton(localization);
            var mvcBuilder = context.Services
                .AddMvc(options => options.Filters.Add<AbpValidationPageFilter>())
                .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider =
                    (type, factory) => factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly) ?? type));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
        }
    }

    public class AbpValidationPageFilter : IAsyncPageFilter
    {
        public Task OnPageHandlerSelectionAsync(PageHandlerSelectedContext context) => Task.CompletedTask;

        public async Task OnPageHandlerExecutionAsync(PageHandlerExecutingContext context, PageHandlerExecutionDelegate next)
        {
            if (HttpMethods.IsPost(context.HttpContext.Request.Method) && !context.ModelState.IsValid)
            {
                // The messages go back as a bare JSON array, unlike ABP, which raises a validation
                // exception that its error handling turns into a 400 carrying an error object.
                context.Result = new BadRequestObjectResult(context.ModelState.Values
                    .SelectMany(entry => entry.Errors).Select(error => error.ErrorMessage));
                return;
            }
            await next();
        }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
            return mvcBuilder;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}
