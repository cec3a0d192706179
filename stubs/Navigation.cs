// Stand-in for Volo.Abp.UI.Navigation (not served here): menus built by running the registered
// menu contributors; the host layout renders the main menu from IMenuManager.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

/// <summary>
/// Nothing here checks the name or display name, unlike ABP's menu item, which throws when either
/// is null or blank.
/// </summary>
public class ApplicationMenuItem(string name, string displayName, string url = null)
{
    public string Name { get; } = name;

    public string DisplayName { get; } = displayName;

    public string Url { get; } = url;

    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenu(string name) : ApplicationMenuItem(name, name);

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<T>() => serviceProvider.GetRequiredService<IStringLocalizer<T>>();

    public Task<bool> IsGrantedAsync(string name) =>
        serviceProvider.GetRequiredService<IPermissionChecker>().IsGrantedAsync(name);
}

public interface IMenuManager
{
    Task<ApplicationMenu> GetAsync(string name);
}

public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : IMenuManager, ITransientDependency
{
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var menu = new ApplicationMenu(name);
        var context = new MenuConfigurationContext(menu, serviceProvider);
        foreach (var contributor in options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }
        return menu;
    }
}
