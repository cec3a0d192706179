// Stand-in for Volo.Abp.VirtualFileSystem (not served here): the embedded files of each
// registered assembly, by their project paths, as one file provider.
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<IFileProvider>
{
    /// <summary>An assembly with no embedded files adds nothing.</summary>
    public void AddEmbedded<T>()
    {
        if (typeof(T).Assembly.GetManifestResourceNames().Length > 0)
        {
            Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
        }
    }
}

public interface IVirtualFileProvider : IFileProvider
{
}

public class VirtualFileProvider(IOptions<AbpVirtualFileSystemOptions> options)
    : CompositeFileProvider(options.Value.FileSets), IVirtualFileProvider, ISingletonDependency
{
}
