/*
 * Converts a StudioNote to and from a JSON object with six fields, each required and non-null.
 * Read walks the tokens one level below the opening token and stores each recognised value in an
 * Option, so a missing property and an explicit null stay distinct. It skips every other property,
 * and only after the closing token does it check each Option and build the note. Write opens an
 * object and hands off to WriteProperties, which writes all six fields in a fixed order using the
 * same serializer options.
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
    /// A Json converter for type <see cref="StudioNote" />
    /// </summary>
    public class StudioNoteJsonConverter : JsonConverter<StudioNote>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioNote" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioNote Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, e.g. 0 for a top-level object: its own property names
            // then sit at depth 1 and its closing brace is back at 0, which is how the loop below
            // tells direct children from nested ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start gets past this point; a scalar or any other token
            // throws JsonException at once. For an array, no property name is ever exactly one
            // level below the opening token, so nothing is read and the id check below throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field keeps its default until its name is met; a JSON null still replaces it
            // with a set Option holding null, which the checks below report differently from a
            // missing property.
            Option<Guid?> id = default;
            Option<Guid?> orgId = default;
            Option<Guid?> staffId = default;
            Option<string?> staffName = default;
            Option<string?> body = default;
            Option<DateTimeOffset?> at = default;

            // Nested values produce tokens at deeper depths that fail both end tests and the name
            // test, so they fall through without effect.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the name onto its value token, which Deserialize or Skip then
                    // consumes up to the value's last token.
                    utf8JsonReader.Read();

                    // Names match case-sensitively; a name that appears twice overwrites the
                    // earlier value.
                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            id = new Option<Guid?>(JsonSerializer.Deserialize<Guid?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "orgId":
                            orgId = new Option<Guid?>(JsonSerializer.Deserialize<Guid?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "staffId":
                            staffId = new Option<Guid?>(JsonSerializer.Deserialize<Guid?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "staffName":
                            staffName = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "body":
                            body = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Skip passes over a whole nested object or array; on a scalar it leaves
                        // the reader where it is, and the next Read moves on.
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // The checks run in field order and the first failure throws, so input with id null
            // and body missing reports only id. These are Argument exceptions, not JsonException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class StudioNote.", nameof(id));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioNote.");

            if (!orgId.IsSet)
                throw new ArgumentException("Property is required for class StudioNote.", nameof(orgId));

            if (orgId.IsSet && orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class StudioNote.");

            if (!staffId.IsSet)
                throw new ArgumentException("Property is required for class StudioNote.", nameof(staffId));

            if (staffId.IsSet && staffId.Value == null)
                throw new ArgumentNullException(nameof(staffId), "Property is not nullable for class StudioNote.");

            if (!staffName.IsSet)
                throw new ArgumentException("Property is required for class StudioNote.", nameof(staffName));

            if (staffName.IsSet && staffName.Value == null)
                throw new ArgumentNullException(nameof(staffName), "Property is not nullable for class StudioNote.");

            if (!body.IsSet)
                throw new ArgumentException("Property is required for class StudioNote.", nameof(body));

            if (body.IsSet && body.Value == null)
                throw new ArgumentNullException(nameof(body), "Property is not nullable for class StudioNote.");

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class StudioNote.", nameof(at));

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class StudioNote.");

            // Every Option is now known to be set and non-null, so the ! operators and the inner
            // .Value calls only unwrap nullable types and cannot throw here.
            StudioNote result = new StudioNote(id.Value!.Value, orgId.Value!.Value, staffId.Value!.Value, staffName.Value!, body.Value!, at.Value!.Value);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StudioNote" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioNote"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioNote studioNote, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces; WriteProperties writes only name/value pairs and so needs an
            // object already open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, studioNote, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioNote" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioNote"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioNote studioNote, JsonSerializerOptions jsonSerializerOptions)
        {
            // All six properties are written unconditionally and in this order, each through the
            // given options, so converters registered there also apply to the values.
            writer.WritePropertyName("id");
            JsonSerializer.Serialize(writer, studioNote.Id, jsonSerializerOptions);
            writer.WritePropertyName("orgId");
            JsonSerializer.Serialize(writer, studioNote.OrgId, jsonSerializerOptions);
            writer.WritePropertyName("staffId");
            JsonSerializer.Serialize(writer, studioNote.StaffId, jsonSerializerOptions);
            writer.WritePropertyName("staffName");
            JsonSerializer.Serialize(writer, studioNote.StaffName, jsonSerializerOptions);
            writer.WritePropertyName("body");
            JsonSerializer.Serialize(writer, studioNote.Body, jsonSerializerOptions);
            writer.WritePropertyName("at");
            JsonSerializer.Serialize(writer, studioNote.At, jsonSerializerOptions);
        }
    }
}
