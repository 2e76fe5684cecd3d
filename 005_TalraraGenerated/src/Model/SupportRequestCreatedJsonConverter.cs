/*
 * Converts a SupportRequestCreated to and from JSON, with id and photo both required and both
 * non-null. Read walks the reader token by token and keeps each recognised direct child property
 * in an Option, so that a missing property and an explicit null can be told apart. It checks that
 * both are present before it checks them for null. Write wraps WriteProperties in start and end
 * tokens; a caller using WriteProperties alone must already have an object open.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SupportRequestCreated" />
    /// </summary>
    public class SupportRequestCreatedJsonConverter : JsonConverter<SupportRequestCreated>
    {
        /// <summary>
        /// Deserializes json to <see cref="SupportRequestCreated" />
        /// </summary>
        /// <param name="jsonSerializerOptions"></param>
        public override SupportRequestCreated Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token decides which end token closes this value and which
            // property names belong to it. If the object opens at depth 0, its own names sit at
            // depth 1, and names inside nested values sit at depth 2 or deeper and are passed
            // over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string or number, cannot hold these fields
            // and is rejected at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<Guid?> id = default;
            Option<bool?> photo = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null is stored as a set Option holding null, so it is
                            // reported after the loop as a nullability error, not as a missing
                            // property. GetGuid throws if the token is not a string in GUID form.
                            id = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "photo":
                            photo = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // For {"photo": true} this throws because id is required. For {"id": null, "photo":
            // true} this passes, and the null check below throws instead.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class SupportRequestCreated.", nameof(id));

            if (!photo.IsSet)
                throw new ArgumentException("Property is required for class SupportRequestCreated.", nameof(photo));

            if (id.IsSet)
                if (id.Value == null)
                    throw new ArgumentNullException(nameof(id), "Property is not nullable for class SupportRequestCreated.");

            if (photo.IsSet)
                if (photo.Value == null)
                    throw new ArgumentNullException(nameof(photo), "Property is not nullable for class SupportRequestCreated.");

            // Both Options are known to be set and non-null here, so the code unwraps the Option
            // and then the Nullable.
            return new SupportRequestCreated(id.Value!.Value!, photo.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SupportRequestCreated" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportRequestCreated"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SupportRequestCreated supportRequestCreated, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, supportRequestCreated, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="SupportRequestCreated" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportRequestCreated"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SupportRequestCreated supportRequestCreated, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both fields are written every time, so the output always has the two properties that
            // Read requires.
            writer.WriteString("id", supportRequestCreated.Id);
            writer.WriteBoolean("photo", supportRequestCreated.Photo);
        }
    }
}
