/*
 * Converts StaffAuditPage to and from JSON with System.Text.Json. Read walks the tokens of one
 * object, stores the "entries" and "next" values in Option wrappers, checks them, then builds the
 * page through its two-argument constructor. Write opens an object and hands off to
 * WriteProperties, which always emits both properties. Unknown properties are skipped on read and
 * are not kept.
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
    /// A Json converter for type <see cref="StaffAuditPage" />
    /// </summary>
    public class StaffAuditPageJsonConverter : JsonConverter<StaffAuditPage>
    {
        /// <summary>
        /// Deserializes json to <see cref="StaffAuditPage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StaffAuditPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the closing token at this same depth,
            // and only property names exactly one level deeper count as members of this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start is rejected before anything else is
            // read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Option tells apart an absent property (IsSet false) from one that is present but
            // JSON null (IsSet true, Value null). The checks after the loop depend on that
            // difference.
            Option<List<StaffAuditEntry>?> entries = default;
            Option<string?> next = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value, so the deserialize calls and Skip
                    // start on the value token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "entries":
                            entries = new Option<List<StaffAuditEntry>?>(JsonSerializer.Deserialize<List<StaffAuditEntry>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "next":
                            next = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip passes over the whole value, nested objects or arrays included,
                            // so their inner property names are never matched here.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Both properties must appear, and entries must also be non-null, while next may be
            // null. For example, {"entries":[],"next":null} gives an empty list with a null Next,
            // but {"entries":[]} throws for next.
            if (!entries.IsSet)
                throw new ArgumentException("Property is required for class StaffAuditPage.", nameof(entries));

            if (entries.IsSet && entries.Value == null)
                throw new ArgumentNullException(nameof(entries), "Property is not nullable for class StaffAuditPage.");

            if (!next.IsSet)
                throw new ArgumentException("Property is required for class StaffAuditPage.", nameof(next));

            // The null-forgiving on next.Value lets through a null that the checks above allow.
            StaffAuditPage result = new StaffAuditPage(entries.Value!, next.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StaffAuditPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffAuditPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StaffAuditPage staffAuditPage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, staffAuditPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StaffAuditPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="staffAuditPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StaffAuditPage staffAuditPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names are written as fixed strings, so they match what Read looks for
            // whatever naming policy the options carry.
            writer.WritePropertyName("entries");
            JsonSerializer.Serialize(writer, staffAuditPage.Entries, jsonSerializerOptions);
            writer.WritePropertyName("next");
            JsonSerializer.Serialize(writer, staffAuditPage.Next, jsonSerializerOptions);
        }
    }
}
