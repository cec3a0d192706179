// Stand-in for Volo.Abp.Json (not served here): IJsonSerializer on System.Text.Json.
using System.Text.Json;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Json;

public interface IJsonSerializer
{
    string Serialize(object obj);

    T Deserialize<T>(string jsonString);
}

public class AbpSystemTextJsonSerializer : IJsonSerializer, ISingletonDependency
{
    private static readonly JsonSerializerOptions Options = new(JsonSerializerDefaults.Web);

    public string Serialize(object obj) => JsonSerializer.Serialize(obj, Options);

    /// <summary>Null or empty text gives default; malformed text throws JsonException.</summary>
    public T Deserialize<T>(string jsonString) =>
        string.IsNullOrEmpty(jsonString) ? default : JsonSerializer.Deserialize<T>(jsonString, Options);
}
