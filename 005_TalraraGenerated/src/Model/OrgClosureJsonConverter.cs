/*
 * Converts OrgClosure to and from JSON using System.Text.Json. Read walks the tokens one level
 * below its starting token, stores each known property in an Option wrapper that records whether
 * the property appeared, and skips unknown properties. It then requires five properties to be
 * present and non-null before calling the OrgClosure constructor. Write emits an object with those
 * five properties unconditionally, and with the three optional ones only when their Option is set.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="OrgClosure" />
    /// </summary>
    public class OrgClosureJsonConverter : JsonConverter<OrgClosure>
    {
        /// <summary>
        /// Deserializes json to <see cref="OrgClosure" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override OrgClosure Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token lets the loop stop at its own matching end token and
            // read only the properties directly inside it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the opening token; a null or scalar token throws
            // JsonException. An array start is accepted, but its elements' property names are two
            // levels down, so nothing is collected and the required-property checks below throw.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts as default, which is unset; IsSet separates a property missing
            // from the JSON from one present with a null value.
            Option<Guid?> id = default;
            Option<OrgClosureStatusValue?> status = default;
            Option<DateTimeOffset?> requestedAt = default;
            Option<DateTimeOffset?> scheduledAt = default;
            Option<string?> reason = default;
            Option<DateTimeOffset?> decidedAt = default;
            Option<DateTimeOffset?> doneAt = default;
            Option<Guid?> exportJobId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are handled. For example, with the
                // start at depth 0, top-level names are at depth 1. Names inside a nested value
                // are consumed by Deserialize or Skip and never reach this test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, so that Deserialize or Skip
                    // begins on the value.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // Matching is case-sensitive. Deserialize consumes the whole value and
                        // leaves the reader on its last token, so the next Read lands on the
                        // following property. If a key appears twice, the later value overwrites
                        // the earlier one.
                        case "id":
                            id = new Option<Guid?>(JsonSerializer.Deserialize<Guid?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            status = new Option<OrgClosureStatusValue?>(JsonSerializer.Deserialize<OrgClosureStatusValue?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requestedAt":
                            requestedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "scheduledAt":
                            scheduledAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "reason":
                            reason = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "decidedAt":
                            decidedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "doneAt":
                            doneAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "exportJobId":
                            exportJobId = new Option<Guid?>(JsonSerializer.Deserialize<Guid?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Skip consumes an unknown value, including any nested object or array, so
                        // its inner tokens are not mistaken for properties of this object.
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Each required property has two checks in turn. A missing property raises
            // ArgumentException, and one present as JSON null raises ArgumentNullException.
            // Neither is a JsonException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class OrgClosure.", nameof(id));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class OrgClosure.");

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class OrgClosure.", nameof(status));

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class OrgClosure.");

            if (!requestedAt.IsSet)
                throw new ArgumentException("Property is required for class OrgClosure.", nameof(requestedAt));

            if (requestedAt.IsSet && requestedAt.Value == null)
                throw new ArgumentNullException(nameof(requestedAt), "Property is not nullable for class OrgClosure.");

            if (!scheduledAt.IsSet)
                throw new ArgumentException("Property is required for class OrgClosure.", nameof(scheduledAt));

            if (scheduledAt.IsSet && scheduledAt.Value == null)
                throw new ArgumentNullException(nameof(scheduledAt), "Property is not nullable for class OrgClosure.");

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class OrgClosure.", nameof(reason));

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class OrgClosure.");

            // The checks above guarantee that the five required values are non-null before they
            // are unwrapped. An optional value is passed as a set Option only if it appeared. For
            // example, "doneAt": null gives a set Option holding null, while omitting doneAt
            // passes an unset default.
            OrgClosure result = new OrgClosure(id.Value!.Value, status.Value!.Value, requestedAt.Value!.Value, scheduledAt.Value!.Value, reason.Value!, decidedAt.IsSet ? new Option<DateTimeOffset?>(decidedAt.Value!) : default, doneAt.IsSet ? new Option<DateTimeOffset?>(doneAt.Value!) : default, exportJobId.IsSet ? new Option<Guid?>(exportJobId.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="OrgClosure" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgClosure"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OrgClosure orgClosure, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties is kept separate from the surrounding braces so that the property
            // list can be written into an object opened by other code.
            writer.WriteStartObject();

            WriteProperties(writer, orgClosure, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OrgClosure" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgClosure"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OrgClosure orgClosure, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names are fixed literals, so any naming policy in the options does not
            // change them. The values are still serialized with the options, so registered
            // converters apply, for example to Status.
            writer.WritePropertyName("id");
            JsonSerializer.Serialize(writer, orgClosure.Id, jsonSerializerOptions);
            writer.WritePropertyName("status");
            JsonSerializer.Serialize(writer, orgClosure.Status, jsonSerializerOptions);
            writer.WritePropertyName("requestedAt");
            JsonSerializer.Serialize(writer, orgClosure.RequestedAt, jsonSerializerOptions);
            writer.WritePropertyName("scheduledAt");
            JsonSerializer.Serialize(writer, orgClosure.ScheduledAt, jsonSerializerOptions);
            writer.WritePropertyName("reason");
            JsonSerializer.Serialize(writer, orgClosure.Reason, jsonSerializerOptions);
            // Each optional property is written only when its Option is set. An unset Option
            // produces no property at all, rather than a null.
            if (orgClosure.DecidedAtOption.IsSet)
            {
                writer.WritePropertyName("decidedAt");
                JsonSerializer.Serialize(writer, orgClosure.DecidedAt, jsonSerializerOptions);
            }
            if (orgClosure.DoneAtOption.IsSet)
            {
                writer.WritePropertyName("doneAt");
                JsonSerializer.Serialize(writer, orgClosure.DoneAt, jsonSerializerOptions);
            }
            if (orgClosure.ExportJobIdOption.IsSet)
            {
                writer.WritePropertyName("exportJobId");
                JsonSerializer.Serialize(writer, orgClosure.ExportJobId, jsonSerializerOptions);
            }
        }
    }
}
