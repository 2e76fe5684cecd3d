using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Per-channel fan-out outcome
    /// </summary>
    public class NotifyChannelResult : IValidatableObject
    {
        /// <summary>
        /// Defines Channel
        /// </summary>
        public enum ChannelEnum
        {
            /// <summary>
            /// Enum Webpush for webpush
            /// </summary>
            Webpush = 1,

            /// <summary>
            /// Enum Apns for apns
            /// </summary>
            Apns = 2,

            /// <summary>
            /// Enum Wns for wns
            /// </summary>
            Wns = 3,
        }
        /// <summary>
        /// Converts a string to an enum value.
        /// </summary>
        /// <remarks>
        /// This method always throws <see cref="NotImplementedException"/> if the given value is unknown.
        /// Use <see cref="ChannelEnumFromStringOrDefault(string)"/> to get null for an unknown value instead.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <exception cref="NotImplementedException"></exception>
        /// <returns>enum value</returns>
        public static ChannelEnum ChannelEnumFromString(string value)
        {
            // Comparison is ordinal and case-sensitive; "WebPush" would not match.
            if (value.Equals("webpush"))
                return ChannelEnum.Webpush;

            if (value.Equals("apns"))
                return ChannelEnum.Apns;

            if (value.Equals("wns"))
                return ChannelEnum.Wns;

            // The throwing variant is for callers that treat an unknown channel as fatal.
            throw new NotImplementedException($"Could not convert value to type ChannelEnum: '{value}'");
        }

        /// <summary>
        /// Converts a string to an enum value.
        /// </summary>
        /// <remarks>
        /// This method returns null if the given value is unknown.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>enum value, or null if the given value is unknown</returns>
        public static ChannelEnum? ChannelEnumFromStringOrDefault(string value)
        {
            // Used by the converter, which turns this null into a JsonException itself.
            if (value.Equals("webpush"))
                return ChannelEnum.Webpush;

            if (value.Equals("apns"))
                return ChannelEnum.Apns;

            if (value.Equals("wns"))
                return ChannelEnum.Wns;

            return null;
        }

        /// <summary>
        /// Converts a <see cref="ChannelEnum"/> value to its JSON value.
        /// </summary>
        /// <remarks>
        /// This method always throws <see cref="NotImplementedException"/> if the given value is unknown.
        /// This should only happen when this SDK version is outdated.
        /// </remarks>
        /// <param name="value">The enum value to convert.</param>
        /// <exception cref="NotImplementedException"></exception>
        /// <returns>JSON value.</returns>
        public static string ChannelEnumToJsonValue(ChannelEnum value)
        {
            // Each name maps one-to-one with FromString, so reading what was written gives back
            // the same channel.
            if (value == ChannelEnum.Webpush)
                return "webpush";
            if (value == ChannelEnum.Apns)
                return "apns";
            if (value == ChannelEnum.Wns)
                return "wns";

            // Reached only by an integer cast into ChannelEnum outside 1 to 3, such as the default
            // value 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Gets or Sets Channel
        /// </summary>
        [JsonPropertyName("channel")]
        public ChannelEnum Channel { get; set; }
        /// <summary>
        /// Defines State
        /// </summary>
        public enum StateEnum
        {
            /// <summary>
            /// Enum Sent for sent
            /// </summary>
            Sent = 1,

            /// <summary>
            /// Enum Failed for failed
            /// </summary>
            Failed = 2,

            /// <summary>
            /// Enum Gone for gone
            /// </summary>
            Gone = 3,
        }
        /// <summary>
        /// Converts a string to an enum value.
        /// </summary>
        /// <remarks>
        /// This method always throws <see cref="NotImplementedException"/> if the given value is unknown.
        /// Use <see cref="StateEnumFromStringOrDefault(string)"/> to get null for an unknown value instead.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <exception cref="NotImplementedException"></exception>
        /// <returns>enum value</returns>
        public static StateEnum StateEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive.
            if (value.Equals("sent"))
                return StateEnum.Sent;

            if (value.Equals("failed"))
                return StateEnum.Failed;

            if (value.Equals("gone"))
                return StateEnum.Gone;

            throw new NotImplementedException($"Could not convert value to type StateEnum: '{value}'");
        }

        /// <summary>
        /// Converts a string to an enum value.
        /// </summary>
        /// <remarks>
        /// This method returns null if the given value is unknown.
        /// </remarks>
        /// <param name="value">The value to convert.</param>
        /// <returns>enum value, or null if the given value is unknown</returns>
        public static StateEnum? StateEnumFromStringOrDefault(string value)
        {
            // Returns null for an unknown state so the caller decides whether to fail.
            if (value.Equals("sent"))
                return StateEnum.Sent;

            if (value.Equals("failed"))
                return StateEnum.Failed;

            if (value.Equals("gone"))
                return StateEnum.Gone;

            return null;
        }

        /// <summary>
        /// Converts a <see cref="StateEnum"/> value to its JSON value.
        /// </summary>
        /// <remarks>
        /// This method always throws <see cref="NotImplementedException"/> if the given value is unknown.
        /// This should only happen when this SDK version is outdated.
        /// </remarks>
        /// <param name="value">The enum value to convert.</param>
        /// <exception cref="NotImplementedException"></exception>
        /// <returns>JSON value.</returns>
        public static string StateEnumToJsonValue(StateEnum value)
        {
            // Mirrors StateEnumFromString so values round-trip.
            if (value == StateEnum.Sent)
                return "sent";
            if (value == StateEnum.Failed)
                return "failed";
            if (value == StateEnum.Gone)
                return "gone";

            // Reached only by a value outside 1 to 3, including default(StateEnum), which is 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonPropertyName("state")]
        public StateEnum State { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class NotifyChannelResult {\n");
            sb.Append("  Channel: ").Append(Channel).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyChannelResult" /> class.
        /// </summary>
        /// <param name="channel">channel (required).</param>
        /// <param name="state">state (required).</param>
        [JsonConstructor]
        public NotifyChannelResult(ChannelEnum channel, StateEnum state)
        {
            // No range check is made; an out-of-range enum is only caught when written out.
            Channel = channel;
            State = state;
        }
        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No constraints apply to the two enum properties.
            yield break;
        }
    }
}
