#pragma warning disable CS8603

using System;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Maps between SubscriptionStatus values and their lower-case wire strings; both directions
    /// must list the same five pairs or a value will not round-trip.
    /// </summary>
    public static class SubscriptionStatusValueConverter
    {
        /// <summary>
        /// Converts to the typed value from the string value.
        /// </summary>
        public static SubscriptionStatus FromString(string value)
        {
            // The comparison is ordinal and case-sensitive, so "Active" or " active" does not
            // match and falls through to the throw.
            if (value.Equals("pending"))
                return SubscriptionStatus.Pending;

            if (value.Equals("active"))
                return SubscriptionStatus.Active;

            if (value.Equals("grace"))
                return SubscriptionStatus.Grace;

            if (value.Equals("expired"))
                return SubscriptionStatus.Expired;

            if (value.Equals("suspended"))
                return SubscriptionStatus.Suspended;

            // An unknown string raises NotImplementedException, not JsonException; the JSON
            // converters below use FromStringOrDefault so that they can raise JsonException
            // instead.
            throw new NotImplementedException("Could not convert value to type SubscriptionStatus: '" + value + "'");
        }

        /// <summary>
        /// Converts to the typed value from the string value, or returns null.
        /// </summary>
        public static SubscriptionStatus? FromStringOrDefault(string value)
        {
            // Same matching as FromString, but an unknown string yields null instead of throwing.
            if (value.Equals("pending"))
                return SubscriptionStatus.Pending;

            if (value.Equals("active"))
                return SubscriptionStatus.Active;

            if (value.Equals("grace"))
                return SubscriptionStatus.Grace;

            if (value.Equals("expired"))
                return SubscriptionStatus.Expired;

            if (value.Equals("suspended"))
                return SubscriptionStatus.Suspended;

            return null;
        }

        /// <summary>
        /// Converts the typed value to the json value.
        /// </summary>
        /// <returns>The typed value as a string that will be used when serializing with the <see cref="JsonConverter"/>.</returns>
        public static string ToJsonValue(SubscriptionStatus value)
        {
            if (value == SubscriptionStatus.Pending)
                return "pending";

            if (value == SubscriptionStatus.Active)
                return "active";

            if (value == SubscriptionStatus.Grace)
                return "grace";

            if (value == SubscriptionStatus.Expired)
                return "expired";

            if (value == SubscriptionStatus.Suspended)
                return "suspended";

            // Reached only for a value outside the five named members, such as an integer cast to
            // the enum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SubscriptionStatus" />
    /// </summary>
    public class SubscriptionStatusJsonConverter : JsonConverter<SubscriptionStatus>
    {
        /// <summary>
        /// Returns a <see cref="SubscriptionStatus" /> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SubscriptionStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws if the token is not a string or null; a JSON null returns null and
            // is rejected below, since this converter has no null case.
            var rawValue = reader.GetString();
            if (rawValue != null && SubscriptionStatusValueConverter.FromStringOrDefault(rawValue) is {} value)
            {
                return value;
            }
            else
            {
                throw new JsonException();
            }
        }

        /// <summary>
        /// Writes a <see cref="SubscriptionStatus" /> as a json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="subscriptionStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SubscriptionStatus subscriptionStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(SubscriptionStatusValueConverter.ToJsonValue(subscriptionStatus).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SubscriptionStatus" />
    /// </summary>
    public class SubscriptionStatusNullableJsonConverter : JsonConverter<SubscriptionStatus?>
    {
        /// <summary>
        /// Returns a <see cref="SubscriptionStatus" /> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SubscriptionStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null maps to a null status; any other token must be one of the five known
            // strings.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            var rawValue = reader.GetString();
            if (rawValue != null && SubscriptionStatusValueConverter.FromStringOrDefault(rawValue) is {} value)
            {
                return value;
            }
            else
            {
                throw new JsonException();
            }
        }

        /// <summary>
        /// Writes a <see cref="SubscriptionStatus" /> as a json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="subscriptionStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, SubscriptionStatus? subscriptionStatus, JsonSerializerOptions options)
        {
            if (subscriptionStatus.HasValue)
            {
                writer.WriteStringValue(SubscriptionStatusValueConverter.ToJsonValue(subscriptionStatus.Value).ToString());
            }
            else
            {
                // A missing status is written as JSON null rather than being left out, so the
                // nullable reader above accepts it again.
                writer.WriteNullValue();
            }
        }
    }
}
