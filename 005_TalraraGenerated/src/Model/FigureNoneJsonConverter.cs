/*
 * Reads and writes FigureNone as a JSON object whose "t" must be the string "none" and whose
 * "value" is a JSON string. Read gathers both members from the object's top level and rejects any
 * other t with JsonException. It then demands both members be present and non-null. Write maps T
 * through FigureNone.TEnumToJsonValue and writes value as a string.
 */
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public class FigureNoneJsonConverter : System.Text.Json.Serialization.JsonConverter<FigureNone>
{
    public FigureNoneJsonConverter() { }

    public override FigureNone Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        {
            throw new System.Text.Json.JsonException();
        }

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<FigureNone.TEnum?> t = default;
        Talrara.Generated.Client.Option<string?> value = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names directly inside the starting object are matched; members of nested values
            // are skipped.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "t":
                        string? tRawValue = utf8JsonReader.GetString();

                        // The continue resumes the while loop, so a null t leaves t unset, and
                        // Read ends with ArgumentException for a missing member.
                        if (tRawValue == null)
                            continue;

                        // Only the exact, case-sensitive "none" maps; any other string, such as
                        // "None", raises JsonException.
                        if (FigureNone.TEnumFromStringOrDefault(tRawValue) is FigureNone.TEnum tRaw)
                            t = new Talrara.Generated.Client.Option<FigureNone.TEnum?>(tRaw);
                        else
                            throw new System.Text.Json.JsonException();

                        break;
                    case "value":
                        // value must be a JSON string. A JSON null is stored and rejected below,
                        // so {"t":"none","value":null} does not read, and a number makes GetString
                        // throw.
                        value = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing member raises ArgumentException, with t checked before value.
        if (!t.IsSet)
            throw new System.ArgumentException("Property is required for class FigureNone.", nameof(t));

        if (!value.IsSet)
            throw new System.ArgumentException("Property is required for class FigureNone.", nameof(value));

        if (t.IsSet && t.Value == null)
            throw new System.ArgumentNullException(nameof(t), "Property is not nullable for class FigureNone.");

        // A value present as JSON null reaches this check and raises ArgumentNullException.
        if (value.IsSet && value.Value == null)
            throw new System.ArgumentNullException(nameof(value), "Property is not nullable for class FigureNone.");

        return new FigureNone(t.Value!.Value!, value.Value!);
    }
    /// <summary>
    /// Serializes a <see cref="FigureNone"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="figureNone"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, FigureNone figureNone, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        
        writer.WriteStartObject();
        
        WriteProperties(writer, figureNone, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="FigureNone"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="figureNone"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, FigureNone figureNone, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // A null Value throws before any member is written; the opening brace from Write is
        // already out.
        if (figureNone.Value == null)
            throw new System.ArgumentNullException(nameof(figureNone.Value), "Property is required for class FigureNone.");

        
        // Only TEnum.None maps, to "none"; any other enum value throws NotImplementedException.
        var tRawValue = FigureNone.TEnumToJsonValue(figureNone.T);
        writer.WriteString("t", tRawValue);

        // Written as a JSON string, which is the only form Read accepts back.
        writer.WriteString("value", figureNone.Value);
    }
}
