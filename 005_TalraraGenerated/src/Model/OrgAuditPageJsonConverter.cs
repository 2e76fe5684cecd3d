/*
 * Converts a page of audit rows between JSON and OrgAuditPage with System.Text.Json. Read walks
 * the tokens of one object and keeps only that object's own "items" and "next" members. It hands
 * the items array to the serializer with the caller's options, then builds the page only when both
 * members were seen and items is not null. Write opens an object and hands member output to
 * WriteProperties, which emits both members every time and writes next as an explicit null when it
 * has no value.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A custom JsonConverter for the OrgAuditPage model that serializes and deserializes marked as nullable/optional properties.
    /// </summary>
    public class OrgAuditPageJsonConverter : JsonConverter<OrgAuditPage>
    {
        /// <summary>
        /// Deserializes json to <see cref="OrgAuditPage"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override OrgAuditPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth marks this object's level. Its own property names sit one
            // level deeper, and its closing token comes back to this depth, which is how the loop
            // tells its own end and members from those of nested rows.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is let through as well, but property names inside an array sit at
            // least two levels deeper. None of them match the member test below, so the
            // required-member checks throw.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start as default Options, which the checks below treat as not seen; each is
            // replaced only when its name appears at this object's level, and a repeated name
            // keeps its last value.
            Option<List<OrgAuditRow>?> items = default;
            Option<string?> next = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value. For a nested array the
                    // serializer leaves the reader on its closing token, and unknown members are
                    // stepped over token by token by the loop, since their inner names are deeper.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "items":
                            // Rows are read through the supplied options, so whatever OrgAuditRow
                            // converter those options hold builds each row; a JSON null here gives
                            // a set Option holding null, which is rejected below.
                            items = new Option<List<OrgAuditRow>?>(JsonSerializer.Deserialize<List<OrgAuditRow>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "next":
                            // GetString returns null for a JSON null, so next can be present yet
                            // null and still counts as set; only a missing member fails the check
                            // below.
                            next = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing members raise ArgumentException, not JsonException. Presence is checked
            // before nullness, so when items is null and next is missing, the error names next.
            if (!items.IsSet)
                throw new ArgumentException("Property is required for class OrgAuditPage.", "items");

            if (!next.IsSet)
                throw new ArgumentException("Property is required for class OrgAuditPage.", "next");

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException("items", "Property is not nullable for class OrgAuditPage.");

            return new OrgAuditPage(items.Value!, next.Value);
        }

        /// <summary>
        /// Serializes a <see cref="OrgAuditPage"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgAuditPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OrgAuditPage orgAuditPage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, orgAuditPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OrgAuditPage"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgAuditPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OrgAuditPage orgAuditPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // Items is checked before anything is written. Next needs no check because a null is
            // written as an explicit "next": null, which keeps the member present so Read accepts
            // it again.
            if (orgAuditPage.Items == null)
                throw new ArgumentNullException(nameof(orgAuditPage.Items), "Property is required for class OrgAuditPage.");

            writer.WritePropertyName("items");
            JsonSerializer.Serialize(writer, orgAuditPage.Items, jsonSerializerOptions);
            if (orgAuditPage.Next != null)
                writer.WriteString("next", orgAuditPage.Next);
            else
                writer.WriteNull("next");
        }
    }
}
