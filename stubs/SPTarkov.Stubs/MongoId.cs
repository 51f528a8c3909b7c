// Stand-in for the game server's MongoId: a 24-character hex item id, compared as text.
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SPTarkov.Server.Core.Models.Common;

[JsonConverter(typeof(MongoIdConverter))]
public readonly struct MongoId : IEquatable<MongoId>
{
    private readonly string? _value;

    public MongoId(string value)
    {
        _value = value;
    }

    public bool Equals(MongoId other) => string.Equals(ToString(), other.ToString(), StringComparison.OrdinalIgnoreCase);
    public override bool Equals(object? obj) => obj is MongoId other && Equals(other);
    public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());
    public override string ToString() => _value ?? string.Empty;

    public static bool operator ==(MongoId left, MongoId right) => left.Equals(right);
    public static bool operator !=(MongoId left, MongoId right) => !left.Equals(right);
    public static implicit operator string(MongoId id) => id.ToString();
    public static implicit operator MongoId(string value) => new(value);
}

public class MongoIdConverter : JsonConverter<MongoId>
{
    public override MongoId Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => new(reader.GetString()!);
    public override void Write(Utf8JsonWriter writer, MongoId value, JsonSerializerOptions options) => writer.WriteStringValue(value.ToString());
    public override MongoId ReadAsPropertyName(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => new(reader.GetString()!);
    public override void WriteAsPropertyName(Utf8JsonWriter writer, MongoId value, JsonSerializerOptions options) => writer.WritePropertyName(value.ToString());
}
