/*
 * Converts a nullable ContactTopic to and from JSON. JSON null maps to null in both directions;
 * any other value goes through ContactTopicValueConverter's string forms.
 */
#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ContactTopic?" />
    /// </summary>
    public class ContactTopicNullableJsonConverter : JsonConverter<ContactTopic?>
    {
        /// <summary>
        /// Deserializes json to <see cref="ContactTopic" />
        /// </summary>
        /// <inheritdoc />
        public override ContactTopic? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A null token returns here, before GetString, so only real strings reach the lookup
            // below.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            var value = reader.GetString();

            // An unknown string such as "billing" gets null from FromStringOrDefault, and the ??
            // turns that into a JsonException.
            return (value != null ? ContactTopicValueConverter.FromStringOrDefault(value) : default) ?? throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ContactTopic" />
        /// </summary>
        /// <inheritdoc />
        public override void Write(Utf8JsonWriter writer, ContactTopic? contactTopic, JsonSerializerOptions options)
        {
            // A null topic is written as JSON null, not as an empty string.
            if (contactTopic == null)
                writer.WriteNullValue();
            else
            {
                var rawValue = ContactTopicValueConverter.ToJsonValue(contactTopic.Value);
                writer.WriteStringValue($"{rawValue}");
            }
        }
    }
}
