/*
 * Converts a WorkCount to and from JSON. Read collects the top-level kind and count properties
 * into Option locals, requires both to be present and non-null, and builds the model from them.
 * Write opens an object and calls WriteProperties, which always writes both keys.
 */
using System;
using System.Text;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WorkCount" />
    /// </summary>
    public class WorkCountJsonConverter : JsonConverter<WorkCount>
    {

        /// <summary>
        /// Returns a WorkCount from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WorkCount Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop find its own closing token and take only top-level
            // property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array start is accepted. An array yields no top-level names, so
            // it fails the required check for kind.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WorkKind?> kind = default;
            Option<int?> count = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names nested deeper than one level, for example inside the value of an unknown key,
            // do not match this test.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token that the case below reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "kind":
                        // Uses whichever converter the options supply for WorkKind.
                        kind = new Option<WorkKind?>(JsonSerializer.Deserialize<WorkKind?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "count":
                        // A null token is kept as a set Option holding null and rejected below. A
                        // value such as 2.5 or 3000000000 makes GetInt32 throw.
                        count = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    default:
                        break;
                }
            }
        }

            // Both keys must appear, so an empty object fails here on kind.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class WorkCount.", nameof(kind));

            if (count.IsSet == false)
                throw new ArgumentException("Property is required for class WorkCount.", nameof(count));

            // A key that appeared with a JSON null is rejected here.
            if (kind.IsSet && kind.Value.IsNull())
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WorkCount.");

            if (count.IsSet && count.Value.IsNull())
                throw new ArgumentNullException(nameof(count), "Property is not nullable for class WorkCount.");

            // No range check happens here, so a count of -3 is accepted. The minimum of 0 is
            // checked only in WorkCount's Validate.
            return new WorkCount(kind.Value.Value, count.Value.Value);
        }

        /// <summary>
        /// Serializes a WorkCount
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="workCount"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WorkCount workCount, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here, and the members in WriteProperties.
            writer.WriteStartObject();

            WriteProperties(writer, workCount, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WorkCount
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="workCount"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WorkCount workCount, JsonSerializerOptions jsonSerializerOptions)
        {

            // Kind passes through WorkKindValueConverter to become a JSON string. Both members are
            // value types, so no null checks come first.
            string? kindRawValue = WorkKindValueConverter.ToJsonValue(workCount.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WriteNumber("count", workCount.Count);
        }
    }
}
