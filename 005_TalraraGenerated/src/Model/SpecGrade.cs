/*
 * Holds a JSON object tagged "kind": "grade" with two decimals, "cylinder" and "cube", and
 * converts it to and from JSON. Read looks at property names one level inside the starting token
 * and fills three Options, with later duplicates winning. It then throws for the first one
 * missing, then the first one null, and otherwise builds through the constructor. Write opens an
 * object and delegates to WriteProperties, which maps the enum back to its text via
 * KindEnumToJsonValue.
 */
namespace Talrara.Generated.Model;
using SystemEnum = System.Enum;

#nullable enable

public class SpecGrade : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// This is the construction path for System.Text.Json. Cylinder and Cube are stored as given,
    /// and no relation between them is checked.
    /// </summary>
    [System.Text.Json.Serialization.JsonConstructor]
    public SpecGrade(KindEnum kind, decimal cylinder, decimal cube)
    {
        Kind = kind;
        Cylinder = cylinder;
        Cube = cube;
    }

    public static KindEnum KindEnumFromString(string value)
    {
        // This exact ordinal match is the only accepted spelling, and any other string throws
        // NotImplementedException.
        if (value.Equals("grade"))
            return KindEnum.Grade;

        throw new System.NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
    }

    public static KindEnum? KindEnumFromStringOrDefault(string value)
    {
        // This is the non-throwing variant that Read relies on to raise JsonException itself.
        if (value.Equals("grade"))
            return KindEnum.Grade;

        return null;
    }

    public static string KindEnumToJsonValue(KindEnum value)
    {
        // Only Grade converts. Any other numeric value of KindEnum, for example 0, throws.
        if (value == KindEnum.Grade)
            return "grade";

        throw new System.NotImplementedException($"Value could not be handled: '{value}'");
    }

    public enum KindEnum
    {
        /// <summary>
        /// Starting at 1 leaves 0 without a name, so default(KindEnum) cannot be written.
        /// </summary>
        Grade = 1,
    }

    [System.Text.Json.Serialization.JsonPropertyName("kind")]
    public KindEnum Kind { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("cylinder")]
    public decimal Cylinder { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("cube")]
    public decimal Cube { get; set; }

    /// <summary>Returns the string presentation of the object</summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("class SpecGrade {\n");
        // Kind prints as the member name, and both decimals follow the current culture, so 37.5
        // may print as 37,5.
        sb.Append("  Kind: ").Append(Kind).Append("\n");
        sb.Append("  Cylinder: ").Append(Cylinder).Append("\n");
        sb.Append("  Cube: ").Append(Cube).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // The iterator ends at once, so this type adds no validation errors.
        yield break;
    }
}
/// <summary>
/// A Json converter for type <see cref="SpecGrade" />
/// </summary>
public class SpecGradeJsonConverter : System.Text.Json.Serialization.JsonConverter<SpecGrade>
{
    /// <summary>
    /// Deserializes json to <see cref="SpecGrade" />
    /// </summary>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override SpecGrade Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // The start token's depth; top-level names of this object are read at currentDepth + 1.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted, and any other token, such as a bare number,
        // throws JsonException.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            throw new System.Text.Json.JsonException();

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<SpecGrade.KindEnum?> kind = default;
        Talrara.Generated.Client.Option<decimal?> cylinder = default;
        Talrara.Generated.Client.Option<decimal?> cube = default;

        while (utf8JsonReader.Read())
        {
            // The closing brace at the start depth ends the scan. Inner braces at greater depth do
            // not.
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // If the input starts with an array, no name is ever exactly one level in, so all
            // three values stay unset and the required checks throw.
            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // This moves the reader to the value that the cases below consume.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A null tag returns null here, so kind is left unset and the
                        // missing-property error is raised.
                        if (kindRawValue == null)
                            continue;
                        SpecGrade.KindEnum? kindRawValueEnum = SpecGrade.KindEnumFromStringOrDefault(kindRawValue);
                        // Any other tag, such as "mark", throws JsonException.
                        if (kindRawValueEnum == null)
                            throw new System.Text.Json.JsonException();
                        kind = new Talrara.Generated.Client.Option<SpecGrade.KindEnum?>(kindRawValueEnum);
                        break;
                    case "cylinder":
                        // For {"cylinder":30,"cube":37} this stores 30. A JSON string instead of a
                        // number makes GetDecimal throw.
                        cylinder = new Talrara.Generated.Client.Option<decimal?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                        break;
                    case "cube":
                        cube = new Talrara.Generated.Client.Option<decimal?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                        break;
                    // Other keys are ignored, and nested content beneath them is skipped by the
                    // depth test.
                    default:
                        break;
                }
            }
        }

        // For input with only "kind" and "cube", this passes and the next check throws
        // ArgumentException naming cylinder.
        if (!kind.IsSet)
            throw new System.ArgumentException("Property is required for class SpecGrade.", nameof(kind));

        if (!cylinder.IsSet)
            throw new System.ArgumentException("Property is required for class SpecGrade.", nameof(cylinder));

        if (!cube.IsSet)
            throw new System.ArgumentException("Property is required for class SpecGrade.", nameof(cube));

        // These checks catch keys that were present with a JSON null value.
        if (kind.IsSet && kind.Value == null)
            throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class SpecGrade.");

        if (cylinder.IsSet && cylinder.Value == null)
            throw new System.ArgumentNullException(nameof(cylinder), "Property is not nullable for class SpecGrade.");

        if (cube.IsSet && cube.Value == null)
            throw new System.ArgumentNullException(nameof(cube), "Property is not nullable for class SpecGrade.");

        // Every Value has been shown to be non-null by this point.
        return new SpecGrade(kind.Value!.Value!, cylinder.Value!.Value!, cube.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="SpecGrade" />
    /// </summary>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, SpecGrade specGrade, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        // WriteProperties writes only the pairs, so it must run between these two calls.
        WriteProperties(writer, specGrade, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes properties of <see cref="SpecGrade" />
    /// </summary>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, SpecGrade specGrade, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // This throws for a Kind with no mapped text, after Write has already opened the object.
        string? kindRawValue = SpecGrade.KindEnumToJsonValue(specGrade.Kind);
        writer.WriteString("kind", kindRawValue);
        // The decimals are written in invariant form, in the order kind, cylinder, cube.
        writer.WriteNumber("cylinder", specGrade.Cylinder);
        writer.WriteNumber("cube", specGrade.Cube);
    }
}
