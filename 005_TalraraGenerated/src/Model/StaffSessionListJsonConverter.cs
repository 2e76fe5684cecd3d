/*
 * Converts StaffSessionList to and from JSON; its only member is a required, non-null items array.
 * Read scans the object for a top-level items property, hands the array to JsonSerializer to build
 * the StaffSessionRow elements, and throws if items was absent or null. Write wraps
 * WriteProperties in braces, and WriteProperties refuses a null Items before writing the array.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffSessionListJsonConverter
    /// </summary>
    public class StaffSessionListJsonConverter : JsonConverter<StaffSessionList>
    {
        /// <summary>
        /// Returns a StaffSessionList from the Json object
        /// </summary>
        public override StaffSessionList Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. A top-level name such as items is read one
            // level deeper, while names inside each row sit deeper still and are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays unset until items is seen, so an object without it fails the required check
            // below.
            Option<System.Collections.Generic.List<StaffSessionRow>?> items = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances onto the value token, the array start, before deserializing.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "items":
                            // Each element is built by whatever converter the options supply for
                            // StaffSessionRow. An empty array yields an empty list, which is
                            // accepted, and a JSON null yields null.
                            items = new Option<System.Collections.Generic.List<StaffSessionRow>?>(JsonSerializer.Deserialize<System.Collections.Generic.List<StaffSessionRow>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!items.IsSet)
                throw new ArgumentException("Property is required for class StaffSessionList.", nameof(items));

            // Catches the null that comes from an explicit items: null and reports it as
            // ArgumentNullException, rather than the ArgumentException used for a missing
            // property.
            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class StaffSessionList.");

            return new StaffSessionList(items.Value!);
        }

        /// <summary>
        /// Serializes a StaffSessionList
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            StaffSessionList staffSessionList,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties emits only the member, so the braces come from here.
            WriteProperties(writer, staffSessionList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a StaffSessionList
        /// </summary>
        public void WriteProperties(
            Utf8JsonWriter writer,
            StaffSessionList staffSessionList,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before anything is written inside the object; a null list throws instead of
            // being written as items: null.
            if (staffSessionList.Items == null)
                throw new ArgumentNullException(nameof(staffSessionList.Items), "Property is required for class StaffSessionList.");

            writer.WritePropertyName("items");
            JsonSerializer.Serialize(writer, staffSessionList.Items, jsonSerializerOptions);
        }
    }
}
