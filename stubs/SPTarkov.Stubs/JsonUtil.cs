// Stand-in for the game server's JSON helper, on System.Text.Json.
using System.Text.Json;
using SPTarkov.DI.Annotations;

namespace SPTarkov.Server.Core.Utils;

[Injectable(InjectionType.Singleton)]
public class JsonUtil
{
    private static readonly JsonSerializerOptions Options = new() { NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString };
    private static readonly JsonSerializerOptions IndentedOptions = new(Options) { WriteIndented = true };

    public string Serialize<T>(T value, bool indented = false) => JsonSerializer.Serialize(value, indented ? IndentedOptions : Options);

    public T? Deserialize<T>(string json) => JsonSerializer.Deserialize<T>(json, Options);

    public T? DeserializeFromFile<T>(string path) => File.Exists(path) ? Deserialize<T>(File.ReadAllText(path)) : default;
}
