/*
 * Holds a JSON object tagged "kind": "mark" with a string "text", and converts it to and from
 * JSON. Read collects the two properties found one level inside the starting token, then throws if
 * either is absent or null before constructing. The kind text passes through the static KindEnum
 * helpers in both directions. On the way out, WriteProperties checks that Text is not null before
 * writing any pair.
 */
namespace Talrara.Generated.Model;
using SystemEnum = System.Enum;

#nullable enable

public class SpecMark : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// System.Text.Json constructs through this. Text is stored as given, and an empty string is
    /// accepted.
    /// </summary>
    [System.Text.Json.Serialization.JsonConstructor]
    public SpecMark(KindEnum kind, string text)
    {
        Kind = kind;
        #pragma warning disable CS8774
        Text = text;
        #pragma warning restore CS8774
    }

    public static KindEnum KindEnumFromString(string value)
    {
        // The ordinal, case-sensitive match means only "mark" maps, and "Mark" throws
        // NotImplementedException.
        if (value.Equals("mark"))
            return KindEnum.Mark;

        throw new System.NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }

    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // This returns null for any other text, so Read can throw JsonException itself.
        if (value.Equals("mark"))
            return KindEnum.Mark;

        return null;
    }

    public static string KindEnumToJsonValue(KindEnum value)
    {
        // Mark is 1, so a default (KindEnum)0 has no text and throws here.
        if (value == KindEnum.Mark)
            return "mark";

        throw new System.NotImplementedException($"Value could not be handled: '{value}'");
    }

    public enum KindEnum
    {
        Mark = 1,
    }

    [System.Text.Json.Serialization.JsonPropertyName("kind")]
    public KindEnum Kind { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("text")]
    public string Text { get; set; }

    /// <summary>Returns the string presentation of the object</summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class SpecMark {\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        // Text is appended as is, and a null Text adds nothing after the label.
        sb.Append("  Text: ").Append(Text).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // No validation results are produced.
        yield break;
    }
}
/// <summary>
/// A Json converter for type <see cref="SpecMark" />
/// </summary>
public class SpecMarkJsonConverter : System.Text.Json.Serialization.JsonConverter<SpecMark>
{
    /// <summary>
    /// Deserializes json to <see cref="SpecMark" />
    /// </summary>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override SpecMark Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Names are read only at currentDepth + 1, so a "text" key nested in an inner object does
        // not count.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            throw new System.Text.Json.JsonException();

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<SpecMark.KindEnum?> kind = default;
        Talrara.Generated.Client.Option<string?> text = default;

        while (utf8JsonReader.Read())
        {
            // Only the closing brace at the start depth ends the loop.
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // An array start passes the earlier check, but it contains no names at the read depth,
            // so it ends in a required-property exception.
            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // The reader now sits on the value for the cases below.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A null kind is left unset, so the missing-kind ArgumentException is the
                        // one thrown.
                        if (kindRawValue == null)
                            continue;
                        SpecMark.KindEnum? kindRawValueEnum = SpecMark.KindEnumFromStringOrDefault(kindRawValue);
                        // A different tag, such as "grade", throws JsonException.
                        if (kindRawValueEnum == null)
                            throw new System.Text.Json.JsonException();
                        kind = new Talrara.Generated.Client.Option<SpecMark.KindEnum?>(kindRawValueEnum);
                        break;
                    case "text":
                        // A JSON null gives a null string that is kept, and the check below throws
                        // ArgumentNullException. A number token makes GetString throw.
                        text = new Talrara.Generated.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked first, then null values, in the order kind, text.
        if (!kind.IsSet)
            throw new System.ArgumentException("Property is required for class SpecMark.", nameof(kind));

        if (!text.IsSet)
            throw new System.ArgumentException("Property is required for class SpecMark.", nameof(text));

        if (kind.IsSet && kind.Value == null)
            throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class SpecMark.");

        if (text.IsSet && text.Value == null)
            throw new System.ArgumentNullException(nameof(text), "Property is not nullable for class SpecMark.");

        // The checks above guarantee that both values are non-null.
        return new SpecMark(kind.Value!.Value!, text.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="SpecMark" />
    /// </summary>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, SpecMark specMark, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        // The object is opened before WriteProperties and closed after it returns.
        WriteProperties(writer, specMark, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="SpecMark" />
    /// </summary>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, SpecMark specMark, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // This runs before any pair is written, so a null Text leaves only the opened object in
        // the writer.
        if (specMark.Text == null)
            throw new System.ArgumentNullException(nameof(specMark.Text), "Property is required for class SpecMark.");

        // This throws for an unmapped Kind such as (KindEnum)0.
        string? kindRawValue = SpecMark.KindEnumToJsonValue(specMark.Kind);
        writer.WriteString("kind", kindRawValue);
        writer.WriteString("text", specMark.Text);
    }
}
