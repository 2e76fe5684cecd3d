/*
 * Converts StudioTicketMessage to and from JSON. Read collects seven known top-level properties
 * into Option holders and skips unknown ones. It then checks presence and nullability before
 * calling the seven-argument constructor. staffId is the only property allowed to be JSON null,
 * and every property must be present. Write emits the object wrapper and leaves the property list
 * to WriteProperties, which can also be called alone to add these properties to an object the
 * caller has already opened.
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
    /// A Json converter for type <see cref="StudioTicketMessage" />
    /// </summary>
    public class StudioTicketMessageJsonConverter : JsonConverter<StudioTicketMessage>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioTicketMessage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioTicketMessage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so the loop can tell this value's own closing token from those of objects
            // or arrays nested at deeper levels.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted. A bare string, number or null throws
            // JsonException before anything is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // An unset holder marks a property never seen. A holder set from a JSON null is set
            // but has no value, and the checks below treat these two cases apart.
            Option<Guid?> id = default;
            Option<string?> direction = default;
            Option<string?> body = default;
            Option<bool?> mailed = default;
            Option<DateTimeOffset?> at = default;
            Option<Guid?> staffId = default;
            Option<string?> staffName = default;

            while (utf8JsonReader.Read())
            {
                // Breaking here leaves the reader on the closing EndObject, which is where a
                // converter's Read must finish for the serializer to continue with the next token.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // With an array start no property name appears one level down, so nothing is
                // captured and the id check throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names belonging to nested values are one level deeper still and fail this depth
                // test. For an object at depth 0, only names at depth 1 are taken.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the name onto its value, the position Deserialize and Skip
                    // require.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive, so "Body" falls to the default branch.
                    // A repeated name keeps its last value.
                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // A string that is not a GUID, or a value of the wrong JSON type,
                            // makes JsonSerializer throw JsonException here, before any required
                            // check runs.
                            id = new Option<Guid?>(JsonSerializer.Deserialize<Guid?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "direction":
                            direction = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "body":
                            body = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "mailed":
                            mailed = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "staffId":
                            staffId = new Option<Guid?>(JsonSerializer.Deserialize<Guid?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "staffName":
                            staffName = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip consumes the whole value, nested content included, so the inner
                            // names of an unknown object-valued property never reach this loop.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Checks run in field order and the first failure throws. A payload lacking both body
            // and at reports only body.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class StudioTicketMessage.", nameof(id));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioTicketMessage.");

            if (!direction.IsSet)
                throw new ArgumentException("Property is required for class StudioTicketMessage.", nameof(direction));

            if (direction.IsSet && direction.Value == null)
                throw new ArgumentNullException(nameof(direction), "Property is not nullable for class StudioTicketMessage.");

            if (!body.IsSet)
                throw new ArgumentException("Property is required for class StudioTicketMessage.", nameof(body));

            if (body.IsSet && body.Value == null)
                throw new ArgumentNullException(nameof(body), "Property is not nullable for class StudioTicketMessage.");

            if (!mailed.IsSet)
                throw new ArgumentException("Property is required for class StudioTicketMessage.", nameof(mailed));

            if (mailed.IsSet && mailed.Value == null)
                throw new ArgumentNullException(nameof(mailed), "Property is not nullable for class StudioTicketMessage.");

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class StudioTicketMessage.", nameof(at));

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class StudioTicketMessage.");

            // staffId is checked only for presence. {"staffId":null} passes and reaches the
            // constructor as a null Guid?, while omitting the key still throws.
            if (!staffId.IsSet)
                throw new ArgumentException("Property is required for class StudioTicketMessage.", nameof(staffId));

            if (!staffName.IsSet)
                throw new ArgumentException("Property is required for class StudioTicketMessage.", nameof(staffName));

            if (staffName.IsSet && staffName.Value == null)
                throw new ArgumentNullException(nameof(staffName), "Property is not nullable for class StudioTicketMessage.");

            // Every other value-type holder is unwrapped with .Value. staffId is passed as it
            // stands, so it stays a nullable Guid.
            StudioTicketMessage result = new StudioTicketMessage(id.Value!.Value, direction.Value!, body.Value!, mailed.Value!.Value, at.Value!.Value, staffId.Value!, staffName.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StudioTicketMessage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioTicketMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioTicketMessage studioTicketMessage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioTicketMessage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioTicketMessage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioTicketMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioTicketMessage studioTicketMessage, JsonSerializerOptions jsonSerializerOptions)
        {
            // Names are fixed literals and are not renamed by the options' naming policy. Values
            // are formatted through the given options.
            writer.WritePropertyName("id");
            JsonSerializer.Serialize(writer, studioTicketMessage.Id, jsonSerializerOptions);
            writer.WritePropertyName("direction");
            JsonSerializer.Serialize(writer, studioTicketMessage.Direction, jsonSerializerOptions);
            writer.WritePropertyName("body");
            JsonSerializer.Serialize(writer, studioTicketMessage.Body, jsonSerializerOptions);
            writer.WritePropertyName("mailed");
            JsonSerializer.Serialize(writer, studioTicketMessage.Mailed, jsonSerializerOptions);
            writer.WritePropertyName("at");
            JsonSerializer.Serialize(writer, studioTicketMessage.At, jsonSerializerOptions);
            // A null StaffId is written as JSON null rather than left out, so reading the output
            // back still finds the key present and accepts it.
            writer.WritePropertyName("staffId");
            JsonSerializer.Serialize(writer, studioTicketMessage.StaffId, jsonSerializerOptions);
            writer.WritePropertyName("staffName");
            JsonSerializer.Serialize(writer, studioTicketMessage.StaffName, jsonSerializerOptions);
        }
    }
}
