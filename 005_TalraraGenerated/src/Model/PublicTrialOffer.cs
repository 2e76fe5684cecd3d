/*
 * Defines PublicTrialOffer, a flag plus two integer counts, and its JSON converter. Read holds
 * each value in a nullable Option so it can tell a missing key, a JSON null and a real value
 * apart. All three keys must be present and non-null before the object is built. Write always
 * emits all three keys, so its output passes Read's checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text;
using System.Text.Json;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PublicTrialOffer
    /// </summary>
    public partial class PublicTrialOffer : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PublicTrialOffer" /> class.
        /// </summary>
        /// <param name="enabled">enabled (required).</param>
        /// <param name="days">days (required).</param>
        /// <param name="seats">seats (required).</param>
        [JsonConstructor]
        public PublicTrialOffer(bool enabled, int days, int seats)
        {
            // Values are stored as given; the constructor places no limits on days or seats.
            Enabled = enabled;
            Days = days;
            Seats = seats;
        }

        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [JsonPropertyName("enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or Sets Days
        /// </summary>
        [JsonPropertyName("days")]
        public int Days { get; set; }

        /// <summary>
        /// Gets or Sets Seats
        /// </summary>
        [JsonPropertyName("seats")]
        public int Seats { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line, indented dump of the three values for debugging output.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PublicTrialOffer {\n");
            sb.Append("  Enabled: ").Append(Enabled).Append("\n");
            sb.Append("  Days: ").Append(Days).Append("\n");
            sb.Append("  Seats: ").Append(Seats).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No checks are made, so zero or negative days and seats pass validation.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PublicTrialOffer" />
    /// </summary>
    public class PublicTrialOfferJsonConverter : JsonConverter<PublicTrialOffer>
    {
        /// <summary>
        /// Deserializes json to <see cref="PublicTrialOffer" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PublicTrialOffer Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth is kept so the loop stops at this object's own end token and matches only keys
            // one level below it, not keys inside nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The nullable wrappers let a JSON null be recorded as set-but-null, which the later
            // checks turn into ArgumentNullException rather than a missing-key error.
            Client.Option<bool?> enabled = default;
            Client.Option<int?> days = default;
            Client.Option<int?> seats = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token for the key just read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "enabled":
                            // GetBoolean throws for anything but true or false, including the
                            // string "true".
                            enabled = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "days":
                            // GetInt32 throws for a number that is fractional or outside int
                            // range, e.g. 14.5 or 3000000000, and for a non-number token such as
                            // "14".
                            days = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "seats":
                            seats = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }
            // All presence checks run before any null check. For example,
            // {"enabled":true,"days":null} fails on the missing seats key before the null days is
            // looked at.
            if (!enabled.IsSet)
                throw new ArgumentException("Property is required for class PublicTrialOffer.", nameof(enabled));

            if (!days.IsSet)
                throw new ArgumentException("Property is required for class PublicTrialOffer.", nameof(days));

            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class PublicTrialOffer.", nameof(seats));

            if (enabled.IsSet && enabled.Value == null)
                throw new ArgumentNullException(nameof(enabled), "Property is not nullable for class PublicTrialOffer.");

            if (days.IsSet && days.Value == null)
                throw new ArgumentNullException(nameof(days), "Property is not nullable for class PublicTrialOffer.");

            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class PublicTrialOffer.");

            // Every Option is known to be set and non-null here. For example,
            // {"enabled":true,"days":14,"seats":3} gives PublicTrialOffer(true, 14, 3); extra keys
            // would have been ignored.
            return new PublicTrialOffer(enabled.Value.Value, days.Value.Value, seats.Value.Value);
        }

        /// <summary>
        /// Serializes a <see cref="PublicTrialOffer" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="publicTrialOffer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            PublicTrialOffer publicTrialOffer,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, publicTrialOffer, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PublicTrialOffer" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="publicTrialOffer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            PublicTrialOffer publicTrialOffer,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All three are written unconditionally, so Write's output always satisfies Read's
            // presence and null checks.
            writer.WriteBoolean("enabled", publicTrialOffer.Enabled);
            writer.WriteNumber("days", publicTrialOffer.Days);
            writer.WriteNumber("seats", publicTrialOffer.Seats);
        }
    }
}
