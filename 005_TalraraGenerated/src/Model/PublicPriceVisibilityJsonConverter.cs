/*
 * Reads and writes the JSON object form of PublicPriceVisibility, which holds two booleans named
 * site and signup. Read walks tokens until the end token that matches its starting depth. It
 * stores each known direct key in an Option, so a missing key and a JSON null stay distinct, then
 * rejects either case before building the object. Write wraps WriteProperties in an object, and
 * WriteProperties emits both flags without braces.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="PublicPriceVisibility" />
    /// </summary>
    public class PublicPriceVisibilityJsonConverter : JsonConverter<PublicPriceVisibility>
    {
        /// <summary>
        /// Deserializes json to <see cref="PublicPriceVisibility" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PublicPriceVisibility Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can stop at the matching end
            // token and take only this object's own keys. For example, starting at depth 0, its
            // keys sit at depth 1, and keys inside a nested object at depth 2 are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare true or null, is rejected with
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start at default and are replaced only when their key appears, so IsSet
            // afterwards records presence; a JSON null is kept as a set Option holding null.
            Client.Option<bool?> site = default;
            Client.Option<bool?> signup = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token. GetBoolean throws on anything but true or false,
                    // so the string "true" is not accepted.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "site":
                            site = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "signup":
                            signup = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }
            // Presence is checked for both keys before nullness, so a body lacking site reports
            // the missing key even if signup is also null.
            if (!site.IsSet)
                throw new ArgumentException("Property is required for class PublicPriceVisibility.", nameof(site));

            if (!signup.IsSet)
                throw new ArgumentException("Property is required for class PublicPriceVisibility.", nameof(signup));

            if (site.IsSet && site.Value == null)
                throw new ArgumentNullException(nameof(site), "Property is not nullable for class PublicPriceVisibility.");

            if (signup.IsSet && signup.Value == null)
                throw new ArgumentNullException(nameof(signup), "Property is not nullable for class PublicPriceVisibility.");

            // Both Options are known to be set and non-null here, so the double Value unwraps the
            // Option and then the bool?.
            return new PublicPriceVisibility(site.Value.Value, signup.Value.Value);
        }

        /// <summary>
        /// Serializes a <see cref="PublicPriceVisibility" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="publicPriceVisibility"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            PublicPriceVisibility publicPriceVisibility,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, publicPriceVisibility, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PublicPriceVisibility" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="publicPriceVisibility"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            PublicPriceVisibility publicPriceVisibility,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Both flags are written unconditionally, so Write's output always carries the two
            // keys that Read requires.
            writer.WriteBoolean("site", publicPriceVisibility.Site);
            writer.WriteBoolean("signup", publicPriceVisibility.Signup);
        }
    }
}
