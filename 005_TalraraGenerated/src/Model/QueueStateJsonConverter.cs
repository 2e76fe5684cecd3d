using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JSON Converter for QueueState
    /// </summary>
    public class QueueStateJsonConverter : JsonConverter<QueueState>
    {
        /// <summary>
        /// Deserializes json to object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override QueueState Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Same rules as the QueueKind converter: exact, case-sensitive matching, and a
            // JsonException for null or unknown text.
            string? rawValue = reader.GetString();

            QueueState? rawQueueState = rawValue == null
                ? null
                : QueueStateValueConverter.FromStringOrDefault(rawValue);

            if (rawQueueState != null)
                return rawQueueState!.Value!;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a QueueState
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="queueState"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, QueueState queueState, JsonSerializerOptions options)
        {
            writer.WriteStringValue(QueueStateValueConverter.ToJsonValue(queueState).ToString());
        }
    }

    /// <summary>
    /// A Custom JSON Converter for QueueState?
    /// </summary>
    public class QueueStateNullableJsonConverter : JsonConverter<QueueState?>
    {
        /// <summary>
        /// Deserializes json to object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override QueueState? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null maps to a null QueueState; any other token type that is not a string
            // makes GetString throw.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            QueueState? rawQueueState = rawValue == null
                ? null
                : QueueStateValueConverter.FromStringOrDefault(rawValue);

            if (rawQueueState != null)
                return rawQueueState!.Value!;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a QueueState
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="queueState"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, QueueState? queueState, JsonSerializerOptions options)
        {
            if (queueState == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(QueueStateValueConverter.ToJsonValue(queueState.Value).ToString());
        }
    }

    /// <summary>
    /// A Utility class to the convert QueueState to and from string values 
    /// </summary>
    public static class QueueStateValueConverter
    {
        /// <summary>
        /// Returns a QueueState from the provided string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static QueueState FromString(string value)
        {
            if (value.Equals("pending"))
                return QueueState.Pending;

            if (value.Equals("sending"))
                return QueueState.Sending;

            if (value.Equals("conflict"))
                return QueueState.Conflict;

            if (value.Equals("failed"))
                return QueueState.Failed;

            if (value.Equals("sent"))
                return QueueState.Sent;

            // Throws for an unknown value, whereas FromStringOrDefault returns null for the same
            // input.
            throw new NotImplementedException("Could not convert value to type QueueState: '" + value + "'");
        }

        /// <summary>
        /// Returns a QueueState? from the provided string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static QueueState? FromStringOrDefault(string value)
        {
            if (value.Equals("pending"))
                return QueueState.Pending;

            if (value.Equals("sending"))
                return QueueState.Sending;

            if (value.Equals("conflict"))
                return QueueState.Conflict;

            if (value.Equals("failed"))
                return QueueState.Failed;

            if (value.Equals("sent"))
                return QueueState.Sent;

            return null;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(QueueState value)
        {
            if (value == QueueState.Pending)
                return "pending";
            if (value == QueueState.Sending)
                return "sending";
            if (value == QueueState.Conflict)
                return "conflict";
            if (value == QueueState.Failed)
                return "failed";
            if (value == QueueState.Sent)
                return "sent";

            // This is reached only by a numeric value cast to QueueState that has no named member.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
