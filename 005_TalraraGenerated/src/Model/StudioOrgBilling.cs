/*
 * Carries an organisation record made of a Guid, a name, four lists of related records and three
 * signed whole numbers kept as text, and moves it between JSON and C#. StudioOrgBilling only holds
 * the values and can check the three text fields against a digits pattern through
 * IValidatableObject. StudioOrgBillingJsonConverter.Read walks one JSON object token by token and
 * stores each known property in an Option that records whether it appeared. It then rejects
 * missing or null properties before calling the constructor. Writing goes the other way: Write
 * opens an object, and WriteProperties checks for nulls first, then emits all nine properties in a
 * fixed order, passing the lists to JsonSerializer with the same options. Read never applies the
 * digits pattern, so a caller must run validation separately to catch text such as "1.5".
 */
using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioOrgBilling
    /// </summary>
    public class StudioOrgBilling : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioOrgBilling" /> class.
        /// </summary>
        /// <param name="orgId">orgId (required).</param>
        /// <param name="orgName">orgName (required).</param>
        /// <param name="payments">payments (required).</param>
        /// <param name="codes">codes (required).</param>
        /// <param name="orders">orders (required).</param>
        /// <param name="notices">notices (required).</param>
        /// <param name="received">received (required).</param>
        /// <param name="returned">returned (required).</param>
        /// <param name="net">net (required).</param>
        [JsonConstructor]
        public StudioOrgBilling(Guid orgId, string orgName, List<StudioPayment> payments, List<ActivationCode> codes, List<StudioOrder> orders, List<StudioRenewalNotice> notices, string received, string returned, string net)
        {
            // Stores every argument as given, with no null or pattern checks; only the converter's
            // Read performs null checks before calling here, so direct callers can still pass null
            // or non-numeric text.
            OrgId = orgId;
            OrgName = orgName;
            Payments = payments;
            Codes = codes;
            Orders = orders;
            Notices = notices;
            Received = received;
            Returned = returned;
            Net = net;
        }

        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [JsonPropertyName("orgId")]
        public Guid OrgId { get; set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [JsonPropertyName("orgName")]
        public string OrgName { get; set; }

        /// <summary>
        /// Gets or Sets Payments
        /// </summary>
        [JsonPropertyName("payments")]
        public List<StudioPayment> Payments { get; set; }

        /// <summary>
        /// Gets or Sets Codes
        /// </summary>
        [JsonPropertyName("codes")]
        public List<ActivationCode> Codes { get; set; }

        /// <summary>
        /// Gets or Sets Orders
        /// </summary>
        [JsonPropertyName("orders")]
        public List<StudioOrder> Orders { get; set; }

        /// <summary>
        /// Gets or Sets Notices
        /// </summary>
        [JsonPropertyName("notices")]
        public List<StudioRenewalNotice> Notices { get; set; }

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
            // Builds a multi-line dump for display. Lists are appended through their own ToString,
            // which for List<T> gives the type name rather than the items. A null OrgName or null
            // text field appends nothing, leaving only its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioOrgBilling {\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  Payments: ").Append(Payments).Append("\n");
            sb.Append("  Codes: ").Append(Codes).Append("\n");
            sb.Append("  Orders: ").Append(Orders).Append("\n");
            sb.Append("  Notices: ").Append(Notices).Append("\n");
            sb.Append("  Received: ").Append(Received).Append("\n");
            sb.Append("  Returned: ").Append(Returned).Append("\n");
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
            Regex receivedRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // A null Received skips the test, so null passes validation. The pattern allows one
            // optional leading minus followed by one or more digits: "-250" and "0" pass, while
            // "+5", "1.5", "1,000" and "" fail. In .NET, $ also matches before a final newline and
            // \d matches any Unicode decimal digit, so "12\n" passes.
            if (Received != null && !receivedRegex.Match(Received).Success)
            {
                // The message concatenates the Regex, whose ToString returns the pattern text. The
                // member name array lets validators attach the error to Received.
                yield return new ValidationResult("Invalid value for Received, must match a pattern of " + receivedRegex, new [] { "Received" });
            }

            // Returned (string) pattern
            Regex returnedRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // The method is an iterator, so each failing field yields its own result and all three
            // fields can be reported in one enumeration; nothing runs until a caller such as
            // Validator.TryValidateObject enumerates it.
            if (Returned != null && !returnedRegex.Match(Returned).Success)
            {
                yield return new ValidationResult("Invalid value for Returned, must match a pattern of " + returnedRegex, new [] { "Returned" });
            }

            // Net (string) pattern
            Regex netRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Same rule as Received and Returned; each field is checked on its own text only.
            if (Net != null && !netRegex.Match(Net).Success)
            {
                yield return new ValidationResult("Invalid value for Net, must match a pattern of " + netRegex, new [] { "Net" });
            }
        }
    }

    /// <summary>
    /// A Converter for <see cref="StudioOrgBilling"/>
    /// </summary>
    public class StudioOrgBillingJsonConverter : JsonConverter<StudioOrgBilling>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioOrgBilling"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioOrgBilling Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the depth of the opening token so the loop can recognise its matching close
            // and pick out only top-level property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the start token; a scalar such as a bare string
            // raises JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each property goes into an Option so later checks can tell "never appeared" (IsSet
            // false) from "appeared as null" (IsSet true, Value null).
            Option<Guid?> orgId = default;
            Option<string?> orgName = default;
            Option<List<StudioPayment>?> payments = default;
            Option<List<ActivationCode>?> codes = default;
            Option<List<StudioOrder>?> orders = default;
            Option<List<StudioRenewalNotice>?> notices = default;
            Option<string?> received = default;
            Option<string?> returned = default;
            Option<string?> net = default;

            while (utf8JsonReader.Read())
            {
                // Only a close token at the starting depth ends the loop. Closes belonging to
                // nested values of ignored properties sit deeper and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start ends on its matching close. Property names inside an array's
                // objects sit two levels deeper and fail the depth test below, so for an array
                // input no property is collected.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Accepts only names exactly one level below the start token, so an "orgId" nested
                // inside an ignored object is not mistaken for the top-level one.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value token. Each case then consumes that value;
                    // JsonSerializer.Deserialize leaves the reader on the value's last token, so
                    // the next Read reaches the following property.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive. A repeated name overwrites the earlier
                    // value, so the last occurrence wins.
                    switch (localVarJsonPropertyName)
                    {
                        case "orgId":
                            // A JSON null is kept as a null Guid, so the later not-nullable check
                            // throws ArgumentNullException; text that is not a Guid makes GetGuid
                            // throw.
                            orgId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "orgName":
                            // GetString returns null for a JSON null token, which is stored here
                            // and rejected later; the ! only silences the compiler. A number token
                            // makes GetString throw InvalidOperationException.
                            orgName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "payments":
                            // Hands the whole array to JsonSerializer with the same options, so
                            // StudioPayment elements use whatever converter those options supply;
                            // a JSON null yields a null list.
                            payments = new Option<List<StudioPayment>?>(JsonSerializer.Deserialize<List<StudioPayment>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "codes":
                            codes = new Option<List<ActivationCode>?>(JsonSerializer.Deserialize<List<ActivationCode>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "orders":
                            orders = new Option<List<StudioOrder>?>(JsonSerializer.Deserialize<List<StudioOrder>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "notices":
                            notices = new Option<List<StudioRenewalNotice>?>(JsonSerializer.Deserialize<List<StudioRenewalNotice>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "received":
                            // The value must be a JSON string: a bare number such as 250 makes
                            // GetString throw, and the digits pattern is not checked here.
                            received = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "returned":
                            returned = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "net":
                            net = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown properties are ignored. Their value tokens are not skipped but
                        // walked by the outer loop, where the depth tests keep them from ending
                        // the loop or being read as properties.
                        default:
                            break;
                    }
                }
            }

            // All nine presence checks run before any null check, so an object that lacks orgName
            // and has orgId null reports the missing orgName first. These throw ArgumentException,
            // not JsonException.
            if (!orgId.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgBilling.", nameof(orgId));

            if (!orgName.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgBilling.", nameof(orgName));

            if (!payments.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgBilling.", nameof(payments));

            if (!codes.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgBilling.", nameof(codes));

            if (!orders.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgBilling.", nameof(orders));

            if (!notices.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgBilling.", nameof(notices));

            if (!received.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgBilling.", nameof(received));

            if (!returned.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgBilling.", nameof(returned));

            if (!net.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgBilling.", nameof(net));

            // Check if orgId (Guid) is set
            if (orgId.IsSet && orgId.Value == null)
                throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class StudioOrgBilling.");

            // Check if orgName (string) is set
            if (orgName.IsSet && orgName.Value == null)
                throw new ArgumentNullException(nameof(orgName), "Property is not nullable for class StudioOrgBilling.");

            // Check if payments (List<StudioPayment>) is set
            if (payments.IsSet && payments.Value == null)
                throw new ArgumentNullException(nameof(payments), "Property is not nullable for class StudioOrgBilling.");

            // Check if codes (List<ActivationCode>) is set
            if (codes.IsSet && codes.Value == null)
                throw new ArgumentNullException(nameof(codes), "Property is not nullable for class StudioOrgBilling.");

            // Check if orders (List<StudioOrder>) is set
            if (orders.IsSet && orders.Value == null)
                throw new ArgumentNullException(nameof(orders), "Property is not nullable for class StudioOrgBilling.");

            // Check if notices (List<StudioRenewalNotice>) is set
            if (notices.IsSet && notices.Value == null)
                throw new ArgumentNullException(nameof(notices), "Property is not nullable for class StudioOrgBilling.");

            // Check if received (string) is set
            if (received.IsSet && received.Value == null)
                throw new ArgumentNullException(nameof(received), "Property is not nullable for class StudioOrgBilling.");

            // Check if returned (string) is set
            if (returned.IsSet && returned.Value == null)
                throw new ArgumentNullException(nameof(returned), "Property is not nullable for class StudioOrgBilling.");

            // Check if net (string) is set
            if (net.IsSet && net.Value == null)
                throw new ArgumentNullException(nameof(net), "Property is not nullable for class StudioOrgBilling.");

            // orgId needs a second .Value because Option<Guid?>.Value is a Guid? while the
            // constructor takes a Guid. The checks above guarantee that no unwrapped value is null
            // here.
            return new StudioOrgBilling(orgId.Value!.Value!, orgName.Value!, payments.Value!, codes.Value!, orders.Value!, notices.Value!, received.Value!, returned.Value!, net.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrgBilling"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrgBilling"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioOrgBilling studioOrgBilling, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces. WriteProperties is public, so the same
            // properties can also be written into an object that another converter has already
            // opened.
            writer.WriteStartObject();

            WriteProperties(writer, studioOrgBilling, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioOrgBilling"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioOrgBilling"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioOrgBilling studioOrgBilling, JsonSerializerOptions jsonSerializerOptions)
        {
            // All eight reference properties are checked before anything is written, so a null
            // throws ArgumentNullException before any property is emitted. OrgId is a Guid and
            // cannot be null.
            if (studioOrgBilling.OrgName == null)
                throw new ArgumentNullException(nameof(studioOrgBilling.OrgName), "Property is required for class StudioOrgBilling.");

            if (studioOrgBilling.Payments == null)
                throw new ArgumentNullException(nameof(studioOrgBilling.Payments), "Property is required for class StudioOrgBilling.");

            if (studioOrgBilling.Codes == null)
                throw new ArgumentNullException(nameof(studioOrgBilling.Codes), "Property is required for class StudioOrgBilling.");

            if (studioOrgBilling.Orders == null)
                throw new ArgumentNullException(nameof(studioOrgBilling.Orders), "Property is required for class StudioOrgBilling.");

            if (studioOrgBilling.Notices == null)
                throw new ArgumentNullException(nameof(studioOrgBilling.Notices), "Property is required for class StudioOrgBilling.");

            if (studioOrgBilling.Received == null)
                throw new ArgumentNullException(nameof(studioOrgBilling.Received), "Property is required for class StudioOrgBilling.");

            if (studioOrgBilling.Returned == null)
                throw new ArgumentNullException(nameof(studioOrgBilling.Returned), "Property is required for class StudioOrgBilling.");

            if (studioOrgBilling.Net == null)
                throw new ArgumentNullException(nameof(studioOrgBilling.Net), "Property is required for class StudioOrgBilling.");

            // Utf8JsonWriter writes a Guid as a hyphenated 36-character string, which GetGuid in
            // Read accepts back.
            writer.WriteString("orgId", studioOrgBilling.OrgId);
            writer.WriteString("orgName", studioOrgBilling.OrgName);

            // Each list is written through JsonSerializer with the caller's options, mirroring
            // Read, so element converters registered there apply in both directions; an empty list
            // becomes [].
            writer.WritePropertyName("payments");
            JsonSerializer.Serialize(writer, studioOrgBilling.Payments, jsonSerializerOptions);
            writer.WritePropertyName("codes");
            JsonSerializer.Serialize(writer, studioOrgBilling.Codes, jsonSerializerOptions);
            writer.WritePropertyName("orders");
            JsonSerializer.Serialize(writer, studioOrgBilling.Orders, jsonSerializerOptions);
            writer.WritePropertyName("notices");
            JsonSerializer.Serialize(writer, studioOrgBilling.Notices, jsonSerializerOptions);
            // These three are written as JSON strings, not numbers, matching Read, which accepts
            // only string tokens for them. The text goes out exactly as stored, without the digits
            // check.
            writer.WriteString("received", studioOrgBilling.Received);
            writer.WriteString("returned", studioOrgBilling.Returned);
            writer.WriteString("net", studioOrgBilling.Net);
        }
    }
}
