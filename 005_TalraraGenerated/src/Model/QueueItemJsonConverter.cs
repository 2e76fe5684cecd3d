/*
 * Converts QueueItem objects to and from JSON with System.Text.Json. Read walks the tokens one
 * level below the opening token and stores each known property in an Option, so that a missing
 * property and one sent as null stay distinct. It then checks which properties must appear and
 * which may be null before calling the QueueItem constructor. Write opens an object around
 * WriteProperties, which writes the fields in a fixed order. Conflict and rejection are written as
 * explicit nulls, and clientOpId and final are left out when unset, so Read gets back the same
 * presence information.
 */
using System;
using System.Buffers;
using System.Buffers.Text;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="QueueItem" />
    /// </summary>
    public class QueueItemJsonConverter : JsonConverter<QueueItem>
    {
        /// <summary>
        /// Gets the date/time format used for the 'at' property.
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// A Json reader.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override QueueItem Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks where this value ends. Only an end token back
            // at this depth stops the loop, and only property names exactly one level deeper
            // count, so keys inside nested values such as conflict or rejection are never taken
            // for top-level fields.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts in its default, unset state. Assigning a new Option records that
            // the property was seen even when its JSON value was null, and the required and
            // not-nullable checks below depend on that difference.
            Option<string?> id = default;
            Option<QueueKind?> kind = default;
            Option<string?> label = default;
            Option<string?> detail = default;
            Option<DateTimeOffset?> at = default;
            Option<QueueState?> state = default;
            Option<int?> attempts = default;
            Option<List<string>?> discardLoses = default;
            Option<QueueConflict?> conflict = default;
            Option<QueueRejection?> rejection = default;
            Option<string?> clientOpId = default;
            Option<bool?> final_ = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // This Read moves from the property name onto its value, so each case reads
                    // the value token directly. The value of an unknown name falls to the default
                    // case, the outer loop reads past its tokens, and the depth test keeps any
                    // nested names from matching.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null token. The null-forgiving
                            // operator only quiets the compiler, and the not-nullable check for id
                            // further down rejects that null.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "kind":
                            // Deserializing with the caller's options uses whatever converter
                            // those options supply for QueueKind? to map the string to an enum
                            // value.
                            kind = new Option<QueueKind?>(JsonSerializer.Deserialize<QueueKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "label":
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "detail":
                            detail = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "state":
                            state = new Option<QueueState?>(JsonSerializer.Deserialize<QueueState?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "attempts":
                            // The null token is tested before GetInt32, which cannot read null. A
                            // resulting null is still rejected below, because attempts is not
                            // nullable.
                            attempts = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "discardLoses":
                            discardLoses = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "conflict":
                            conflict = new Option<QueueConflict?>(JsonSerializer.Deserialize<QueueConflict?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "rejection":
                            rejection = new Option<QueueRejection?>(JsonSerializer.Deserialize<QueueRejection?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "clientOpId":
                            clientOpId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "final":
                            final_ = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks run before any null check. A missing property therefore raises
            // ArgumentException, while one sent as JSON null raises ArgumentNullException.
            // clientOpId and final are optional and skip this step.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(id));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(kind));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(label));

            if (!detail.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(detail));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(at));

            if (!state.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(state));

            if (!attempts.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(attempts));

            if (!discardLoses.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(discardLoses));

            // Conflict and rejection must appear, but the null checks below leave them out, so
            // either may be sent as null and reach the constructor as a null reference.
            if (!conflict.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(conflict));

            if (!rejection.IsSet)
                throw new ArgumentException("Property is required for class QueueItem.", nameof(rejection));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class QueueItem.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class QueueItem.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class QueueItem.");

            if (detail.IsSet && detail.Value == null)
                throw new ArgumentNullException(nameof(detail), "Property is not nullable for class QueueItem.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class QueueItem.");

            if (state.IsSet && state.Value == null)
                throw new ArgumentNullException(nameof(state), "Property is not nullable for class QueueItem.");

            if (attempts.IsSet && attempts.Value == null)
                throw new ArgumentNullException(nameof(attempts), "Property is not nullable for class QueueItem.");

            if (discardLoses.IsSet && discardLoses.Value == null)
                throw new ArgumentNullException(nameof(discardLoses), "Property is not nullable for class QueueItem.");

            if (clientOpId.IsSet && clientOpId.Value == null)
                throw new ArgumentNullException(nameof(clientOpId), "Property is not nullable for class QueueItem.");

            // The literal reports the JSON name "final", because nameof(final_) would give
            // "final_".
            if (final_.IsSet && final_.Value == null)
                throw new ArgumentNullException("final", "Property is not nullable for class QueueItem.");

            // Value-typed fields are unwrapped twice, first from the Option and then from the
            // Nullable; the checks above ensure both hold a value. clientOpId and final_ are
            // passed as whole Options so the model keeps whether they were present.
            return new QueueItem(id.Value!, kind.Value!.Value!, label.Value!, detail.Value!, at.Value!.Value!, state.Value!.Value!, attempts.Value!.Value!, discardLoses.Value!, conflict.Value, rejection.Value, clientOpId, final_);
        }

        /// <summary>
        /// A Json writer.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="queueItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, QueueItem queueItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only name/value pairs and needs an object already open on the
            // writer, so Write places it between the start and end tokens.
            writer.WriteStartObject();

            WriteProperties(writer, queueItem, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// A Json writer for properties.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="queueItem"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, QueueItem queueItem, JsonSerializerOptions jsonSerializerOptions)
        {
            // Each check throws for a model whose output Read would refuse, because Read rejects
            // null for these fields. ClientOpId is checked only when its option is set.
            if (queueItem.Id == null)
                throw new ArgumentNullException(nameof(queueItem.Id), "Property is required for class QueueItem.");

            if (queueItem.Label == null)
                throw new ArgumentNullException(nameof(queueItem.Label), "Property is required for class QueueItem.");

            if (queueItem.Detail == null)
                throw new ArgumentNullException(nameof(queueItem.Detail), "Property is required for class QueueItem.");

            if (queueItem.DiscardLoses == null)
                throw new ArgumentNullException(nameof(queueItem.DiscardLoses), "Property is required for class QueueItem.");

            if (queueItem.ClientOpIdOption.IsSet && queueItem.ClientOpId == null)
                throw new ArgumentNullException(nameof(queueItem.ClientOpId), "Property is required for class QueueItem.");

            writer.WriteString("id", queueItem.Id);
            // ToJsonValue maps each known QueueKind to its lowercase string and throws
            // NotImplementedException for any other value. The object has already been opened on
            // the writer when that happens.
            string? kindRawValue = QueueKindValueConverter.ToJsonValue(queueItem.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WriteString("label", queueItem.Label);
            writer.WriteString("detail", queueItem.Detail);
            // AtFormat writes seven fractional-second digits and, through K, the offset, such as
            // "+02:00". The invariant culture keeps separators and digits independent of the
            // current culture.
            writer.WriteString("at", queueItem.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));
            string? stateRawValue = QueueStateValueConverter.ToJsonValue(queueItem.State);
            writer.WriteString("state", stateRawValue);
            writer.WriteNumber("attempts", queueItem.Attempts);

            writer.WritePropertyName("discardLoses");
            JsonSerializer.Serialize(writer, queueItem.DiscardLoses, jsonSerializerOptions);
            if (queueItem.Conflict != null)
            {
                writer.WritePropertyName("conflict");
                JsonSerializer.Serialize(writer, queueItem.Conflict, jsonSerializerOptions);
            }
            else
            {
                // Conflict is always written, as null when absent, because Read treats a missing
                // conflict as an error; rejection below follows the same rule.
                writer.WriteNull("conflict");
            }
            if (queueItem.Rejection != null)
            {
                writer.WritePropertyName("rejection");
                JsonSerializer.Serialize(writer, queueItem.Rejection, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("rejection");
            }
            // An unset ClientOpId is left out entirely rather than written as null, so Read sees
            // it as unset. A set value was already checked for null above.
            if (queueItem.ClientOpIdOption.IsSet)
                writer.WriteString("clientOpId", queueItem.ClientOpId);

            if (queueItem.FinalOption.IsSet)
                writer.WriteBoolean("final", queueItem.FinalOption.Value!.Value);
        }
    }
}
