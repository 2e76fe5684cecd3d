/*
 * Holds five payment figures as strings of signed whole digits and converts them to and from JSON.
 * The converter's Read walks the tokens of one object and fills one local Option for each known
 * property name. It then rejects any property that is missing or null before calling the
 * constructor. Write and WriteProperties go the other way: they refuse a null property and emit
 * all five as JSON strings. Validate only checks the digit pattern, and the converter never calls
 * it, so a value such as "12.50" deserializes without error until Validate runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PaymentTotals
    /// </summary>
    public partial class PaymentTotals : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentTotals" /> class.
        /// </summary>
        /// <param name="net">net.</param>
        /// <param name="collected">collected.</param>
        /// <param name="outstanding">outstanding.</param>
        /// <param name="overdue">overdue.</param>
        /// <param name="retentionHeld">retentionHeld.</param>
        [JsonConstructor]
        public PaymentTotals(string net, string collected, string outstanding, string overdue, string retentionHeld)
        {
            // The constructor accepts null for any argument; the non-null rule is enforced only in
            // the converter's Read and WriteProperties.
            Net = net;
            Collected = collected;
            Outstanding = outstanding;
            Overdue = overdue;
            RetentionHeld = retentionHeld;
        }
        
        /// <summary>
        /// Gets or Sets Net
        /// </summary>
        [JsonPropertyName("net")]
        public string Net { get; set; }

        /// <summary>
        /// Gets or Sets Collected
        /// </summary>
        [JsonPropertyName("collected")]
        public string Collected { get; set; }

        /// <summary>
        /// Gets or Sets Outstanding
        /// </summary>
        [JsonPropertyName("outstanding")]
        public string Outstanding { get; set; }

        /// <summary>
        /// Gets or Sets Overdue
        /// </summary>
        [JsonPropertyName("overdue")]
        public string Overdue { get; set; }

        /// <summary>
        /// Gets or Sets RetentionHeld
        /// </summary>
        [JsonPropertyName("retentionHeld")]
        public string RetentionHeld { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug dump with one line per property; a null property leaves
            // its line blank after the colon, because appending a null string adds nothing.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentTotals {\n");
            sb.Append("  Net: ").Append(Net).Append("\n");
            sb.Append("  Collected: ").Append(Collected).Append("\n");
            sb.Append("  Outstanding: ").Append(Outstanding).Append("\n");
            sb.Append("  Overdue: ").Append(Overdue).Append("\n");
            sb.Append("  RetentionHeld: ").Append(RetentionHeld).Append("\n");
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
            // Net (string) pattern
            Regex regexNet = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Null skips the pattern test, so a null Net yields no result here. The pattern allows
            // an optional leading minus and then one or more digits: "-1500" and "0" pass, while
            // "12.50", "+5", "" and "1,000" each fail.
            if (Net != null && !regexNet.Match(this.Net).Success)
            {
                // The message appends the Regex itself, whose ToString gives the pattern text.
                // This is an iterator, so results come lazily as the caller enumerates, and each
                // failing property adds one result, up to five in all.
                yield return new ValidationResult("Invalid value for Net, must match a pattern of " + regexNet, new [] { "Net" });
            }

            // Collected (string) pattern
            Regex regexCollected = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Same rule as Net; every Validate call builds a new Regex instance for each property.
            if (Collected != null && !regexCollected.Match(this.Collected).Success)
            {
                yield return new ValidationResult("Invalid value for Collected, must match a pattern of " + regexCollected, new [] { "Collected" });
            }

            // Outstanding (string) pattern
            Regex regexOutstanding = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (Outstanding != null && !regexOutstanding.Match(this.Outstanding).Success)
            {
                yield return new ValidationResult("Invalid value for Outstanding, must match a pattern of " + regexOutstanding, new [] { "Outstanding" });
            }

            // Overdue (string) pattern
            Regex regexOverdue = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (Overdue != null && !regexOverdue.Match(this.Overdue).Success)
            {
                yield return new ValidationResult("Invalid value for Overdue, must match a pattern of " + regexOverdue, new [] { "Overdue" });
            }

            // RetentionHeld (string) pattern
            Regex regexRetentionHeld = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (RetentionHeld != null && !regexRetentionHeld.Match(this.RetentionHeld).Success)
            {
                yield return new ValidationResult("Invalid value for RetentionHeld, must match a pattern of " + regexRetentionHeld, new [] { "RetentionHeld" });
            }

            // Reached once every property has passed or was null, so the sequence ends with
            // between zero and five results.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PaymentTotals" />
    /// </summary>
    public class PaymentTotalsJsonConverter : JsonConverter<PaymentTotals>
    {
        /// <summary>
        /// Returns a PaymentTotals from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PaymentTotals Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: property names exactly one level deeper belong to this
            // object, and the matching closing token comes back at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            // The reader must already be on the opening token; anything else, such as a bare
            // string, throws JsonException before any token is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            // An array start is also accepted; in that case the loop ends at the matching EndArray
            // instead of EndObject.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            // Each local keeps its default until its property name is met; a repeated name
            // overwrites the earlier value, so the last one wins.
            Option<string> net = default;
            Option<string> collected = default;
            Option<string> outstanding = default;
            Option<string> overdue = default;
            Option<string> retentionHeld = default;

            while (utf8JsonReader.Read())
            {
                // The depth comparison stops the closing brace of a nested object inside an
                // ignored property from ending the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are read, so the keys of a nested value,
                // e.g. an unknown "meta": {"net": "1"}, are passed over and not taken as this
                // object's net.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "net":
                            // GetString returns null for a JSON null, which a later check rejects.
                            // It throws InvalidOperationException for a number, bool, object or
                            // array, so an unquoted "net": 100 fails here.
                            net = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "collected":
                            collected = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "outstanding":
                            outstanding = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "overdue":
                            overdue = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "retentionHeld":
                            retentionHeld = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are ignored; their value tokens, even whole nested
                        // objects, are consumed by later turns of the loop, and the depth test
                        // keeps their inner names out.
                        default:
                            break;
                    }
                }
            }

            // All required checks run before any null check, so a missing property is reported
            // even when another property is null. These throw ArgumentException, not
            // JsonException.
            if (!net.IsSet)
                throw new ArgumentException("Property is required for class PaymentTotals.", nameof(net));

            if (!collected.IsSet)
                throw new ArgumentException("Property is required for class PaymentTotals.", nameof(collected));

            if (!outstanding.IsSet)
                throw new ArgumentException("Property is required for class PaymentTotals.", nameof(outstanding));

            if (!overdue.IsSet)
                throw new ArgumentException("Property is required for class PaymentTotals.", nameof(overdue));

            if (!retentionHeld.IsSet)
                throw new ArgumentException("Property is required for class PaymentTotals.", nameof(retentionHeld));

            // A property given as JSON null is rejected here with ArgumentNullException; IsSet is
            // already known to be true at this point, so the null test decides.
            if (net.IsSet && net.Value == null)
                throw new ArgumentNullException(nameof(net), "Property is not nullable for class PaymentTotals.");

            if (collected.IsSet && collected.Value == null)
                throw new ArgumentNullException(nameof(collected), "Property is not nullable for class PaymentTotals.");

            if (outstanding.IsSet && outstanding.Value == null)
                throw new ArgumentNullException(nameof(outstanding), "Property is not nullable for class PaymentTotals.");

            if (overdue.IsSet && overdue.Value == null)
                throw new ArgumentNullException(nameof(overdue), "Property is not nullable for class PaymentTotals.");

            if (retentionHeld.IsSet && retentionHeld.Value == null)
                throw new ArgumentNullException(nameof(retentionHeld), "Property is not nullable for class PaymentTotals.");

            
            // All five values are non-null strings here, but their digit pattern has not been
            // checked.
            return new PaymentTotals(net.Value!, collected.Value!, outstanding.Value!, overdue.Value!, retentionHeld.Value!);
        }

        /// <summary>
        /// Serializes a PaymentTotals
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            PaymentTotals paymentTotals,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties is public so its members can also be written into an object opened
            // elsewhere; Write adds the braces around it.
            writer.WriteStartObject();

            WriteProperties(writer, paymentTotals, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of PaymentTotals
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentTotals"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            PaymentTotals paymentTotals,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All five null checks come before the first WriteString, so a null property throws
            // before any member is written, although Write has already emitted the opening brace.
            if (paymentTotals.Net == null)
                throw new ArgumentNullException(nameof(paymentTotals.Net), "Property is required for class PaymentTotals.");

            if (paymentTotals.Collected == null)
                throw new ArgumentNullException(nameof(paymentTotals.Collected), "Property is required for class PaymentTotals.");

            if (paymentTotals.Outstanding == null)
                throw new ArgumentNullException(nameof(paymentTotals.Outstanding), "Property is required for class PaymentTotals.");

            if (paymentTotals.Overdue == null)
                throw new ArgumentNullException(nameof(paymentTotals.Overdue), "Property is required for class PaymentTotals.");

            if (paymentTotals.RetentionHeld == null)
                throw new ArgumentNullException(nameof(paymentTotals.RetentionHeld), "Property is required for class PaymentTotals.");

            // Values are written as JSON strings under the same names Read looks for, so output
            // read back by Read gives the same five values.
            writer.WriteString("net", paymentTotals.Net);
            writer.WriteString("collected", paymentTotals.Collected);
            writer.WriteString("outstanding", paymentTotals.Outstanding);
            writer.WriteString("overdue", paymentTotals.Overdue);
            writer.WriteString("retentionHeld", paymentTotals.RetentionHeld);
        }
    }
}
