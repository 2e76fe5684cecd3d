/*
 * Converts SheetStage to and from a JSON object in which step and by are required and at is
 * optional. Read gathers the members found directly under the starting token into Options and
 * rejects a missing step or by and any null member. It passes the at Option itself to the
 * constructor, so an absent at stays unset. WriteProperties mirrors this: step goes through
 * SheetStageStepValueConverter, and at is written only when AtOption is set, so a value read
 * without at is written back without it. Write only adds the enclosing braces.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="SheetStage" />
    /// </summary>
    public class SheetStageJsonConverter : JsonConverter<SheetStage>
    {
        /// <summary>
        /// The format to use to serialize AtJsonPropertyName. Defaults to "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK".
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="SheetStage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SheetStage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The loop stops at the end token at this same depth, and only names exactly one level
            // deeper are read as members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startTokenType = utf8JsonReader.TokenType;

            Option<SheetStageStep?> step = default;
            Option<string?> by = default;
            Option<DateTimeOffset?> at = default;

            while (utf8JsonReader.Read())
            {
                if (startTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Array input is let through, but names inside its elements are two levels deep,
                // so step stays unset and the required check throws.
                if (startTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances onto the value. Nested objects or arrays under unknown names are
                    // stepped over token by token by the loop.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "step":
                            // A JSON null becomes a set Option holding null, which the non-null
                            // check below catches.
                            step = new Option<SheetStageStep?>(JsonSerializer.Deserialize<SheetStageStep?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "by":
                            by = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // at has no presence check, so leaving it out is allowed, but an explicit null for it
            // still throws below.
            if (!step.IsSet)
                throw new ArgumentException("Property is required for class SheetStage.", nameof(step));

            if (!by.IsSet)
                throw new ArgumentException("Property is required for class SheetStage.", nameof(by));

            if (step.IsSet && step.Value == null)
                throw new ArgumentNullException(nameof(step), "Property is not nullable for class SheetStage.");

            if (by.IsSet && by.Value == null)
                throw new ArgumentNullException(nameof(by), "Property is not nullable for class SheetStage.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class SheetStage.");

            // Passing at rather than its value keeps the set or unset state that WriteProperties
            // later tests through AtOption.
            return new SheetStage(step.Value!.Value, by.Value!, at);
        }

        /// <summary>
        /// Serializes a <see cref="SheetStage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetStage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SheetStage sheetStage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, sheetStage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SheetStage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetStage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SheetStage sheetStage, JsonSerializerOptions jsonSerializerOptions)
        {
            // By is the only stored member that can be null, because Step is an enum value.
            if (sheetStage.By == null)
                throw new ArgumentNullException(nameof(sheetStage.By), "Property is required for class SheetStage.");

            // Writes the lowercase name, so Checked becomes "checked". A numeric value outside the
            // four named members throws NotImplementedException.
            writer.WriteString("step", SheetStageStepValueConverter.ToJsonValue(sheetStage.Step));
            writer.WriteString("by", sheetStage.By);
            // Skipping an unset AtOption means a stage built without at round-trips without the
            // key.
            if (sheetStage.AtOption.IsSet)
                writer.WriteString("at", sheetStage.AtOption.Value!.Value.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
