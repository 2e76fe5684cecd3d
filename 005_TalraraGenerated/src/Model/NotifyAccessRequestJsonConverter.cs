/*
 * Reads and writes NotifyAccessRequest as JSON by hand with System.Text.Json, handling its single
 * token member. Read scans keys one level below the start token and keeps the token value in an
 * Option. It then requires the value to be present and non-null before constructing the request.
 * Write and WriteProperties emit that same key.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for <see cref="NotifyAccessRequest"/>
    /// </summary>
    public class NotifyAccessRequestJsonConverter : JsonConverter<NotifyAccessRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="NotifyAccessRequest"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override NotifyAccessRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Keys of this object are one level deeper than this depth; anything deeper belongs to
            // nested values and is passed over by the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any start token other than an object or array throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Starts unset; only a matching token key sets it, and the check after the loop treats
            // unset as missing.
            Option<string?> token = default;

            while (utf8JsonReader.Read())
            {
                // Only the EndObject at the starting depth ends reading; closers of nested values
                // are deeper.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the key to its value before the switch reads it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "token":
                            // A JSON null is stored as set with a null value; a non-string value
                            // such as 42 makes GetString throw.
                            token = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            // Unknown keys are ignored; if their value is an object or array, the
                            // loop walks through it at greater depth.
                            break;
                    }
                }
            }
            // A missing key gives ArgumentException and a null one ArgumentNullException. Neither
            // check looks at length, which NotifyAccessRequest's Validate bounds to 16 through 128
            // characters.
            if (token.IsSet == false)
                throw new ArgumentException("Property is required for class NotifyAccessRequest.", nameof(token));

            if (token.IsSet && token.Value == null)
                throw new ArgumentNullException(nameof(token), "Property is not nullable for class NotifyAccessRequest.");

            return new NotifyAccessRequest(token.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="NotifyAccessRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyAccessRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, NotifyAccessRequest notifyAccessRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, notifyAccessRequest, jsonSerializerOptions);
            // Write supplies the braces; WriteProperties alone needs the writer inside an open
            // object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="NotifyAccessRequest"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="notifyAccessRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, NotifyAccessRequest notifyAccessRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null Token throws before the key is written, so through Write only the opening
            // brace reaches the writer.
            if (notifyAccessRequest.Token == null)
                throw new ArgumentNullException(nameof(notifyAccessRequest.Token), "Property is required for class NotifyAccessRequest.");

            writer.WriteString("token", notifyAccessRequest.Token);
        }
    }
}
