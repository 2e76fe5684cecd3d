/*
 * Converts ProjectDraft to and from JSON and keeps track of which properties were present at all.
 * Read walks the tokens of one object and matches only its direct property names. It stores each
 * known value in an Option local, so an absent property stays unset while an explicit null becomes
 * set with a null value. Each of the nine properties is then rejected if it was set to null. Write
 * opens and closes the object around WriteProperties, which emits only the properties whose Option
 * is set.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ProjectDraft" />
/// </summary>
public class ProjectDraftJsonConverter : JsonConverter<ProjectDraft>
{
    /// <summary>
    /// Deserializes json to <see cref="ProjectDraft" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override ProjectDraft Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token, captured before the loop. The matching end token sits at
        // this same depth, while end tokens of nested values sit deeper and do not stop the loop.
        // Example: with a top-level object at depth 0, its EndObject is at depth 0, but the
        // EndObject of an object under an unrecognised property is at depth 1.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted, and any other token here throws
        // JsonException. For an array the loop stops at its matching EndArray, and no property
        // name can sit directly one level below an array, so the result has no property set.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> name = default;
        Option<string?> contractNo = default;
        Option<ProjectShape?> shape = default;
        Option<Dictionary<string, int>?> dimensions = default;
        Option<string?> contractValue = default;
        Option<LayoutDraft?> layout = default;
        Option<ProjectTermsDraft?> terms = default;
        Option<bool?> seedTemplate = default;
        Option<CostPlusConversion?> costPlus = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Matches only property names one level below the starting token. Names inside the
            // value of an unrecognised property are deeper, so they are passed over as the loop
            // walks through them.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves the reader from the property name onto its value token, which each case
                // reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "name":
                        // GetString returns null for a JSON null, and the null-forgiving operator
                        // only quiets the compiler. A null name is therefore stored as
                        // set-with-null and rejected after the loop, while a non-string token
                        // makes GetString throw.
                        name = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "contractNo":
                        contractNo = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "shape":
                        // JsonSerializer.Deserialize consumes the whole value through the shared
                        // reader and leaves it on the value's last token, so the loop's next Read
                        // resumes after it. The caller's options decide how the value is mapped.
                        shape = new Option<ProjectShape?>(JsonSerializer.Deserialize<ProjectShape?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "dimensions":
                        dimensions = new Option<Dictionary<string, int>?>(JsonSerializer.Deserialize<Dictionary<string, int>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "contractValue":
                        contractValue = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "layout":
                        layout = new Option<LayoutDraft?>(JsonSerializer.Deserialize<LayoutDraft?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "terms":
                        terms = new Option<ProjectTermsDraft?>(JsonSerializer.Deserialize<ProjectTermsDraft?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "seedTemplate":
                        // The explicit Null test is needed because GetBoolean throws on a null
                        // token. The null is kept so the check after the loop can reject it with
                        // the property's name.
                        seedTemplate = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "costPlus":
                        costPlus = new Option<CostPlusConversion?>(JsonSerializer.Deserialize<CostPlusConversion?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Unrecognised properties are ignored without error, and the loop itself
                    // consumes their value tokens.
                    default:
                        break;
                }
            }
        }

        // Absent and null are treated differently: {} leaves name unset and is accepted, while
        // {"name":null} arrives here as set with a null value and throws. The same rule is applied
        // to each property in turn, and the first null found decides the exception.
        if (name.IsSet && name.Value == null)
            throw new ArgumentNullException(nameof(name), "Property is not nullable for class ProjectDraft.");

        if (contractNo.IsSet && contractNo.Value == null)
            throw new ArgumentNullException(nameof(contractNo), "Property is not nullable for class ProjectDraft.");

        if (shape.IsSet && shape.Value == null)
            throw new ArgumentNullException(nameof(shape), "Property is not nullable for class ProjectDraft.");

        if (dimensions.IsSet && dimensions.Value == null)
            throw new ArgumentNullException(nameof(dimensions), "Property is not nullable for class ProjectDraft.");

        if (contractValue.IsSet && contractValue.Value == null)
            throw new ArgumentNullException(nameof(contractValue), "Property is not nullable for class ProjectDraft.");

        if (layout.IsSet && layout.Value == null)
            throw new ArgumentNullException(nameof(layout), "Property is not nullable for class ProjectDraft.");

        if (terms.IsSet && terms.Value == null)
            throw new ArgumentNullException(nameof(terms), "Property is not nullable for class ProjectDraft.");

        if (seedTemplate.IsSet && seedTemplate.Value == null)
            throw new ArgumentNullException(nameof(seedTemplate), "Property is not nullable for class ProjectDraft.");

        if (costPlus.IsSet && costPlus.Value == null)
            throw new ArgumentNullException(nameof(costPlus), "Property is not nullable for class ProjectDraft.");

        // The Option values are passed unchanged, so the model keeps each property's set or unset
        // state for WriteProperties to use.
        return new ProjectDraft(name, contractNo, shape, dimensions, contractValue, layout, terms, seedTemplate, costPlus);
    }

    /// <summary>
    /// Serializes a <see cref="ProjectDraft" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        ProjectDraft projectDraft,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Write adds only the braces, and the public WriteProperties writes no braces of its own.
        writer.WriteStartObject();

        WriteProperties(writer, projectDraft, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="ProjectDraft" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="projectDraft"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(
        Utf8JsonWriter writer,
        ProjectDraft projectDraft,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // These set-but-null checks all run before WriteProperties writes any property.
        if (projectDraft.NameOption.IsSet && projectDraft.Name == null)
            throw new ArgumentNullException(nameof(projectDraft.Name), "Property is required for class ProjectDraft.");

        if (projectDraft.ContractNoOption.IsSet && projectDraft.ContractNo == null)
            throw new ArgumentNullException(nameof(projectDraft.ContractNo), "Property is required for class ProjectDraft.");

        if (projectDraft.DimensionsOption.IsSet && projectDraft.Dimensions == null)
            throw new ArgumentNullException(nameof(projectDraft.Dimensions), "Property is required for class ProjectDraft.");

        if (projectDraft.ContractValueOption.IsSet && projectDraft.ContractValue == null)
            throw new ArgumentNullException(nameof(projectDraft.ContractValue), "Property is required for class ProjectDraft.");

        if (projectDraft.LayoutOption.IsSet && projectDraft.Layout == null)
            throw new ArgumentNullException(nameof(projectDraft.Layout), "Property is required for class ProjectDraft.");

        if (projectDraft.TermsOption.IsSet && projectDraft.Terms == null)
            throw new ArgumentNullException(nameof(projectDraft.Terms), "Property is required for class ProjectDraft.");

        if (projectDraft.CostPlusOption.IsSet && projectDraft.CostPlus == null)
            throw new ArgumentNullException(nameof(projectDraft.CostPlus), "Property is required for class ProjectDraft.");

        // A property is written only when its Option is set, so unset properties are left out
        // rather than written as JSON null.
        if (projectDraft.NameOption.IsSet)
            writer.WriteString("name", projectDraft.Name!);

        if (projectDraft.ContractNoOption.IsSet)
            writer.WriteString("contractNo", projectDraft.ContractNo!);

        if (projectDraft.ShapeOption.IsSet)
        {
            // The enum is turned into its JSON string by ProjectShapeValueConverter and written as
            // a string property instead of going through the serializer options.
            var shapeRawValue100 = ProjectShapeValueConverter.ToJsonValue(projectDraft.Shape!.Value)!;
            writer.WriteString("shape", shapeRawValue100);
        }

        if (projectDraft.DimensionsOption.IsSet)
        {
            writer.WritePropertyName("dimensions");
            // Nested values are serialized with the caller's options, so converters registered
            // there shape the nested JSON.
            JsonSerializer.Serialize(writer, projectDraft.Dimensions, jsonSerializerOptions);
        }
        if (projectDraft.ContractValueOption.IsSet)
            writer.WriteString("contractValue", projectDraft.ContractValue!);

        if (projectDraft.LayoutOption.IsSet)
        {
            writer.WritePropertyName("layout");
            JsonSerializer.Serialize(writer, projectDraft.Layout, jsonSerializerOptions);
        }
        if (projectDraft.TermsOption.IsSet)
        {
            writer.WritePropertyName("terms");
            JsonSerializer.Serialize(writer, projectDraft.Terms, jsonSerializerOptions);
        }
        // SeedTemplate is taken from the Option's nullable bool and written as a JSON true or
        // false.
        if (projectDraft.SeedTemplateOption.IsSet)
            writer.WriteBoolean("seedTemplate", projectDraft.SeedTemplateOption.Value!.Value);

        if (projectDraft.CostPlusOption.IsSet)
        {
            writer.WritePropertyName("costPlus");
            JsonSerializer.Serialize(writer, projectDraft.CostPlus, jsonSerializerOptions);
        }
    }
}
