/*
 * Converts an OpsConsoleAuditPage to and from a JSON object holding an items array of audit
 * entries and a next number. Read requires both keys, allows next but not items to be null, and
 * builds the entries by handing the array to JsonSerializer with the caller's options. Each
 * element therefore goes through whatever converter those options resolve for
 * OpsConsoleAuditEntry. Write emits items through the same serializer and writes next as a number
 * or an explicit null, so both keys are always present for Read.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JSON converter for the <see cref="OpsConsoleAuditPage"/> class.
    /// </summary>
    public class OpsConsoleAuditPageJsonConverter : JsonConverter<OpsConsoleAuditPage>
    {
        /// <summary>
        /// Reads the JSON property and converts to <see cref="OpsConsoleAuditPage"/>.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override OpsConsoleAuditPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The page's keys sit one level below it, and its matching
            // close token is at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<OpsConsoleAuditEntry>> items = default;
            Option<long?> next = default;

            while (utf8JsonReader.Read())
            {
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) ||
                   (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                    break;

                // Only the page's own keys reach the switch; keys inside the entries of items are
                // deeper and are never seen here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "items":
                            // JsonSerializer.Deserialize consumes the whole array and leaves the
                            // reader on its closing bracket, so the loop resumes at the next key.
                            // A JSON null gives a null list, which the check below rejects.
                            items = new Option<List<OpsConsoleAuditEntry>>(JsonSerializer.Deserialize<List<OpsConsoleAuditEntry>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "next":
                            // next may be null; only the presence of its key is required.
                            next = new Option<long?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (long?)null : utf8JsonReader.GetInt64());
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing key raises an ArgumentException naming the local variable rather than a
            // JsonException.
            if (items.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditPage.", nameof(items));

            if (next.IsSet == false)
                throw new ArgumentException("Property is required for class OpsConsoleAuditPage.", nameof(next));

            // Only items is refused when null. An empty array passes and gives an empty list.
            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class OpsConsoleAuditPage.");

            // next.Value! passes the long? through as read, null included.
            return new OpsConsoleAuditPage(items.Value!, next.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="OpsConsoleAuditPage"/>.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsConsoleAuditPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OpsConsoleAuditPage opsConsoleAuditPage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, opsConsoleAuditPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OpsConsoleAuditPage"/>.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsConsoleAuditPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OpsConsoleAuditPage opsConsoleAuditPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // Items is checked before any key is written; an empty list is written as [].
            if (opsConsoleAuditPage.Items == null)
                throw new ArgumentNullException(nameof(opsConsoleAuditPage.Items), "Property is required for class OpsConsoleAuditPage.");

            writer.WritePropertyName("items");
            // Serialized with the caller's options, so the format of each entry depends on the
            // converter those options pick for OpsConsoleAuditEntry.
            JsonSerializer.Serialize(writer, opsConsoleAuditPage.Items, jsonSerializerOptions);
            // A null Next is written as an explicit null rather than omitted, because Read throws
            // when the next key is absent.
            if (opsConsoleAuditPage.Next != null)
                writer.WriteNumber("next", opsConsoleAuditPage.Next.Value);
            else
                writer.WriteNull("next");
        }
    }
}
