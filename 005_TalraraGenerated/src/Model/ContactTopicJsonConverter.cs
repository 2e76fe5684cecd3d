#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ContactTopic" />
    /// </summary>
    public class ContactTopicJsonConverter : JsonConverter<ContactTopic>
    {
        /// <summary>
        /// Deserializes json to <see cref="ContactTopic" />
        /// </summary>
        /// <inheritdoc />
        public override ContactTopic Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException for a non-string token. A JSON null gives
            // null, which ends in JsonException below.
            var value = reader.GetString();

            // Both null and unrecognised text fall through the ?? to JsonException, so this
            // converter never yields a default enum value.
            return (value != null ? ContactTopicValueConverter.FromStringOrDefault(value) : default) ?? throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ContactTopic" />
        /// </summary>
        /// <inheritdoc />
        public override void Write(Utf8JsonWriter writer, ContactTopic contactTopic, JsonSerializerOptions options)
        {
            var rawValue = ContactTopicValueConverter.ToJsonValue(contactTopic);
            // ToJsonValue throws for numeric values that are not declared members.
            writer.WriteStringValue($"{rawValue}");
        }
    }
}
