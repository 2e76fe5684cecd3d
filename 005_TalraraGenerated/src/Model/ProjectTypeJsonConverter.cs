/*
 * Converts ProjectType to and from JSON by hand. Read collects the five known properties of one
 * object into Client.Option values. It then requires every one of them to be present and non-null
 * before calling the ProjectType constructor with the unwrapped values. Write always emits all
 * five keys: the three strings after a null check, and the two enums as strings produced by their
 * value converters. Nothing is optional in either direction, so a missing or null value fails
 * rather than being carried through.
 */
using System;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A custom JsonConverter for <see cref="ProjectType"/>
    /// </summary>
    public class ProjectTypeJsonConverter : JsonConverter<ProjectType>
    {
        /// <summary>
        /// Deserializes json to <see cref="ProjectType"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override ProjectType Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Anchors the loop: it stops at the closing token at this depth, and only names one
            // level deeper are matched, so property names inside nested values are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must start on the opening token; a scalar or null here throws JsonException
            // before anything is collected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All five start as default options and are replaced only when their name is met; a
            // repeated name overwrites, so the last occurrence wins.
            Client.Option<string?> key = new Client.Option<string?>();
            Client.Option<string?> label = new Client.Option<string?>();
            Client.Option<string?> hint = new Client.Option<string?>();
            Client.Option<ProjectShape?> fallbackShape = new Client.Option<ProjectShape?>();
            Client.Option<LayoutKind?> layoutKind = new Client.Option<LayoutKind?>();

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value token for the case below to read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "key":
                            // A JSON null gives a set option with a null value, which is rejected
                            // after the loop. A non-string token makes GetString throw
                            // InvalidOperationException.
                            key = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "label":
                            label = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "hint":
                            hint = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "fallbackShape":
                            // Enums are read through the serializer options, so the accepted text
                            // depends on the converters registered there; a JSON null yields a set
                            // option holding null.
                            fallbackShape = new Client.Option<ProjectShape?>(JsonSerializer.Deserialize<ProjectShape?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "layoutKind":
                            layoutKind = new Client.Option<LayoutKind?>(JsonSerializer.Deserialize<LayoutKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored, and their value tokens are consumed by the
                        // following loop passes.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all five before any null check. An object that lacks key and
            // also holds a null label therefore reports the missing key with ArgumentException.
            // For example, {"key":"a"} fails on label.
            if (!key.IsSet)
                throw new ArgumentException("Property is required for class ProjectType.", nameof(key));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class ProjectType.", nameof(label));

            if (!hint.IsSet)
                throw new ArgumentException("Property is required for class ProjectType.", nameof(hint));

            if (!fallbackShape.IsSet)
                throw new ArgumentException("Property is required for class ProjectType.", nameof(fallbackShape));

            if (!layoutKind.IsSet)
                throw new ArgumentException("Property is required for class ProjectType.", nameof(layoutKind));

            // A present but null value fails with ArgumentNullException. After these checks every
            // Value is non-null, which is what the unwrapping in the return relies on.
            if (key.IsSet && key.Value == null)
                throw new ArgumentNullException(nameof(key), "Property is not nullable for class ProjectType.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class ProjectType.");

            if (hint.IsSet && hint.Value == null)
                throw new ArgumentNullException(nameof(hint), "Property is not nullable for class ProjectType.");

            if (fallbackShape.IsSet && fallbackShape.Value == null)
                throw new ArgumentNullException(nameof(fallbackShape), "Property is not nullable for class ProjectType.");

            if (layoutKind.IsSet && layoutKind.Value == null)
                throw new ArgumentNullException(nameof(layoutKind), "Property is not nullable for class ProjectType.");

            // The enum options hold nullable values, so .Value!.Value unwraps both the option and
            // the Nullable; the checks above guarantee that each is set and non-null.
            return new ProjectType(key.Value, label.Value, hint.Value, fallbackShape.Value!.Value, layoutKind.Value!.Value);
        }

        /// <summary>
        /// Serializes a <see cref="ProjectType"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectType"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ProjectType projectType, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, projectType, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProjectType"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectType"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ProjectType projectType, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the strings can be null here, since the enum properties are value types. The
            // checks run before any key is written, so a failure leaves none of these properties
            // in the writer.
            if (projectType.Key == null)
                throw new ArgumentNullException(nameof(projectType.Key), "Property is required for class ProjectType.");

            if (projectType.Label == null)
                throw new ArgumentNullException(nameof(projectType.Label), "Property is required for class ProjectType.");

            if (projectType.Hint == null)
                throw new ArgumentNullException(nameof(projectType.Hint), "Property is required for class ProjectType.");

            writer.WriteString("key", projectType.Key);

            writer.WriteString("label", projectType.Label);

            writer.WriteString("hint", projectType.Hint);

            // Both enums are always written as JSON strings produced by their value converters. No
            // property is skipped, so every key appears in every output.
            string fallbackShapeRawValue = ProjectShapeValueConverter.ToJsonValue(projectType.FallbackShape);
            writer.WriteString("fallbackShape", fallbackShapeRawValue);

            string layoutKindRawValue = LayoutKindValueConverter.ToJsonValue(projectType.LayoutKind);
            writer.WriteString("layoutKind", layoutKindRawValue);
        }
    }
}
