/*
 * Holds a JSON object tagged "kind": "band" with two decimal bounds, "from" and "to", and converts
 * it to and from JSON. Read walks the reader's tokens at one depth and collects each known
 * property into an Option. It then rejects a missing or null one before calling the constructor.
 * Write opens an object and hands the pairs to WriteProperties. Both directions map the tag
 * through the static KindEnum helpers, so the "band" text appears in three places that must agree.
 */
namespace Talrara.Generated.Model;
using SystemEnum = System.Enum;

#nullable enable

public class SpecBand : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// System.Text.Json builds instances through this constructor. It stores the values as given,
    /// and nothing checks that From is at most To.
    /// </summary>
    [System.Text.Json.Serialization.JsonConstructor]
    public SpecBand(KindEnum kind, decimal from, decimal to)
    {
        Kind = kind;
        From = from;
        To = to;
    }

    public static KindEnum KindEnumFromString(string value)
    {
        // string.Equals here is ordinal and case-sensitive, so only the exact text "band" matches;
        // "Band" throws NotImplementedException.
        if (value.Equals("band"))
            return KindEnum.Band;

        throw new System.NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }

    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // This uses the same match as KindEnumFromString but returns null instead of throwing,
        // which lets Read raise its own JsonException.
        if (value.Equals("band"))
            return KindEnum.Band;

        return null;
    }

    public static string KindEnumToJsonValue(KindEnum value)
    {
        // Only Band has a JSON text. Any other value, such as (KindEnum)0, the enum's default
        // since Band is 1, throws, and that makes WriteProperties fail.
        if (value == KindEnum.Band)
            return "band";

        throw new System.NotImplementedException($"Value could not be handled: '{value}'");
    }

    public enum KindEnum
    {
        Band = 1,
    }

    [System.Text.Json.Serialization.JsonPropertyName("kind")]
    public KindEnum Kind { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("from")]
    public decimal From { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("to")]
    public decimal To { get; set; }

    /// <summary>Returns the string presentation of the object</summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Append(decimal) uses the current culture, so a From of 2.5 may print as 2,5, unlike the
        // invariant numbers that Write emits.
        var sb = new System.Text.StringBuilder();
        sb.Append("class SpecBand {\n");
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  From: ").Append(From).Append("\n");
        sb.Append("  To: ").Append(To).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // This yields no results, so IValidatableObject validation reports nothing for this type.
        yield break;
    }
}
/// <summary>
/// A Json converter for type <see cref="SpecBand" />
/// </summary>
public class SpecBandJsonConverter : System.Text.Json.Serialization.JsonConverter<SpecBand>
{
    /// <summary>
    /// Deserializes json to <see cref="SpecBand" />
    /// </summary>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override SpecBand Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // The loop ends at the closing token at this same depth, and it only takes property names
        // exactly one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            throw new System.Text.Json.JsonException();

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<SpecBand.KindEnum?> kind = default;
        Talrara.Generated.Client.Option<decimal?> from = default;
        Talrara.Generated.Client.Option<decimal?> to = default;

        while (utf8JsonReader.Read())
        {
            // For {"from":1,"x":{"to":2},"to":3} the top-level names are at depth 1. The inner
            // "to" at depth 2 is skipped, and the inner closing brace at depth 1 does not end the
            // loop. The outer "to" then sets 3.
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // An array start is accepted, but no property name sits directly one level inside an
            // array, so this path ends with nothing set and the required checks throw.
            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // This steps onto the value token. If a key is repeated, the later one overwrites
                // the earlier.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null yields a null string. continue leaves kind unset, so the
                        // missing-property ArgumentException fires below, not the null one.
                        if (kindRawValue == null)
                            continue;
                        SpecBand.KindEnum? kindRawValueEnum = SpecBand.KindEnumFromStringOrDefault(kindRawValue);
                        if (kindRawValueEnum == null)
                            throw new System.Text.Json.JsonException();
                        kind = new Talrara.Generated.Client.Option<SpecBand.KindEnum?>(kindRawValueEnum);
                        break;
                    case "from":
                        // GetDecimal throws if the token is not a number. A JSON null is kept as
                        // null, so the check below can report it.
                        from = new Talrara.Generated.Client.Option<decimal?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                        break;
                    case "to":
                        to = new Talrara.Generated.Client.Option<decimal?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                        break;
                    // Unknown keys are ignored, and their values are then passed over as the loop
                    // reads on.
                    default:
                        break;
                }
            }
        }

        // Absent keys are checked first, then keys present with a null value, in the order kind,
        // from, to, and the first failure throws.
        if (!kind.IsSet)
            throw new System.ArgumentException("Property is required for class SpecBand.", nameof(kind));

        if (!from.IsSet)
            throw new System.ArgumentException("Property is required for class SpecBand.", nameof(from));

        if (!to.IsSet)
            throw new System.ArgumentException("Property is required for class SpecBand.", nameof(to));

        if (kind.IsSet && kind.Value == null)
            throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class SpecBand.");

        if (from.IsSet && from.Value == null)
            throw new System.ArgumentNullException(nameof(from), "Property is not nullable for class SpecBand.");

        if (to.IsSet && to.Value == null)
            throw new System.ArgumentNullException(nameof(to), "Property is not nullable for class SpecBand.");

        // The checks above have passed, so each Value is non-null here.
        return new SpecBand(kind.Value!.Value!, from.Value!.Value!, to.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="SpecBand" />
    /// </summary>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, SpecBand specBand, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        // WriteProperties emits only name-value pairs, so it relies on this call having opened the
        // object.
        WriteProperties(writer, specBand, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="SpecBand" />
    /// </summary>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, SpecBand specBand, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // This throws for a kind with no JSON text; by then Write has already opened the object.
        string? kindRawValue = SpecBand.KindEnumToJsonValue(specBand.Kind);
        writer.WriteString("kind", kindRawValue);
        // WriteNumber writes the decimal in invariant form whatever the current culture.
        writer.WriteNumber("from", specBand.From);
        writer.WriteNumber("to", specBand.To);
    }
}
