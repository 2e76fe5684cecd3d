/*
 * Converts OrgExportList to and from JSON. Read scans one object for the single "items" property,
 * requires it to be present and non-null, and builds the list model from it; Write wraps
 * WriteProperties in an object. Element handling goes to JsonSerializer with the caller's options,
 * so each OrgExport goes through whatever converter those options supply.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A custom JSON converter for the <see cref="OrgExportList"/>.
    /// </summary>
    public class OrgExportListJsonConverter : JsonConverter<OrgExportList>
    {
        /// <summary>
        /// Deserializes json to <see cref="OrgExportList"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override OrgExportList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembered so that only properties one level below, and the end token at this same
            // depth, are acted on.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<OrgExport>?> items = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Inner OrgExport objects are consumed whole by the Deserialize call below, so
                // their property names never reach this test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "items":
                            // An empty array yields an empty list, while a JSON null yields null,
                            // which the check below rejects.
                            items = new Option<List<OrgExport>?>(JsonSerializer.Deserialize<List<OrgExport>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // An absent "items" throws ArgumentException rather than JsonException.
            if (!items.IsSet)
                throw new ArgumentException("Property is required for class OrgExportList.", nameof(items));

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class OrgExportList.");

            return new OrgExportList(items.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="OrgExportList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgExportList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OrgExportList orgExportList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, orgExportList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OrgExportList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="orgExportList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OrgExportList orgExportList, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list is refused before the property name is written.
            if (orgExportList.Items == null)
                throw new ArgumentNullException(nameof(orgExportList.Items), "Property is required for class OrgExportList.");

            writer.WritePropertyName("items");
            // An empty list is written as "items":[].
            JsonSerializer.Serialize(writer, orgExportList.Items, jsonSerializerOptions);
        }
    }
}
