/*
 * Uses the same label mapping as the non-nullable Unit converter, but a JSON null reads as null
 * and a null value writes as JSON null.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public class UnitNullableJsonConverter : JsonConverter<Unit?>
{
    public override Unit? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Checked before GetString so that null is accepted; after this point only an unknown
        // label raises JsonException.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        Unit? result = reader.GetString() switch {null => null, var value => UnitValueConverter.FromStringOrDefault(value)};
        if (result != null)
            return result.Value;

        throw new JsonException();
    }

    public override void Write(Utf8JsonWriter writer, Unit? unit, JsonSerializerOptions options)
    {
        if (unit != null)
            writer.WriteStringValue(UnitValueConverter.ToJsonValue(unit.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
