/*
 * Reads and writes FigureMoney as a JSON object whose "t" must be the string "money" and whose
 * "value" is a JSON string. Read takes both members from the object's top level and turns an
 * unknown t into a JsonException. It then requires both members to be present and non-null before
 * calling the constructor. Write converts T back with FigureMoney.TEnumToJsonValue and writes
 * value as a string.
 */
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public class FigureMoneyJsonConverter : System.Text.Json.Serialization.JsonConverter<FigureMoney>
{
    public FigureMoneyJsonConverter() { }

    public override FigureMoney Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        {
            throw new System.Text.Json.JsonException();
        }

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<FigureMoney.TEnum?> t = default;
        Talrara.Generated.Client.Option<string?> value = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside nested values are deeper than one level and are skipped.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "t":
                        string? tRawValue = utf8JsonReader.GetString();

                        // The continue resumes the while loop. A null t is therefore treated as
                        // absent, and Read later throws ArgumentException for a missing t.
                        if (tRawValue == null)
                            continue;

                        // The comparison is exact and case-sensitive, so only "money" is accepted;
                        // "Money" raises JsonException.
                        if (FigureMoney.TEnumFromStringOrDefault(tRawValue) is FigureMoney.TEnum tRaw)
                            t = new Talrara.Generated.Client.Option<FigureMoney.TEnum?>(tRaw);
                        else
                            throw new System.Text.Json.JsonException();

                        break;
                    case "value":
                        // value must be a JSON string: a number such as 1500 makes GetString
                        // throw, and null is stored and rejected below. The digits-only pattern in
                        // FigureMoney's Validate is not applied here, so "12.5" reads without
                        // error.
                        value = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing member raises ArgumentException, with t reported before value.
        if (!t.IsSet)
            throw new System.ArgumentException("Property is required for class FigureMoney.", nameof(t));

        if (!value.IsSet)
            throw new System.ArgumentException("Property is required for class FigureMoney.", nameof(value));

        if (t.IsSet && t.Value == null)
            throw new System.ArgumentNullException(nameof(t), "Property is not nullable for class FigureMoney.");

        if (value.IsSet && value.Value == null)
            throw new System.ArgumentNullException(nameof(value), "Property is not nullable for class FigureMoney.");

        // The string is passed on exactly as read, so "-250" stays "-250" and no number conversion
        // takes place.
        return new FigureMoney(t.Value!.Value!, value.Value!);
    }
    /// <summary>
    /// Serializes a <see cref="FigureMoney"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="figureMoney"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, FigureMoney figureMoney, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        
        writer.WriteStartObject();
        
        WriteProperties(writer, figureMoney, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="FigureMoney"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="figureMoney"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, FigureMoney figureMoney, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // A null Value throws before any member is written, after Write has already emitted the
        // opening brace.
        if (figureMoney.Value == null)
            throw new System.ArgumentNullException(nameof(figureMoney.Value), "Property is required for class FigureMoney.");

        
        // Only TEnum.Money maps, to "money"; any other enum value throws NotImplementedException.
        var tRawValue = FigureMoney.TEnumToJsonValue(figureMoney.T);
        writer.WriteString("t", tRawValue);

        // Written as a quoted JSON string, so 1500 smallest units go out as "1500", matching what
        // Read expects.
        writer.WriteString("value", figureMoney.Value);
    }
}
