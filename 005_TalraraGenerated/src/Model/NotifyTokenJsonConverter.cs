/*
 * Converts NotifyToken to and from JSON. Read collects "token" and "expiresAt" from the current
 * object into Option holders and ignores other names. It throws if either is absent or null, then
 * builds the token. Write emits both as strings through WriteProperties, with the expiry formatted
 * by ExpiresAtFormat in the invariant culture. Because WriteProperties writes no braces, the same
 * body can also go into an object a caller opened elsewhere.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="NotifyToken" />
    /// </summary>
    public class NotifyTokenJsonConverter : JsonConverter<NotifyToken>
    {
        /// <summary>
        /// The format to use to serialize ExpiresAt
        /// </summary>
        public string ExpiresAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="NotifyToken" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override NotifyToken Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names of this object sit one level below this depth, and its matching end
            // token sits at it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> token = default;
            Option<DateTimeOffset?> expiresAt = default;

            while (utf8JsonReader.Read())
            {
                // The loop ends at the closing token of the start value; an end token at a deeper
                // level belongs to a nested value.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly under the start belong to this object. The following Read
                // steps onto the value before the switch reads it.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "token":
                            // GetString reads the value in place, leaving the reader on the string
                            // token for the loop to move past. A JSON null yields null here and is
                            // caught by the null check below. A number or object token makes
                            // GetString throw InvalidOperationException.
                            token = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "expiresAt":
                            // Deserializing into a non-nullable DateTimeOffset parses the string
                            // with the serializer's date handling. A JSON null fails at this point
                            // with a JsonException.
                            expiresAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks come first. For example, an object holding only "expiresAt" raises
            // ArgumentException naming token, even if a null check would also have failed.
            if (!token.IsSet)
                throw new ArgumentException("Property is required for class NotifyToken.", nameof(token));

            if (!expiresAt.IsSet)
                throw new ArgumentException("Property is required for class NotifyToken.", nameof(expiresAt));

            if (token.IsSet && token.Value == null)
                throw new ArgumentNullException(nameof(token), "Property is not nullable for class NotifyToken.");

            if (expiresAt.IsSet && expiresAt.Value == null)
                throw new ArgumentNullException(nameof(expiresAt), "Property is not nullable for class NotifyToken.");
            

            // The cast unwraps the nullable held in the Option; the checks above ensure it has a
            // value.
            return new NotifyToken(token.Value!, (DateTimeOffset)expiresAt.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="NotifyToken" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyToken"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NotifyToken notifyToken, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, notifyToken, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="NotifyToken" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyToken"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, NotifyToken notifyToken, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only Token needs a check. ExpiresAt is a value type and always holds a value.
            if (notifyToken.Token == null)
                throw new ArgumentNullException(nameof(notifyToken.Token), "Property is required for class NotifyToken.");

            writer.WriteString("token", notifyToken.Token);
            // The format writes seven fractional-second digits and the offset through K. The
            // invariant culture keeps the output independent of the thread's culture. Nothing in
            // this class sets ExpiresAtFormat after initialisation, so each instance writes the
            // same layout.
            writer.WriteString("expiresAt", notifyToken.ExpiresAt.ToString(ExpiresAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
