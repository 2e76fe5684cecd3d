using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JSON Converter for QueueKind
    /// </summary>
    public class QueueKindJsonConverter : JsonConverter<QueueKind>
    {
        /// <summary>
        /// Deserializes json to object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override QueueKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The non-nullable converter has no null token check: GetString returns null for a
            // JSON null, and that ends in a JsonException below.
            string? rawValue = reader.GetString();

            // Matching is exact and case-sensitive, so "Sheet" is not recognised and causes a
            // JsonException rather than falling back to a default.
            QueueKind? rawQueueKind = rawValue == null
                ? null
                : QueueKindValueConverter.FromStringOrDefault(rawValue);

            if (rawQueueKind != null)
                return rawQueueKind!.Value!;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a QueueKind
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="queueKind"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, QueueKind queueKind, JsonSerializerOptions options)
        {
            writer.WriteStringValue(QueueKindValueConverter.ToJsonValue(queueKind).ToString());
        }
    }

    /// <summary>
    /// A Custom JSON Converter for QueueKind?
    /// </summary>
    public class QueueKindNullableJsonConverter : JsonConverter<QueueKind?>
    {
        /// <summary>
        /// Deserializes json to object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override QueueKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null maps to a null QueueKind; any other token type makes GetString throw.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            QueueKind? rawQueueKind = rawValue == null
                ? null
                : QueueKindValueConverter.FromStringOrDefault(rawValue);

            if (rawQueueKind != null)
                return rawQueueKind!.Value!;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a QueueKind
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="queueKind"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, QueueKind? queueKind, JsonSerializerOptions options)
        {
            if (queueKind == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(QueueKindValueConverter.ToJsonValue(queueKind.Value).ToString());
        }
    }

    /// <summary>
    /// A Utility class to the convert QueueKind to and from string values 
    /// </summary>
    public static class QueueKindValueConverter
    {
        /// <summary>
        /// Returns a QueueKind from the provided string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static QueueKind FromString(string value)
        {
            if (value.Equals("sheet"))
                return QueueKind.Sheet;

            if (value.Equals("journal"))
                return QueueKind.Journal;

            if (value.Equals("price"))
                return QueueKind.Price;

            if (value.Equals("status"))
                return QueueKind.Status;

            if (value.Equals("variation"))
                return QueueKind.Variation;

            // Unlike FromStringOrDefault, this method throws for an unknown string instead of
            // returning null.
            throw new NotImplementedException("Could not convert value to type QueueKind: '" + value + "'");
        }

        /// <summary>
        /// Returns a QueueKind? from the provided string value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static QueueKind? FromStringOrDefault(string value)
        {
            if (value.Equals("sheet"))
                return QueueKind.Sheet;

            if (value.Equals("journal"))
                return QueueKind.Journal;

            if (value.Equals("price"))
                return QueueKind.Price;

            if (value.Equals("status"))
                return QueueKind.Status;

            if (value.Equals("variation"))
                return QueueKind.Variation;

            return null;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(QueueKind value)
        {
            if (value == QueueKind.Sheet)
                return "sheet";
            if (value == QueueKind.Journal)
                return "journal";
            if (value == QueueKind.Price)
                return "price";
            if (value == QueueKind.Status)
                return "status";
            if (value == QueueKind.Variation)
                return "variation";

            // This is reached only by a numeric value cast to QueueKind that has no named member.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
