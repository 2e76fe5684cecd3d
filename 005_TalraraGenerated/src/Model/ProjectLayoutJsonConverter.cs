/*
 * Converts ProjectLayout to and from JSON using the same depth-based token walk as
 * ProjectDraftJsonConverter. Each known property is stored in an Option, so absent and null stay
 * distinguishable. Read requires kind, rejects an explicit null for any of the six properties, and
 * reads the four counts as 32-bit integers. Write always emits kind and emits each of the other
 * five only when its Option is set.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ProjectLayout" />
/// </summary>
public class ProjectLayoutJsonConverter : JsonConverter<ProjectLayout>
{
    /// <summary>
    /// Deserializes json to <see cref="ProjectLayout" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException">Property is required for class ProjectLayout. - kind</exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override ProjectLayout Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. Only the end token at this depth stops the loop, and only
        // property names one level deeper are matched.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Kind is held as Option<LayoutKind?> rather than as the bare enum so the checks after the
        // loop can tell a missing kind from a null one.
        Option<LayoutKind?> kind = default;
        Option<int?> unitTotal = default;
        Option<int?> typeCount = default;
        Option<int?> floorTotal = default;
        Option<int?> typicalCount = default;
        Option<string?> structuralSystem = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        // The value is deserialized through the caller's options, which decide how
                        // the JSON maps to LayoutKind. A JSON null yields null here and is
                        // rejected after the loop.
                        kind = new Option<LayoutKind?>(JsonSerializer.Deserialize<LayoutKind?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "unitTotal":
                        // GetInt32 throws on a null token, hence the explicit test. It also throws
                        // FormatException for numbers that are not whole or do not fit in an int,
                        // so 2.5 or 3000000000 fails here rather than later.
                        unitTotal = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "typeCount":
                        typeCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "floorTotal":
                        floorTotal = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "typicalCount":
                        typicalCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "structuralSystem":
                        structuralSystem = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing kind throws ArgumentException, while "kind":null throws ArgumentNullException
        // on the next check, so the two cases surface as different exception types.
        if (!kind.IsSet)
            throw new ArgumentException("Property is required for class ProjectLayout.", nameof(kind));

        if (kind.IsSet && kind.Value == null)
            throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ProjectLayout.");

        // Each optional field rejects present-but-null, but no range is enforced here. A unitTotal
        // of -1 reads successfully, and only the model's IValidatableObject.Validate reports the
        // negative count.
        if (unitTotal.IsSet && unitTotal.Value == null)
            throw new ArgumentNullException(nameof(unitTotal), "Property is not nullable for class ProjectLayout.");

        if (typeCount.IsSet && typeCount.Value == null)
            throw new ArgumentNullException(nameof(typeCount), "Property is not nullable for class ProjectLayout.");

        if (floorTotal.IsSet && floorTotal.Value == null)
            throw new ArgumentNullException(nameof(floorTotal), "Property is not nullable for class ProjectLayout.");

        if (typicalCount.IsSet && typicalCount.Value == null)
            throw new ArgumentNullException(nameof(typicalCount), "Property is not nullable for class ProjectLayout.");

        if (structuralSystem.IsSet && structuralSystem.Value == null)
            throw new ArgumentNullException(nameof(structuralSystem), "Property is not nullable for class ProjectLayout.");

        // kind.Value!.Value unwraps the Option and then the nullable enum, after the two checks
        // above have ruled out a missing or null kind. The other Options are passed through
        // unchanged.
        return new ProjectLayout(kind.Value!.Value!, unitTotal, typeCount, floorTotal, typicalCount, structuralSystem);
    }

    /// <summary>
    /// Serializes a <see cref="ProjectLayout" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectLayout"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        ProjectLayout projectLayout,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, projectLayout, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="ProjectLayout" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectLayout"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(
        Utf8JsonWriter writer,
        ProjectLayout projectLayout,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // StructuralSystem is the one property given a set-but-null check here, and the check runs
        // before any property is emitted.
        if (projectLayout.StructuralSystemOption.IsSet && projectLayout.StructuralSystem == null)
            throw new ArgumentNullException(nameof(projectLayout.StructuralSystem), "Property is required for class ProjectLayout.");

        // Kind is written unconditionally because the model holds it as a non-nullable enum, and
        // LayoutKindValueConverter produces its string form.
        var kindRawValue = LayoutKindValueConverter.ToJsonValue(projectLayout.Kind);
        writer.WriteString("kind", kindRawValue);

        // Each count is written as a JSON number only when its Option is set, so an unset count is
        // omitted rather than written as null.
        if (projectLayout.UnitTotalOption.IsSet)
            writer.WriteNumber("unitTotal", projectLayout.UnitTotalOption.Value!.Value);

        if (projectLayout.TypeCountOption.IsSet)
            writer.WriteNumber("typeCount", projectLayout.TypeCountOption.Value!.Value);

        if (projectLayout.FloorTotalOption.IsSet)
            writer.WriteNumber("floorTotal", projectLayout.FloorTotalOption.Value!.Value);

        if (projectLayout.TypicalCountOption.IsSet)
            writer.WriteNumber("typicalCount", projectLayout.TypicalCountOption.Value!.Value);

        if (projectLayout.StructuralSystemOption.IsSet)
            writer.WriteString("structuralSystem", projectLayout.StructuralSystem!);
    }
}
