/*
 * Models a record of which party agreed, who acted and when, and converts it to and from JSON. The
 * converter's Read collects the three top-level properties into Options, checks that each is
 * present and then that each is non-null, and only then builds the record. Writing emits party as
 * the string from FinalPartyValueConverter and by as a plain string. at is formatted with AtFormat
 * under the invariant culture, so the output does not depend on the machine's locale.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Talrara.Generated.Client;
using Microsoft.Extensions.Hosting;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// FinalAgreement
    /// </summary>
    public class FinalAgreement : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinalAgreement" /> class.
        /// </summary>
        /// <param name="party">party (required).</param>
        /// <param name="by">by (required).</param>
        /// <param name="at">at (required).</param>
        [JsonConstructor]
        public FinalAgreement(FinalParty party, string by, DateTimeOffset at)
        {
            // The constructor trusts its arguments; the null and presence rules live only in the
            // converter, so By set to null in code is caught only when WriteProperties runs.
            Party = party;
            By = by;
            At = at;
        }

        /// <summary>
        /// Gets or Sets Party
        /// </summary>
        [JsonPropertyName("party")]
        public FinalParty Party { get; set; }

        /// <summary>
        /// Gets or Sets By
        /// </summary>
        [JsonPropertyName("by")]
        public string By { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // At is appended with the current culture's default formatting, not AtFormat, so this
            // text will not match the JSON value.
            var sb = new StringBuilder();
            sb.Append("class FinalAgreement {\n");
            sb.Append("  Party: ").Append(Party).Append("\n");
            sb.Append("  By: ").Append(By).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields nothing, because none of the three properties carries a constraint.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="FinalAgreement" />
    /// </summary>
    public class FinalAgreementJsonConverter : JsonConverter<FinalAgreement>
    {
        /// <summary>
        /// The format to use to serialize At
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="FinalAgreement" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override FinalAgreement Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Properties are recognised only one level below this depth, and the loop stops at the
            // matching closing token, so values nested inside party or at cannot end the scan.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<FinalParty?> party = default;
            Option<string> by = default;
            // party and at use nullable inner types so their Option can carry a null; by is a
            // reference type and holds null directly.
            Option<DateTimeOffset?> at = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "party":
                            party = new Option<FinalParty?>(JsonSerializer.Deserialize<FinalParty?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // The string is read straight from the token: a JSON null gives null,
                        // which is rejected later as ArgumentNullException, while a number or an
                        // object makes GetString throw InvalidOperationException.
                        case "by":
                            by = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // The value is read as a non-nullable DateTimeOffset, so a JSON null makes
                        // the serializer throw JsonException; parsing follows the serializer's own
                        // date rules, not AtFormat.
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing keys are reported in declaration order, so a body lacking both by and at
            // names only by.
            if (!party.IsSet)
                throw new ArgumentException("Property is required for class FinalAgreement.", nameof(party));

            if (!by.IsSet)
                throw new ArgumentException("Property is required for class FinalAgreement.", nameof(by));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class FinalAgreement.", nameof(at));

            if (party.IsSet && party.Value == null)
                throw new ArgumentNullException(nameof(party), "Property is not nullable for class FinalAgreement.");

            if (by.IsSet && by.Value == null)
                throw new ArgumentNullException(nameof(by), "Property is not nullable for class FinalAgreement.");

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class FinalAgreement.");

            // party and at are unwrapped twice, first the Option and then the Nullable; the checks
            // above ensure both hold values.
            return new FinalAgreement(party.Value!.Value!, by.Value!, at.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="FinalAgreement" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, FinalAgreement finalAgreement, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, finalAgreement, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="FinalAgreement" />
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, FinalAgreement finalAgreement, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only By can be null, since Party and At are value types, and checking it first means
            // no property is written before the exception.
            if (finalAgreement.By == null)
                throw new ArgumentNullException(nameof(finalAgreement.By), "Property is required for class FinalAgreement.");

            var partyRawValue = FinalPartyValueConverter.ToJsonValue(finalAgreement.Party);
            writer.WriteString("party", partyRawValue);
            writer.WriteString("by", finalAgreement.By);
            // AtFormat always writes seven fractional-second digits, so a time exactly on the
            // second ends in .0000000. K then adds the offset, such as +02:00, and the invariant
            // culture keeps the separators fixed.
            writer.WriteString("at", finalAgreement.At.ToString(AtFormat, CultureInfo.InvariantCulture));
        }
    }
}
