// Stand-in for Volo.Abp.Authorization (not served here) and for sign-in and permission
// management: grants exactly the names listed in the configuration's "GrantedPermissions".
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Authorization.Permissions;

public interface IPermissionChecker
{
    Task<bool> IsGrantedAsync(string name);
}

public class ConfigurationPermissionChecker(IConfiguration configuration) : IPermissionChecker, ITransientDependency
{
    public Task<bool> IsGrantedAsync(string name)
    {
        var granted = configuration.GetSection("GrantedPermissions").Get<string[]>() ?? [];
        return Task.FromResult(granted.Contains(name));
    }
}
