// Stand-in for Volo.Abp.Localization (not served here): resources whose texts come from a JSON
// file in the virtual file system ({ "culture": "en", "texts": { key: text } }); a missing key
// shows the key.
using System.Collections.Concurrent;
using System.Text.Json;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.Localization;

public class AbpLocalizationModule : AbpModule
{
}

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    public LocalizationResource Add<TResource>(string defaultCultureName) =>
        this[typeof(TResource)] = new LocalizationResource(defaultCultureName);
}

public class LocalizationResource(string defaultCultureName)
{
    public string DefaultCultureName { get; } = defaultCultureName;

    public string VirtualJsonPath { get; private set; }

    public LocalizationResource AddVirtualJson(string virtualPath)
    {
        VirtualJsonPath = virtualPath;
        return this;
    }
}

public class JsonStringLocalizerFactory(IOptions<AbpLocalizationOptions> options, IVirtualFileProvider fileProvider)
    : IStringLocalizerFactory, ISingletonDependency
{
    private readonly ConcurrentDictionary<Type, IStringLocalizer> _localizers = new();

    public IStringLocalizer Create(Type resourceSource) => _localizers.GetOrAdd(resourceSource, type =>
    {
        var texts = new Dictionary<string, string>();
        if (options.Value.Resources.TryGetValue(type, out var resource))
        {
            // Only the default culture's file is read, whatever the current UI culture; ABP picks
            // the current culture's texts and falls back to the default.
            var file = fileProvider.GetFileInfo($"{resource.VirtualJsonPath}/{resource.DefaultCultureName}.json");
            using var stream = file.CreateReadStream();
            texts = JsonDocument.Parse(stream).RootElement.GetProperty("texts").Deserialize<Dictionary<string, string>>();
        }
        return new JsonStringLocalizer(texts);
    });

    public IStringLocalizer Create(string baseName, string location) => new JsonStringLocalizer(new());
}

public class JsonStringLocalizer(Dictionary<string, string> texts) : IStringLocalizer
{
    public LocalizedString this[string name] =>
        texts.TryGetValue(name, out var text) ? new(name, text) : new(name, name, resourceNotFound: true);

    public LocalizedString this[string name, params object[] arguments] =>
        new(name, string.Format(this[name].Value, arguments));

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
        texts.Select(text => new LocalizedString(text.Key, text.Value));
}
