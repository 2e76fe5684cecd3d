/*
 * Converts a PreviewWbsRequest to and from a JSON object with the properties "shape", "dimensions"
 * and "layout". Read walks the tokens of one object, fills an Option for each known property and
 * then enforces the rules: shape and dimensions must be present and non-null, and layout may be
 * absent but not null. Write opens the object and hands off to WriteProperties. WriteProperties
 * re-checks the same nullability rules and emits layout only when its Option is set.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

#nullable enable

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type `PreviewWbsRequest`
    /// </summary>
    public class PreviewWbsRequestJsonConverter : JsonConverter<PreviewWbsRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="PreviewWbsRequest"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override PreviewWbsRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token of the value. Any other token ends
            // deserialization with a JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset, which lets the checks after the loop tell an absent
            // property from one that was sent as JSON null.
            Option<ProjectShape?> shape = default;
            Option<Dictionary<string, int>?> dimensions = default;
            Option<LayoutDraft?> layout = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops at the closing token at the starting depth. For example, an
                // object that opens at depth 0 ends at the EndObject token whose CurrentDepth is
                // 0. Closing tokens of nested values sit deeper and do not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start count. In
                // {"extra":{"shape":1}}, the inner "shape" is at depth 2, not 1, so it is not
                // taken as this object's shape.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader to the property value. JsonSerializer.Deserialize then
                    // consumes the whole value and leaves the reader on its last token, so the
                    // next Read lands on the following property.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "shape":
                            shape = new Option<ProjectShape?>(JsonSerializer.Deserialize<ProjectShape?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            
                            break;
                        case "dimensions":
                            dimensions = new Option<Dictionary<string, int>?>(JsonSerializer.Deserialize<Dictionary<string, int>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            
                            break;
                        case "layout":
                            layout = new Option<LayoutDraft?>(JsonSerializer.Deserialize<LayoutDraft?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            
                            break;
                        // Unknown properties are not skipped explicitly. Their nested tokens are
                        // passed over by later loop iterations because they fail the depth test
                        // above.
                        default:
                            break;
                    }
                }
            }

            // Missing required properties raise ArgumentException here rather than JsonException.
            if (!shape.IsSet)
                throw new ArgumentException("Property is required for class PreviewWbsRequest.", nameof(shape));

            if (!dimensions.IsSet)
                throw new ArgumentException("Property is required for class PreviewWbsRequest.", nameof(dimensions));

            if (shape.IsSet && shape.Value == null)
                throw new ArgumentNullException(nameof(shape), "Property is not nullable for class PreviewWbsRequest.");

            if (dimensions.IsSet && dimensions.Value == null)
                throw new ArgumentNullException(nameof(dimensions), "Property is not nullable for class PreviewWbsRequest.");

            // Layout is optional, but when it is present it must not be null.
            if (layout.IsSet && layout.Value == null)
                throw new ArgumentNullException(nameof(layout), "Property is not nullable for class PreviewWbsRequest.");

            // shape.Value!.Value! unwraps the Option and then the nullable enum. Layout is passed
            // as the Option itself, so an absent layout stays unset in the model.
            return new PreviewWbsRequest(shape.Value!.Value!, dimensions.Value!, layout);        }

        /// <summary>
        /// Serializes a <see cref="PreviewWbsRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="previewWbsRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PreviewWbsRequest previewWbsRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, previewWbsRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PreviewWbsRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="previewWbsRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PreviewWbsRequest previewWbsRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any property is written, although Write has already emitted
            // the opening brace.
            if (previewWbsRequest.Dimensions == null)
                throw new ArgumentNullException(nameof(previewWbsRequest.Dimensions), "Property is required for class PreviewWbsRequest.");

            if (previewWbsRequest.LayoutOption.IsSet && previewWbsRequest.Layout == null)
                throw new ArgumentNullException(nameof(previewWbsRequest.Layout), "Property is required for class PreviewWbsRequest.");

            // Shape is written as the string that ProjectShapeValueConverter produces, not as the
            // enum's number.
            var shapeRawValue = ProjectShapeValueConverter.ToJsonValue(previewWbsRequest.Shape);
            writer.WriteString("shape", shapeRawValue);            writer.WritePropertyName("dimensions");
            JsonSerializer.Serialize(writer, previewWbsRequest.Dimensions, jsonSerializerOptions);

            // When the layout Option is unset, the property is left out entirely instead of being
            // written as null.
            if (previewWbsRequest.LayoutOption.IsSet)
            {
                writer.WritePropertyName("layout");
                JsonSerializer.Serialize(writer, previewWbsRequest.Layout, jsonSerializerOptions);
            }
        }
    }
}
