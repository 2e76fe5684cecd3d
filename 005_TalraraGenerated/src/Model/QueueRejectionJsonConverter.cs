/*
 * Converts QueueRejection objects to and from JSON with System.Text.Json. Read collects reason,
 * because and nextAction into Options from the properties one level below the opening token. It
 * then requires all three to be present and non-null before building the object. Write opens an
 * object and hands off to WriteProperties, which checks the required values and writes them in a
 * fixed order.
 */
using System;
using System.Buffers;
using System.Buffers.Text;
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
    /// A JsonConverter for type <see cref="QueueRejection" />
    /// </summary>
    public class QueueRejectionJsonConverter : JsonConverter<QueueRejection>
    {
        /// <summary>
        /// A Json reader.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override QueueRejection Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth bounds the loop. Only the matching end token at this depth ends
            // it, and only property names one level deeper are read, so keys inside any nested
            // value, such as the one nextAction may hold, are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> reason = default;
            Option<string?> because = default;
            Option<ActionChoice?> nextAction = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // This extra Read moves from the property name to its value, so each case
                    // reads the value token directly. The values of unknown names are passed over
                    // token by token by the outer loop.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "reason":
                            // A JSON null makes GetString return null. The not-nullable check
                            // further down turns that into an ArgumentNullException naming reason.
                            reason = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "because":
                            because = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nextAction":
                            // nextAction is deserialized as a non-nullable ActionChoice through
                            // the caller's options. The converter those options supply for
                            // ActionChoice therefore decides how the value is read.
                            nextAction = new Option<ActionChoice?>(JsonSerializer.Deserialize<ActionChoice>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing properties raise ArgumentException before any null check runs. An absent
            // field and one sent as null are therefore reported with different exception types.
            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class QueueRejection.", nameof(reason));

            if (!because.IsSet)
                throw new ArgumentException("Property is required for class QueueRejection.", nameof(because));

            if (!nextAction.IsSet)
                throw new ArgumentException("Property is required for class QueueRejection.", nameof(nextAction));

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class QueueRejection.");

            if (because.IsSet && because.Value == null)
                throw new ArgumentNullException(nameof(because), "Property is not nullable for class QueueRejection.");

            if (nextAction.IsSet && nextAction.Value == null)
                throw new ArgumentNullException(nameof(nextAction), "Property is not nullable for class QueueRejection.");

            // The null-forgiving operators rest on the checks above, which leave no path to this
            // line with an unset or null value.
            return new QueueRejection(reason.Value!, because.Value!, nextAction.Value!);
        }

        /// <summary>
        /// A Json writer.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="queueRejection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, QueueRejection queueRejection, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, queueRejection, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// A Json writer for properties.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="queueRejection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, QueueRejection queueRejection, JsonSerializerOptions jsonSerializerOptions)
        {
            // Required values are checked before any property is written, so a null Reason or
            // Because throws before any of this object's name/value pairs reach the writer.
            if (queueRejection.Reason == null)
                throw new ArgumentNullException(nameof(queueRejection.Reason), "Property is required for class QueueRejection.");

            if (queueRejection.Because == null)
                throw new ArgumentNullException(nameof(queueRejection.Because), "Property is required for class QueueRejection.");

            if (queueRejection.NextAction == null)
                throw new ArgumentNullException(nameof(queueRejection.NextAction), "Property is required for class QueueRejection.");

            writer.WriteString("reason", queueRejection.Reason);
            writer.WriteString("because", queueRejection.Because);

            // nextAction goes through the serializer with the caller's options rather than a
            // direct WriteString, so its JSON form comes from how those options handle
            // ActionChoice.
            writer.WritePropertyName("nextAction");
            JsonSerializer.Serialize(writer, queueRejection.NextAction, jsonSerializerOptions);
        }
    }
}
