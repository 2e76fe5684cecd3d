/*
 * Reads and writes the Unit enum as its text label through UnitValueConverter.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public class UnitJsonConverter : JsonConverter<Unit>
{
    public override Unit Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // A JSON null and an unrecognised label both end as null and raise JsonException; a
        // non-string token makes GetString throw first.
        Unit? result = reader.GetString() switch {null => null, var value => UnitValueConverter.FromStringOrDefault(value)};
        if (result != null)
            return result.Value;

        throw new JsonException();
    }

    public override void Write(Utf8JsonWriter writer, Unit unit, JsonSerializerOptions options) =>
        writer.WriteStringValue(UnitValueConverter.ToJsonValue(unit).ToString());
}
