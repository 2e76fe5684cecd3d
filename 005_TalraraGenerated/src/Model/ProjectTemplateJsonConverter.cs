/*
 * Reads and writes a ProjectTemplate as a JSON object. Read collects the five properties into
 * Option locals, rejects any given as null, and then requires all five to be present before
 * building the model through its constructor. Write opens the object and hands off to
 * WriteProperties. That method checks the three reference properties and writes all five in a
 * fixed order, with shape as a converter string and dimensions as a nested array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts to and from the JSON value
    /// </summary>
    public class ProjectTemplateJsonConverter : JsonConverter<ProjectTemplate>
    {
        /// <summary>
        /// Returns the ProjectTemplate from Json
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ProjectTemplate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's keys sit one level deeper, and the loop
            // below ends when the matching closing token returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ProjectShape?> shape = default;
            Option<string> label = default;
            Option<string> hint = default;
            Option<List<TemplateDimension>> dimensions = default;
            Option<int?> nodeCount = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside dimension objects or inside unknown nested values sit deeper than
                // this and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value so each case reads it directly. After a serializer call
                    // the reader rests on the value's last token, so the next loop Read moves past
                    // it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "shape":
                            shape = new Option<ProjectShape?>(JsonSerializer.Deserialize<ProjectShape?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "label":
                            label = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "hint":
                            hint = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "dimensions":
                            // The whole array is consumed by the serializer, each element through
                            // whatever converter the options register for TemplateDimension. A
                            // JSON null yields a set Option holding null.
                            dimensions = new Option<List<TemplateDimension>>(JsonSerializer.Deserialize<List<TemplateDimension>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "nodeCount":
                            // A null token is kept as a set Option holding null, and a non-integer
                            // such as 2.5 makes GetInt32 throw.
                            nodeCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Null checks run before presence checks here. A key given as null raises
            // ArgumentNullException, while an absent key raises ArgumentException.
            if (shape.IsSet)
                if (shape.Value == null)
                    throw new ArgumentNullException(nameof(shape), "Property is not nullable for class ProjectTemplate.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class ProjectTemplate.");

            if (hint.IsSet && hint.Value == null)
                throw new ArgumentNullException(nameof(hint), "Property is not nullable for class ProjectTemplate.");

            if (dimensions.IsSet && dimensions.Value == null)
                throw new ArgumentNullException(nameof(dimensions), "Property is not nullable for class ProjectTemplate.");

            if (nodeCount.IsSet)
                if (nodeCount.Value == null)
                    throw new ArgumentNullException(nameof(nodeCount), "Property is not nullable for class ProjectTemplate.");

            // All five properties are required, and a missing key raises ArgumentException naming
            // the local.
            if (!shape.IsSet)
                throw new ArgumentException("Property is required for class ProjectTemplate.", nameof(shape));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class ProjectTemplate.", nameof(label));

            if (!hint.IsSet)
                throw new ArgumentException("Property is required for class ProjectTemplate.", nameof(hint));

            if (!dimensions.IsSet)
                throw new ArgumentException("Property is required for class ProjectTemplate.", nameof(dimensions));

            if (!nodeCount.IsSet)
                throw new ArgumentException("Property is required for class ProjectTemplate.", nameof(nodeCount));

            // By this point every Option is set and holds a non-null value, so none of these
            // unwraps can throw.
            return new ProjectTemplate(shape.Value!.Value!, label.Value!, hint.Value!, dimensions.Value!, nodeCount.Value!.Value!);
        }

        /// <summary>
        /// Serializes a ProjectTemplate
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectTemplate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ProjectTemplate projectTemplate, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, projectTemplate, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ProjectTemplate
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectTemplate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ProjectTemplate projectTemplate, JsonSerializerOptions jsonSerializerOptions)
        {
            // The three reference properties must be non-null before anything is written. Shape
            // and NodeCount are written from plain values without a check.
            if (projectTemplate.Label == null)
                throw new ArgumentNullException(nameof(projectTemplate.Label), "Property is required for class ProjectTemplate.");

            if (projectTemplate.Hint == null)
                throw new ArgumentNullException(nameof(projectTemplate.Hint), "Property is required for class ProjectTemplate.");

            if (projectTemplate.Dimensions == null)
                throw new ArgumentNullException(nameof(projectTemplate.Dimensions), "Property is required for class ProjectTemplate.");

            // Shape is written as the string its value converter produces.
            var shapeRawValue = ProjectShapeValueConverter.ToJsonValue(projectTemplate.Shape);
            writer.WriteString("shape", shapeRawValue);

            writer.WriteString("label", projectTemplate.Label);

            writer.WriteString("hint", projectTemplate.Hint);

            // Written by the serializer with the caller's options as a JSON array; an empty list
            // writes [].
            writer.WritePropertyName("dimensions");
            JsonSerializer.Serialize(writer, projectTemplate.Dimensions, jsonSerializerOptions);

            // Written as a JSON number, matching the GetInt32 read in Read.
            writer.WriteNumber("nodeCount", projectTemplate.NodeCount);
        }
    }
}
