/*
 * Converts StudioTicket to and from JSON with the same token walk as the subscription patch
 * converter. Read collects the request and messages keys of one object, requires both to be
 * present and non-null, and then builds the ticket. Write checks that neither value is null and
 * emits both keys inside an object.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioTicket" />
    /// </summary>
    public class StudioTicketJsonConverter : JsonConverter<StudioTicket>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioTicket" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioTicket Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only keys exactly one level below this depth belong to the ticket. Keys inside the
            // value of an unknown property arrive deeper and are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both slots start unset. Each is filled by a nested Deserialize call that consumes
            // the whole value, so the loop resumes after it.
            Option<StudioContactRequest?> request = default;
            Option<List<StudioTicketMessage>?> messages = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but the keys of its entries are too deep to match,
                // so the required checks below throw.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value token that the matching case reads.
                    utf8JsonReader.Read();

                    // Unknown keys are ignored, and a repeated key keeps its last value.
                    switch (propertyName)
                    {
                        case "request":
                            request = new Option<StudioContactRequest?>(JsonSerializer.Deserialize<StudioContactRequest>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "messages":
                            // Each entry is built by the converter the options hold for
                            // StudioTicketMessage. An empty array yields an empty list, which
                            // passes the null check below.
                            messages = new Option<List<StudioTicketMessage>?>(JsonSerializer.Deserialize<List<StudioTicketMessage>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Both keys are required. A missing one raises ArgumentException, and a JSON null for
            // either raises ArgumentNullException below.
            if (!request.IsSet)
                throw new ArgumentException("Property is required for class StudioTicket.", nameof(request));

            if (!messages.IsSet)
                throw new ArgumentException("Property is required for class StudioTicket.", nameof(messages));

            if (request.IsSet && request.Value == null)
                throw new ArgumentNullException(nameof(request), "Property is not nullable for class StudioTicket.");

            if (messages.IsSet && messages.Value == null)
                throw new ArgumentNullException(nameof(messages), "Property is not nullable for class StudioTicket.");

            return new StudioTicket(request.Value!, messages.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="StudioTicket" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioTicket"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioTicket studioTicket, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties adds no braces, so it can also write these two keys into an object a
            // caller has already opened.
            WriteProperties(writer, studioTicket, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioTicket" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioTicket"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioTicket studioTicket, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both nulls are checked before either key is written, and both keys are always
            // written, since neither is optional.
            if (studioTicket.Request == null)
                throw new ArgumentNullException(nameof(studioTicket.Request), "Property is required for class StudioTicket.");

            if (studioTicket.Messages == null)
                throw new ArgumentNullException(nameof(studioTicket.Messages), "Property is required for class StudioTicket.");

            writer.WritePropertyName("request");
            JsonSerializer.Serialize(writer, studioTicket.Request, jsonSerializerOptions);
            writer.WritePropertyName("messages");
            // The list is serialized with the same options, so each message goes through whatever
            // converter those options register.
            JsonSerializer.Serialize(writer, studioTicket.Messages, jsonSerializerOptions);
        }
    }
}
