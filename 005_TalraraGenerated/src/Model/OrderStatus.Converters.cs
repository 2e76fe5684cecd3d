using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Maps OrderStatus members to the lowercase strings used in JSON, and back.
    /// </summary>
    public static class OrderStatusValueConverter
    {
        /// <summary>
        /// To convert a value into it's underlying type
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The underlying type.</returns>
        public static OrderStatus FromString(string value)
        {
            // string.Equals here is ordinal and case-sensitive, so "Paid" does not match. A null
            // value throws NullReferenceException before any comparison.
            if (value.Equals("pending"))
                return OrderStatus.Pending;

            if (value.Equals("paid"))
                return OrderStatus.Paid;

            if (value.Equals("failed"))
                return OrderStatus.Failed;

            if (value.Equals("cancelled"))
                return OrderStatus.Cancelled;

            // Unknown text throws NotImplementedException rather than an argument or JSON
            // exception.
            throw new NotImplementedException($"Could not convert value to type OrderStatus: '{value}'");
        }

        /// <summary>
        /// To convert a value into it's underlying type or null when invalid.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The underlying type.</returns>
        public static OrderStatus? FromStringOrDefault(string value)
        {
            if (value.Equals("pending"))
                return OrderStatus.Pending;

            if (value.Equals("paid"))
                return OrderStatus.Paid;

            if (value.Equals("failed"))
                return OrderStatus.Failed;

            if (value.Equals("cancelled"))
                return OrderStatus.Cancelled;

            // Matching is the same as in FromString, but unknown text yields null so the JSON
            // converters can raise JsonException instead.
            return null;
        }

        /// <summary>
        /// To convert the enum member to it's string value.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The underlying type.</returns>
        public static string ToJsonValue(OrderStatus value)
        {
            if (value == OrderStatus.Pending)
                return "pending";

            if (value == OrderStatus.Paid)
                return "paid";

            if (value == OrderStatus.Failed)
                return "failed";

            if (value == OrderStatus.Cancelled)
                return "cancelled";

            // Any value outside the four named members reaches this throw, including
            // default(OrderStatus), which is 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OrderStatus" />
    /// </summary>
    public class OrderStatusJsonConverter : JsonConverter<OrderStatus>
    {
        /// <summary>
        /// Returns a OrderStatus from the Json object
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The serializer options.</param>
        /// <returns>A OrderStatus</returns>
        public override OrderStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();
                
            // A JSON null gives a null string and, like an unknown value, ends in JsonException.
            // GetString itself throws InvalidOperationException for number or boolean tokens.
            return (rawValue == null ? null : OrderStatusValueConverter.FromStringOrDefault(rawValue)) ?? throw new JsonException();
        }

        /// <summary>
        /// Serializes a OrderStatus
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="orderStatus">The orderStatus.</param>
        /// <param name="options">The options.</param>
        public override void Write(Utf8JsonWriter writer, OrderStatus orderStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(OrderStatusValueConverter.ToJsonValue(orderStatus).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="OrderStatus" />
    /// </summary>
    public class OrderStatusNullableJsonConverter : JsonConverter<OrderStatus?>
    {
        /// <summary>
        /// Returns a OrderStatus from the Json object
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">The serializer options.</param>
        /// <returns>A OrderStatus</returns>
        public override OrderStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The null token is handled before GetString, so null maps to a missing status and not
            // to an exception.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
                
            return (rawValue == null ? null : OrderStatusValueConverter.FromStringOrDefault(rawValue)) ?? throw new JsonException();
        }

        /// <summary>
        /// Serializes a OrderStatus
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="orderStatus">The orderStatus.</param>
        /// <param name="options">The options.</param>
        public override void Write(Utf8JsonWriter writer, OrderStatus? orderStatus, JsonSerializerOptions options)
        {
            if (orderStatus.HasValue)
                writer.WriteStringValue(OrderStatusValueConverter.ToJsonValue(orderStatus.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
