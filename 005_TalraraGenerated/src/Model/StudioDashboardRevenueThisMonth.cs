/*
 * Holds one month's figures as five strings: month plus the received, returned, gateway and net
 * amounts. It converts them to and from JSON by hand. Read collects each top-level key into an
 * Option<string>, requires all five keys to be present and non-null, and passes them to the
 * constructor without checking their contents. The whole-number format of the four amounts is
 * enforced only by Validate, which reports each failing field separately, so malformed amounts
 * surface only when validation is run. WriteProperties refuses any null field before writing and
 * emits every field as a JSON string.
 */
using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioDashboardRevenueThisMonth
    /// </summary>
    public class StudioDashboardRevenueThisMonth : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioDashboardRevenueThisMonth" /> class.
        /// </summary>
        /// <param name="month">month (required).</param>
        /// <param name="received">received (required).</param>
        /// <param name="returned">returned (required).</param>
        /// <param name="gateway">gateway (required).</param>
        /// <param name="net">net (required).</param>
        [JsonConstructor]
        public StudioDashboardRevenueThisMonth(string month, string received, string returned, string gateway, string net)
        {
            // Values are stored exactly as given. Nulls are not rejected here, but they make
            // WriteProperties throw later, and the amount format is checked only by Validate.
            Month = month;
            Received = received;
            Returned = returned;
            Gateway = gateway;
            Net = net;
        }

        /// <summary>
        /// Gets or Sets Month
        /// </summary>
        [JsonPropertyName("month")]
        public string Month { get; set; }

        /// <summary>
        /// Gets or Sets Received
        /// </summary>
        [JsonPropertyName("received")]
        public string Received { get; set; }

        /// <summary>
        /// Gets or Sets Returned
        /// </summary>
        [JsonPropertyName("returned")]
        public string Returned { get; set; }

        /// <summary>
        /// Gets or Sets Gateway
        /// </summary>
        [JsonPropertyName("gateway")]
        public string Gateway { get; set; }

        /// <summary>
        /// Gets or Sets Net
        /// </summary>
        [JsonPropertyName("net")]
        public string Net { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class StudioDashboardRevenueThisMonth {\n");
            // Prints one indented row per field. A null string appends nothing, so a missing value
            // shows as a bare label.
            sb.Append("  Month: ").Append(Month).Append("\n");
            sb.Append("  Received: ").Append(Received).Append("\n");
            sb.Append("  Returned: ").Append(Returned).Append("\n");
            sb.Append("  Gateway: ").Append(Gateway).Append("\n");
            sb.Append("  Net: ").Append(Net).Append("\n");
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
            // Received (string) pattern
            if (this.Received != null)
            {
                // The pattern accepts an optional leading minus followed by one or more digits.
                // For example, "1250" and "-40" pass, while "12.50", "+5", " 7" and the empty
                // string fail. In .NET, \d also matches non-ASCII decimal digits, so those match
                // as well.
                Regex regexReceived = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.Received != null && !regexReceived.Match(this.Received).Success)
                {
                    // The message embeds the pattern text through the Regex's string form. The
                    // member name lets callers tie the error to the Received field.
                    yield return new ValidationResult("Invalid value for Received, must match a pattern of " + regexReceived, new [] { "Received" });
                }
            }

            // Returned (string) pattern
            if (this.Returned != null)
            {
                // Returned follows the same whole-number rule. It is checked independently, so one
                // call can report several bad fields.
                Regex regexReturned = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.Returned != null && !regexReturned.Match(this.Returned).Success)
                {
                    yield return new ValidationResult("Invalid value for Returned, must match a pattern of " + regexReturned, new [] { "Returned" });
                }
            }

            // Gateway (string) pattern
            if (this.Gateway != null)
            {
                // Gateway uses the identical pattern, so a value with a decimal point such as
                // "3.10" is reported.
                Regex regexGateway = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.Gateway != null && !regexGateway.Match(this.Gateway).Success)
                {
                    yield return new ValidationResult("Invalid value for Gateway, must match a pattern of " + regexGateway, new [] { "Gateway" });
                }
            }

            // Net (string) pattern
            if (this.Net != null)
            {
                // Net is checked only for its format; nothing here compares it with Received,
                // Returned or Gateway.
                Regex regexNet = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.Net != null && !regexNet.Match(this.Net).Success)
                {
                    yield return new ValidationResult("Invalid value for Net, must match a pattern of " + regexNet, new [] { "Net" });
                }
            }

            // Month has no pattern check, so any non-null or null string passes validation for it.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="StudioDashboardRevenueThisMonth" />
    /// </summary>
    public class StudioDashboardRevenueThisMonthJsonConverter : JsonConverter<StudioDashboardRevenueThisMonth>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioDashboardRevenueThisMonth" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioDashboardRevenueThisMonth Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the starting depth so the loop can stop at the matching end token and read
            // only this object's own keys, not keys nested inside other values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object start or an array start throws JsonException before
            // any further token is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> month = default;
            Option<string> received = default;
            Option<string> returned = default;
            Option<string> gateway = default;
            Option<string> net = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the end token at the starting depth, so the closing tokens of nested
                // values inside unknown keys are walked past.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start count as this object's keys.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name onto its value so that GetString reads the value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "month":
                            // GetString returns null for a JSON null token, which the checks below
                            // reject. It throws if the value is a number, boolean, object or
                            // array, so {"month":5} fails here rather than at the required checks.
                            // A repeated key keeps its last value.
                            month = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "received":
                            // The amount is taken as text without checking its digits, so "abc" is
                            // accepted here and is caught only by Validate.
                            received = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "returned":
                            returned = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "gateway":
                            gateway = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "net":
                            net = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored, and any nested value they hold is skipped by
                        // the depth test.
                        default:
                            break;
                    }
                }
            }

            // Every presence check runs before any null check, so a body missing net and holding
            // "month":null reports the missing net first.
            if (!month.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardRevenueThisMonth.", nameof(month));

            if (!received.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardRevenueThisMonth.", nameof(received));

            if (!returned.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardRevenueThisMonth.", nameof(returned));

            if (!gateway.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardRevenueThisMonth.", nameof(gateway));

            if (!net.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardRevenueThisMonth.", nameof(net));

            // A key given as null passes the presence check but fails here with
            // ArgumentNullException. For example, {"net":null} with the other four keys present
            // fails on net.
            if (month.IsSet && month.Value == null)
                throw new ArgumentNullException(nameof(month), "Property is not nullable for class StudioDashboardRevenueThisMonth.");

            if (received.IsSet && received.Value == null)
                throw new ArgumentNullException(nameof(received), "Property is not nullable for class StudioDashboardRevenueThisMonth.");

            if (returned.IsSet && returned.Value == null)
                throw new ArgumentNullException(nameof(returned), "Property is not nullable for class StudioDashboardRevenueThisMonth.");

            if (gateway.IsSet && gateway.Value == null)
                throw new ArgumentNullException(nameof(gateway), "Property is not nullable for class StudioDashboardRevenueThisMonth.");

            if (net.IsSet && net.Value == null)
                throw new ArgumentNullException(nameof(net), "Property is not nullable for class StudioDashboardRevenueThisMonth.");

            // The null-forgiving operators rely on the checks above, which have already rejected
            // every unset or null value.
            return new StudioDashboardRevenueThisMonth(month.Value!, received.Value!, returned.Value!, gateway.Value!, net.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="StudioDashboardRevenueThisMonth" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDashboardRevenueThisMonth"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioDashboardRevenueThisMonth studioDashboardRevenueThisMonth, JsonSerializerOptions jsonSerializerOptions)
        {
            // Opens the object that WriteProperties fills, and closes it after all five keys are
            // written.
            writer.WriteStartObject();

            WriteProperties(writer, studioDashboardRevenueThisMonth, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="StudioDashboardRevenueThisMonth" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDashboardRevenueThisMonth"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioDashboardRevenueThisMonth studioDashboardRevenueThisMonth, JsonSerializerOptions jsonSerializerOptions)
        {
            // All five null checks run before any key is written, so a failure leaves only the
            // start object that Write already opened in the output.
            if (studioDashboardRevenueThisMonth.Month == null)
                throw new ArgumentNullException(nameof(studioDashboardRevenueThisMonth.Month), "Property is required for class StudioDashboardRevenueThisMonth.");

            if (studioDashboardRevenueThisMonth.Received == null)
                throw new ArgumentNullException(nameof(studioDashboardRevenueThisMonth.Received), "Property is required for class StudioDashboardRevenueThisMonth.");

            if (studioDashboardRevenueThisMonth.Returned == null)
                throw new ArgumentNullException(nameof(studioDashboardRevenueThisMonth.Returned), "Property is required for class StudioDashboardRevenueThisMonth.");

            if (studioDashboardRevenueThisMonth.Gateway == null)
                throw new ArgumentNullException(nameof(studioDashboardRevenueThisMonth.Gateway), "Property is required for class StudioDashboardRevenueThisMonth.");

            if (studioDashboardRevenueThisMonth.Net == null)
                throw new ArgumentNullException(nameof(studioDashboardRevenueThisMonth.Net), "Property is required for class StudioDashboardRevenueThisMonth.");

            // Amounts are written as JSON strings rather than numbers, matching what Read expects;
            // a numeric token for these keys would make Read throw.
            writer.WriteString("month", studioDashboardRevenueThisMonth.Month);
            writer.WriteString("received", studioDashboardRevenueThisMonth.Received);
            writer.WriteString("returned", studioDashboardRevenueThisMonth.Returned);
            writer.WriteString("gateway", studioDashboardRevenueThisMonth.Gateway);
            writer.WriteString("net", studioDashboardRevenueThisMonth.Net);
        }
    }
}
