/*
 * Reads and writes the JSON form of one sync operation result with System.Text.Json. Read walks
 * the tokens of a single object and collects each recognised top-level key into an Option, so an
 * absent key can be told from a key holding null. It then enforces which keys are required and
 * which may not be null, and hands the Options to the SyncOpResult constructor. Write supplies the
 * braces and delegates the body to WriteProperties, which validates first, then emits the two
 * required keys followed by each optional key that is set. The nested conflict, lock, breach,
 * denial and error values go through JsonSerializer with the same options, so whatever those
 * options hold for their types applies.
 */
#nullable enable

using System;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SyncOpResult" />
    /// </summary>
    public class SyncOpResultJsonConverter : JsonConverter<SyncOpResult>
    {
        /// <summary>
        /// Deserializes json to <see cref="SyncOpResult" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SyncOpResult? Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token lets the loop recognise both its own closing token
            // and the keys that belong directly to this object. For an object opened at depth 2,
            // its own keys are read at depth 3 and its closing brace again at depth 2.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the value's first token; anything other than an
            // object or array start is rejected with a JsonException before any token is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An opening array is accepted too, but the keys of its elements sit two levels
            // deeper, never at depth+1. The loop then ends at the matching EndArray with nothing
            // collected, and the required-key check throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field keeps its default Option until its key is seen; the checks after the loop
            // use IsSet to tell a missing key from one that carried JSON null.
            Client.Option<string?> clientOpId = default;
            Client.Option<SyncOpResult.OutcomeEnum?> outcome = default;
            Client.Option<QueueConflict?> conflict = default;
            Client.Option<Lock?> @lock = default;
            Client.Option<Breach?> breach = default;
            Client.Option<Denial?> denial = default;
            Client.Option<ReadError?> error = default;
            Client.Option<string?> entityId = default;
            Client.Option<string?> message = default;
            Client.Option<string?> field = default;

            // Keys at other depths and the values of unrecognised keys are passed over token by
            // token; only the two break tests below end the walk.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys one level below the opening token are this object's own; keys inside
                // nested values fail the depth test and are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the key to its value so each case reads the value token. A key
                    // that appears twice is simply assigned again, so its last occurrence wins.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "clientOpId":
                            // GetString yields null for a JSON null, which is stored as a set
                            // Option with a null value and refused after the loop; a number or
                            // other non-string token makes GetString throw.
                            clientOpId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "outcome":
                            // A JSON null leaves outcome unset, so it is reported as a missing
                            // required key rather than a null one. When the enum mapping returns
                            // null for the string, the ?? turns that into a JsonException.
                            var outcomeRawValue = utf8JsonReader.GetString();
                            if (outcomeRawValue != null)
                                outcome = new Client.Option<SyncOpResult.OutcomeEnum?>(SyncOpResult.OutcomeEnumFromStringOrDefault(outcomeRawValue) ?? throw new JsonException());
                            break;
                        case "conflict":
                            // The serializer reads the whole nested value and leaves the reader on
                            // its last token, so the loop's next Read continues with the following
                            // key. A JSON null here becomes a set Option holding null, which this
                            // and the other nested objects accept and WriteProperties writes back
                            // as null.
                            conflict = new Client.Option<QueueConflict?>(JsonSerializer.Deserialize<QueueConflict>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lock":
                            @lock = new Client.Option<Lock?>(JsonSerializer.Deserialize<Lock>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "breach":
                            breach = new Client.Option<Breach?>(JsonSerializer.Deserialize<Breach>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "denial":
                            denial = new Client.Option<Denial?>(JsonSerializer.Deserialize<Denial>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "error":
                            error = new Client.Option<ReadError?>(JsonSerializer.Deserialize<ReadError>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "entityId":
                            entityId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "message":
                            message = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "field":
                            field = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                    }
                }
            }
            // Every presence check runs before any null check, so {"clientOpId":null} with no
            // outcome key fails on the missing outcome, not on the null clientOpId.
            if (!clientOpId.IsSet)
                throw new ArgumentException("Property is required for class SyncOpResult.", nameof(clientOpId));

            if (!outcome.IsSet)
                throw new ArgumentException("Property is required for class SyncOpResult.", nameof(outcome));

            if (clientOpId.IsSet && clientOpId.Value == null)
                throw new ArgumentNullException(nameof(clientOpId), "Property is not nullable for class SyncOpResult.");

            if (outcome.IsSet)
                if (outcome.Value == null)
                    throw new ArgumentNullException(nameof(outcome), "Property is not nullable for class SyncOpResult.");

            // The three optional strings may be left out, but once present they must not be null;
            // the nested objects read above have no such check.
            if (entityId.IsSet && entityId.Value == null)
                throw new ArgumentNullException(nameof(entityId), "Property is not nullable for class SyncOpResult.");

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class SyncOpResult.");

            if (field.IsSet && field.Value == null)
                throw new ArgumentNullException(nameof(field), "Property is not nullable for class SyncOpResult.");

            // The optional fields are passed as Options rather than plain values, so the model
            // keeps whether each key was present, and WriteProperties relies on that to omit them
            // or write null. outcome.Value!.Value unwraps the nullable enum that the checks above
            // have shown to be set.
            return new SyncOpResult(clientOpId.Value!, outcome.Value!.Value!, conflict, @lock, breach, denial, error, entityId, message, field);
        }

        /// <summary>
        /// Serializes a <see cref="SyncOpResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncOpResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            SyncOpResult syncOpResult,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits only key/value pairs, so used on its own it needs an object
            // already open on the writer; Write adds the surrounding braces.
            writer.WriteStartObject();

            WriteProperties(writer, syncOpResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SyncOpResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncOpResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, SyncOpResult syncOpResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every check runs before the first property is written, so a refused result leaves no
            // partial properties after the opening brace that Write has already emitted.
            if (syncOpResult.ClientOpId == null)
                throw new ArgumentNullException(nameof(syncOpResult.ClientOpId), "Property is required for class SyncOpResult.");

            if (syncOpResult.EntityIdOption.IsSet && syncOpResult.EntityId == null)
                throw new ArgumentNullException(nameof(syncOpResult.EntityId), "Property is required for class SyncOpResult.");

            if (syncOpResult.MessageOption.IsSet && syncOpResult.Message == null)
                throw new ArgumentNullException(nameof(syncOpResult.Message), "Property is required for class SyncOpResult.");

            if (syncOpResult.FieldOption.IsSet && syncOpResult.Field == null)
                throw new ArgumentNullException(nameof(syncOpResult.Field), "Property is required for class SyncOpResult.");

            // clientOpId and outcome are always written; outcome goes out as the string that the
            // model's enum mapping returns for it.
            writer.WriteString("clientOpId", syncOpResult.ClientOpId);

            var outcomeRawValue = SyncOpResult.OutcomeEnumToJsonValue(syncOpResult.Outcome);
            writer.WriteString("outcome", outcomeRawValue);
            // Each nested object has three states. Unset is omitted, set with null is written as
            // "conflict": null, and set with a value is serialized with the same options. A result
            // read from {..., "conflict": null} therefore writes that null back, while one with no
            // conflict key writes no conflict key.
            if (syncOpResult.ConflictOption.IsSet)
            {
                if (syncOpResult.ConflictOption.Value != null)
                {
                    writer.WritePropertyName("conflict");
                    JsonSerializer.Serialize(writer, syncOpResult.Conflict, jsonSerializerOptions);
                }
                else                 
                {
                    writer.WriteNull("conflict");
                }
            }
            if (syncOpResult.LockOption.IsSet)
            {
                if (syncOpResult.LockOption.Value != null)
                {
                    writer.WritePropertyName("lock");
                    JsonSerializer.Serialize(writer, syncOpResult.Lock, jsonSerializerOptions);
                }
                else                 
                {
                    writer.WriteNull("lock");
                }
            }
            if (syncOpResult.BreachOption.IsSet)
            {
                if (syncOpResult.BreachOption.Value != null)
                {
                    writer.WritePropertyName("breach");
                    JsonSerializer.Serialize(writer, syncOpResult.Breach, jsonSerializerOptions);
                }
                else                 
                {
                    writer.WriteNull("breach");
                }
            }
            if (syncOpResult.DenialOption.IsSet)
            {
                if (syncOpResult.DenialOption.Value != null)
                {
                    writer.WritePropertyName("denial");
                    JsonSerializer.Serialize(writer, syncOpResult.Denial, jsonSerializerOptions);
                }
                else                 
                {
                    writer.WriteNull("denial");
                }
            }
            if (syncOpResult.ErrorOption.IsSet)
            {
                if (syncOpResult.ErrorOption.Value != null)
                {
                    writer.WritePropertyName("error");
                    JsonSerializer.Serialize(writer, syncOpResult.Error, jsonSerializerOptions);
                }
                else                 
                {
                    writer.WriteNull("error");
                }
            }
            // The optional strings are written only when set, and their nulls were refused at the
            // top, so WriteString receives a value here.
            if (syncOpResult.EntityIdOption.IsSet)
                writer.WriteString("entityId", syncOpResult.EntityId);

            if (syncOpResult.MessageOption.IsSet)
                writer.WriteString("message", syncOpResult.Message);

            if (syncOpResult.FieldOption.IsSet)
                writer.WriteString("field", syncOpResult.Field);
        }
    }
}
