/*
 * Reads and writes FigureCount as a JSON object with a "t" discriminator, which must be the string
 * "count", and a numeric "value". Read collects both members from the object's top level and turns
 * any other t into a JsonException. It then requires both members to be present and non-null.
 * Write maps T back through FigureCount.TEnumToJsonValue and writes value as a number.
 */
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public class FigureCountJsonConverter : System.Text.Json.Serialization.JsonConverter<FigureCount>
{
    public FigureCountJsonConverter() { }

    public override FigureCount Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        {
            throw new System.Text.Json.JsonException();
        }

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<FigureCount.TEnum?> t = default;
        Talrara.Generated.Client.Option<double?> value = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only member names one level below the opening token are read, so members of nested
            // values are skipped.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "t":
                        // If t holds a number or boolean rather than a string, GetString throws.
                        string? tRawValue = utf8JsonReader.GetString();

                        // The continue applies to the enclosing while loop. A null t is therefore
                        // treated as absent: {"t":null,"value":3} ends in ArgumentException for a
                        // missing t, not ArgumentNullException.
                        if (tRawValue == null)
                            continue;

                        // Matching is exact and case-sensitive: "count" succeeds, while "Count" or
                        // "money" gives null and a JsonException.
                        if (FigureCount.TEnumFromStringOrDefault(tRawValue) is FigureCount.TEnum tRaw)
                            t = new Talrara.Generated.Client.Option<FigureCount.TEnum?>(tRaw);
                        else
                            throw new System.Text.Json.JsonException();

                        break;
                    case "value":
                        // Any JSON number is accepted as a double, so 3 becomes 3.0 and 2.5 stays
                        // 2.5; nothing here checks for a whole number. A quoted "3" makes
                        // GetDouble throw.
                        value = new Talrara.Generated.Client.Option<double?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    default:
                        break;
                }
            }
        }

        // Absence raises ArgumentException, with t checked before value.
        if (!t.IsSet)
            throw new System.ArgumentException("Property is required for class FigureCount.", nameof(t));

        if (!value.IsSet)
            throw new System.ArgumentException("Property is required for class FigureCount.", nameof(value));

        if (t.IsSet && t.Value == null)
            throw new System.ArgumentNullException(nameof(t), "Property is not nullable for class FigureCount.");

        // A "value": null counts as present, so it reaches this check and raises
        // ArgumentNullException.
        if (value.IsSet && value.Value == null)
            throw new System.ArgumentNullException(nameof(value), "Property is not nullable for class FigureCount.");

        return new FigureCount(t.Value!.Value!, value.Value!.Value!);
    }
    /// <summary>
    /// Serializes a <see cref="FigureCount"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="figureCount"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, FigureCount figureCount, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        
        writer.WriteStartObject();
        
        WriteProperties(writer, figureCount, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="FigureCount"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="figureCount"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, FigureCount figureCount, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        
        // TEnumToJsonValue maps only TEnum.Count. Any other value, such as (FigureCount.TEnum)0,
        // throws NotImplementedException after Write has opened the object and before "t" is
        // written.
        var tRawValue = FigureCount.TEnumToJsonValue(figureCount.T);
        writer.WriteString("t", tRawValue);

        writer.WriteNumber("value", figureCount.Value);
    }
}
