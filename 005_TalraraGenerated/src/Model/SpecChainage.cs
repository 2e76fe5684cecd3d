/*
 * Holds a JSON object tagged "kind": "chainage" with one decimal, "metres", and converts it to and
 * from JSON. Read scans the tokens of the current object, records "kind" and "metres" as they
 * appear, and checks that both are present and non-null before constructing. The kind text is
 * mapped by the static helpers in both directions. Write wraps WriteProperties in an object.
 */
namespace Talrara.Generated.Model;
using SystemEnum = System.Enum;

#nullable enable

public class SpecChainage : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// System.Text.Json constructs through this; metres is stored unchecked, so zero or negative
    /// values pass.
    /// </summary>
    [System.Text.Json.Serialization.JsonConstructor]
    public SpecChainage(KindEnum kind, decimal metres)
    {
        Kind = kind;
        Metres = metres;
    }

    public static KindEnum KindEnumFromString(string value)
    {
        // The ordinal comparison means only the exact lowercase "chainage" maps. Any other text,
        // even with different case, throws NotImplementedException.
        if (value.Equals("chainage"))
            return KindEnum.Chainage;

        throw new System.NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }

    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // This returns null rather than throwing, so Read can turn an unknown tag into a
        // JsonException.
        if (value.Equals("chainage"))
            return KindEnum.Chainage;

        return null;
    }

    public static string KindEnumToJsonValue(KindEnum value)
    {
        // Chainage is 1, so a default (KindEnum)0 falls through and throws when written.
        if (value == KindEnum.Chainage)
            return "chainage";

        throw new System.NotImplementedException($"Value could not be handled: '{value}'");
    }

    public enum KindEnum
    {
        Chainage = 1,
    }

    [System.Text.Json.Serialization.JsonPropertyName("kind")]
    public KindEnum Kind { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("metres")]
    public decimal Metres { get; set; }

    /// <summary>Returns the string presentation of the object</summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class SpecChainage {\n");
        // Kind prints as the enum member name "Chainage", not the JSON text "chainage". Metres is
        // formatted with the current culture.
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  Metres: ").Append(Metres).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // No validation results are ever produced.
        yield break;
    }
}
/// <summary>
/// A Json converter for type <see cref="SpecChainage" />
/// </summary>
public class SpecChainageJsonConverter : System.Text.Json.Serialization.JsonConverter<SpecChainage>
{
    /// <summary>
    /// Deserializes json to <see cref="SpecChainage" />
    /// </summary>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override SpecChainage Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // currentDepth anchors both the exit test and the rule that only properties exactly one
        // level below the start token are read.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            throw new System.Text.Json.JsonException();

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<SpecChainage.KindEnum?> kind = default;
        Talrara.Generated.Client.Option<decimal?> metres = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names nested deeper, such as {"x":{"metres":5}}, sit at depth 2 and are passed over,
            // so they never set metres.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // After this Read the reader is on the property's value.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        string? kindRawValue = utf8JsonReader.GetString();
                        // For "kind": null, continue skips recording, and the missing-kind
                        // ArgumentException follows.
                        if (kindRawValue == null)
                            continue;
                        SpecChainage.KindEnum? kindRawValueEnum = SpecChainage.KindEnumFromStringOrDefault(kindRawValue);
                        // A tag such as "band" is rejected here with JsonException.
                        if (kindRawValueEnum == null)
                            throw new System.Text.Json.JsonException();
                        kind = new Talrara.Generated.Client.Option<SpecChainage.KindEnum?>(kindRawValueEnum);
                        break;
                    case "metres":
                        // A number like 1250.5 is stored. A non-number token makes GetDecimal
                        // throw, and null is kept for the check below.
                        metres = new Talrara.Generated.Client.Option<decimal?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing key gives ArgumentException, and a present null gives ArgumentNullException.
        if (!kind.IsSet)
            throw new System.ArgumentException("Property is required for class SpecChainage.", nameof(kind));

        if (!metres.IsSet)
            throw new System.ArgumentException("Property is required for class SpecChainage.", nameof(metres));

        if (kind.IsSet && kind.Value == null)
            throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class SpecChainage.");

        if (metres.IsSet && metres.Value == null)
            throw new System.ArgumentNullException(nameof(metres), "Property is not nullable for class SpecChainage.");

        // The earlier checks guarantee that both Values are non-null.
        return new SpecChainage(kind.Value!.Value!, metres.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="SpecChainage" />
    /// </summary>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, SpecChainage specChainage, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        // The object is opened and closed here, and WriteProperties fills in the pairs in between.
        WriteProperties(writer, specChainage, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="SpecChainage" />
    /// </summary>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, SpecChainage specChainage, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // An unmapped kind throws before any pair is written.
        string? kindRawValue = SpecChainage.KindEnumToJsonValue(specChainage.Kind);
        writer.WriteString("kind", kindRawValue);
        // The decimal is written in invariant form.
        writer.WriteNumber("metres", specChainage.Metres);
    }
}
