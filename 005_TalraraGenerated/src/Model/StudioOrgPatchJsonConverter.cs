/*
 * Converts a StudioOrgPatch to and from JSON, where reason must be present and non-null and name,
 * suspended and archived are optional. Read collects the direct child properties of the opening
 * token into Options and skips unknown ones. It then validates reason and passes each optional
 * Option to the constructor only when it was set. WriteProperties mirrors this: it always writes
 * reason and writes each optional field only when its Option is set, so an unset field is left out
 * of the JSON rather than written as null.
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
    /// A Json converter for type <see cref="StudioOrgPatch" />
    /// </summary>
    public class StudioOrgPatchJsonConverter : JsonConverter<StudioOrgPatch>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioOrgPatch" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioOrgPatch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Direct properties are matched at exactly one level below this depth, and the loop
            // ends on the closing token at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A scalar throws JsonException here; an array gets through but yields no direct
            // properties, so the reason check below throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its name is read; a JSON null for any field
            // still yields a set Option whose value is null.
            Option<string?> reason = default;
            Option<string?> name = default;
            Option<bool?> suspended = default;
            Option<bool?> archived = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances from the name onto its value so Deserialize or Skip consumes
                    // exactly that value.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "reason":
                            reason = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "name":
                            name = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "suspended":
                            suspended = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "archived":
                            archived = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are dropped, with nested objects and arrays skipped whole.
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Only reason is validated: when absent it throws ArgumentException, when null it
            // throws ArgumentNullException.
            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgPatch.", nameof(reason));

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class StudioOrgPatch.");

            // A set optional field is rewrapped even when its value is null, and otherwise passed
            // as default. So {"reason":"x","name":null} passes a set name holding null, while
            // {"reason":"x"} passes no name at all.
            StudioOrgPatch result = new StudioOrgPatch(reason.Value!, name.IsSet ? new Option<string?>(name.Value!) : default, suspended.IsSet ? new Option<bool?>(suspended.Value!) : default, archived.IsSet ? new Option<bool?>(archived.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrgPatch" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrgPatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioOrgPatch studioOrgPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces; WriteProperties emits the bare name/value pairs between
            // them.
            writer.WriteStartObject();

            WriteProperties(writer, studioOrgPatch, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioOrgPatch" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrgPatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioOrgPatch studioOrgPatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // reason is always written, and always first.
            writer.WritePropertyName("reason");
            JsonSerializer.Serialize(writer, studioOrgPatch.Reason, jsonSerializerOptions);
            // The test is on the Option, not the value, so a field that was set to null is still
            // written, while an unset field is omitted.
            if (studioOrgPatch.NameOption.IsSet)
            {
                writer.WritePropertyName("name");
                JsonSerializer.Serialize(writer, studioOrgPatch.Name, jsonSerializerOptions);
            }
            if (studioOrgPatch.SuspendedOption.IsSet)
            {
                writer.WritePropertyName("suspended");
                JsonSerializer.Serialize(writer, studioOrgPatch.Suspended, jsonSerializerOptions);
            }
            if (studioOrgPatch.ArchivedOption.IsSet)
            {
                writer.WritePropertyName("archived");
                JsonSerializer.Serialize(writer, studioOrgPatch.Archived, jsonSerializerOptions);
            }
        }
    }
}
