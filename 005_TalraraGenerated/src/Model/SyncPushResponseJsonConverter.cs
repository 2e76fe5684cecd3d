/*
 * Converts the server's answer to a push, the per-operation results plus a cursor, to and from
 * JSON. Read gathers the opening object's own keys into Options, requires results and cursor to be
 * present and non-null, and builds the response. Write wraps WriteProperties in braces;
 * WriteProperties refuses nulls and then writes both keys. Each entry of results is read and
 * written through JsonSerializer with the caller's options, so whatever those options hold for
 * SyncOpResult applies.
 */
#nullable enable

using System;
using System.Collections.Generic;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SyncPushResponse" />
    /// </summary>
    public class SyncPushResponseJsonConverter : JsonConverter<SyncPushResponse>
    {
        /// <summary>
        /// Deserializes json to <see cref="SyncPushResponse" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SyncPushResponse? Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks both this object's closing token and the depth-plus-one
            // level where its own keys sit.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<List<SyncOpResult>?> results = default;
            Client.Option<string?> cursor = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside each result object lie deeper and are skipped, as are the values of
                // unlisted keys.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "results":
                            // The serializer consumes the whole array, leaving the reader on its
                            // closing bracket; a JSON null yields a null list that is refused
                            // below.
                            results = new Client.Option<List<SyncOpResult>?>(JsonSerializer.Deserialize<List<SyncOpResult>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "cursor":
                            // An empty string passes both here and in the null check below. Only a
                            // JSON null cursor is refused, and a non-string token makes GetString
                            // throw.
                            cursor = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                    }
                }
            }
            // Presence is checked before nullability, so {"results":null} fails on the missing
            // cursor.
            if (!results.IsSet)
                throw new ArgumentException("Property is required for class SyncPushResponse.", nameof(results));

            if (!cursor.IsSet)
                throw new ArgumentException("Property is required for class SyncPushResponse.", nameof(cursor));

            if (results.IsSet && results.Value == null)
                throw new ArgumentNullException(nameof(results), "Property is not nullable for class SyncPushResponse.");

            if (cursor.IsSet && cursor.Value == null)
                throw new ArgumentNullException(nameof(cursor), "Property is not nullable for class SyncPushResponse.");

            return new SyncPushResponse(results.Value!, cursor.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SyncPushResponse" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncPushResponse"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            SyncPushResponse syncPushResponse,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, syncPushResponse, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SyncPushResponse" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncPushResponse"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, SyncPushResponse syncPushResponse, JsonSerializerOptions jsonSerializerOptions)
        {
            if (syncPushResponse.Results == null)
                throw new ArgumentNullException(nameof(syncPushResponse.Results), "Property is required for class SyncPushResponse.");

            // Both checks run before anything is written, so a refused response emits no
            // properties after the opening brace.
            if (syncPushResponse.Cursor == null)
                throw new ArgumentNullException(nameof(syncPushResponse.Cursor), "Property is required for class SyncPushResponse.");

            // Both keys are always written; an empty results list becomes [] and an empty cursor
            // "".
            writer.WritePropertyName("results");
            JsonSerializer.Serialize(writer, syncPushResponse.Results, jsonSerializerOptions);
            writer.WriteString("cursor", syncPushResponse.Cursor);
        }
    }
}
