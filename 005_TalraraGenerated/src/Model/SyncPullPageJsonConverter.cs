/*
 * Converts a page of pulled sync changes to and from JSON. Read scans the opening object's own
 * keys into Options, then requires changes, cursor and hasMore to be present and non-null before
 * building the page. Write opens the object, and WriteProperties emits all three keys after
 * checking the two reference-typed ones. The changes list goes through JsonSerializer with the
 * caller's options, so each element is converted by whatever those options hold for SyncChange.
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
    /// A Json converter for type <see cref="SyncPullPage" />
    /// </summary>
    public class SyncPullPageJsonConverter : JsonConverter<SyncPullPage>
    {
        /// <summary>
        /// Deserializes json to <see cref="SyncPullPage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SyncPullPage? Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth identifies both this object's closing token and its own keys,
            // which sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<List<SyncChange>?> changes = default;
            Client.Option<string?> cursor = default;
            Client.Option<bool?> hasMore = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys of nested change objects lie deeper than depth+1 and are skipped here, as
                // are the values of keys the switch does not list.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "changes":
                            // Deserialize consumes the whole array and stops on its closing
                            // bracket, so the loop's next Read moves to the following key. A JSON
                            // null yields a null list, which is refused after the loop.
                            changes = new Client.Option<List<SyncChange>?>(JsonSerializer.Deserialize<List<SyncChange>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "cursor":
                            cursor = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "hasMore":
                            // A JSON null is caught before GetBoolean, which would throw on it, so
                            // null reaches the not-nullable check below with its message; any
                            // other non-boolean token still makes GetBoolean throw.
                            hasMore = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?) null : utf8JsonReader.GetBoolean());
                            break;
                    }
                }
            }
            // All three presence checks run before any null check, so {"changes":null} reports the
            // missing cursor rather than the null list.
            if (!changes.IsSet)
                throw new ArgumentException("Property is required for class SyncPullPage.", nameof(changes));

            if (!cursor.IsSet)
                throw new ArgumentException("Property is required for class SyncPullPage.", nameof(cursor));

            if (!hasMore.IsSet)
                throw new ArgumentException("Property is required for class SyncPullPage.", nameof(hasMore));

            if (changes.IsSet && changes.Value == null)
                throw new ArgumentNullException(nameof(changes), "Property is not nullable for class SyncPullPage.");

            if (cursor.IsSet && cursor.Value == null)
                throw new ArgumentNullException(nameof(cursor), "Property is not nullable for class SyncPullPage.");

            if (hasMore.IsSet)
                if (hasMore.Value == null)
                    throw new ArgumentNullException(nameof(hasMore), "Property is not nullable for class SyncPullPage.");

            // hasMore.Value!.Value unwraps the nullable bool that the checks above have shown to
            // be set and non-null.
            return new SyncPullPage(changes.Value!, cursor.Value!, hasMore.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SyncPullPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncPullPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            SyncPullPage syncPullPage,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces come from here and the pairs from WriteProperties, which writes nothing
            // around them.
            writer.WriteStartObject();

            WriteProperties(writer, syncPullPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SyncPullPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncPullPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, SyncPullPage syncPullPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before anything is written; hasMore is a plain bool and needs none.
            if (syncPullPage.Changes == null)
                throw new ArgumentNullException(nameof(syncPullPage.Changes), "Property is required for class SyncPullPage.");

            if (syncPullPage.Cursor == null)
                throw new ArgumentNullException(nameof(syncPullPage.Cursor), "Property is required for class SyncPullPage.");

            // All three keys are always written. An empty changes list goes out as [] and an empty
            // cursor as "", since only null is refused.
            writer.WritePropertyName("changes");
            JsonSerializer.Serialize(writer, syncPullPage.Changes, jsonSerializerOptions);
            writer.WriteString("cursor", syncPullPage.Cursor);
            writer.WriteBoolean("hasMore", syncPullPage.HasMore);
        }
    }
}
