/*
 * Models a billing order that is exchanged as JSON and converts it in both directions.
 * BillingOrder holds eight values that are always present. It also holds three values that must
 * appear in the JSON but may be null (checkoutUrl, instructions, paidAt), and three optional ones
 * (lines, kind, prorate) whose presence is tracked in Option wrappers, so a field that was absent
 * stays absent when written back. BillingOrderJsonConverter.Read collects each top-level property
 * into an Option, rejects missing or wrongly null values, then calls the constructor; Write does
 * the reverse and emits the optional fields only when their Option is set. Validate checks ranges,
 * the amount pattern and string lengths separately from parsing, so a successfully read order can
 * still fail validation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Authentication;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Channels;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Web;
using Polly;
using Polly.Extensions.Http;
using Talrara.Generated.Model;
using Talrara.Generated.Client;

#pragma warning disable CS8618

namespace Talrara.Generated.Model
{
    /// <summary>
    /// An office&#39;s billing order (an invoice or checkout session).
    /// </summary>
    public class BillingOrder : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BillingOrder" /> class.
        /// </summary>
        [JsonConstructor]
        public BillingOrder(Guid id, PlanType planType, int seats, int months, string amount, PaymentProvider provider, OrderStatus status, DateTimeOffset createdAt, string? checkoutUrl = default, string? instructions = default, DateTimeOffset? paidAt = default, Option<List<BillingLine>?> lines = default, Option<string?> kind = default, Option<ProrateTerms?> prorate = default)
        {
            // Required values are assigned directly, with no range or pattern checks; those run
            // only when Validate is called.
            Id = id;
            PlanType = planType;
            Seats = seats;
            Months = months;
            Amount = amount;
            Provider = provider;
            Status = status;
            CreatedAt = createdAt;
            CheckoutUrl = checkoutUrl;
            Instructions = instructions;
            PaidAt = paidAt;
            // The caller's Option is stored unchanged, so an argument left at its default stays
            // marked as not set and Write will omit that field.
            LinesOption = lines;
            KindOption = kind;
            ProrateOption = prorate;
        }
        /// <summary>
        /// Gets or Sets PlanType
        /// </summary>
        [JsonPropertyName("planType")]
        public PlanType PlanType { get; set; }

        /// <summary>
        /// Gets or Sets Provider
        /// </summary>
        [JsonPropertyName("provider")]
        public PaymentProvider Provider { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public OrderStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets Seats
        /// </summary>
        [JsonPropertyName("seats")]
        public int Seats { get; set; }

        /// <summary>
        /// Gets or Sets Months
        /// </summary>
        [JsonPropertyName("months")]
        public int Months { get; set; }

        /// <summary>
        /// Monthly cost as a whole-number string of the office&#39;s base subunit — piastres (EGP), halalas (SAR), or cents (USD).  Stored as a string so the client can format by currency without float drift.
        /// </summary>
        /// <value>Monthly cost as a whole-number string of the office&#39;s base subunit — piastres (EGP), halalas (SAR), or cents (USD).  Stored as a string so the client can format by currency without float drift.</value>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [JsonPropertyName("createdAt")]
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets CheckoutUrl
        /// </summary>
        [JsonPropertyName("checkoutUrl")]
        public string? CheckoutUrl { get; set; }

        /// <summary>
        /// Gets or Sets Instructions
        /// </summary>
        [JsonPropertyName("instructions")]
        public string? Instructions { get; set; }

        /// <summary>
        /// Gets or Sets PaidAt
        /// </summary>
        [JsonPropertyName("paidAt")]
        public DateTimeOffset? PaidAt { get; set; }

        /// <summary>
        /// Used to track the state of Lines
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<BillingLine>?> LinesOption { get; private set; }

        /// <summary>
        /// The priced line items (add-ons, backdated backlog, proration) — populated on the admin-approved orders so the shortfall is itemized. Absent on un-approved orders.
        /// </summary>
        /// <value>The priced line items (add-ons, backdated backlog, proration) — populated on the admin-approved orders so the shortfall is itemized. Absent on un-approved orders.</value>
        [JsonPropertyName("lines")]
        public List<BillingLine>? Lines { get { return this.LinesOption; } set { this.LinesOption = new Option<List<BillingLine>?>(value); } }

        /// <summary>
        /// Used to track the state of Kind
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> KindOption { get; private set; }

        /// <summary>
        /// \&quot;new\&quot; for the initial subscription, \&quot;upgrade\&quot; for an add-on/proration charge, \&quot;renewal\&quot; otherwise.
        /// </summary>
        /// <value>\&quot;new\&quot; for the initial subscription, \&quot;upgrade\&quot; for an add-on/proration charge, \&quot;renewal\&quot; otherwise.</value>
        [JsonPropertyName("kind")]
        public string? Kind { get { return this.KindOption; } set { this.KindOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Prorate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ProrateTerms?> ProrateOption { get; private set; }

        /// <summary>
        /// How an upgrade charge was split across the old and new line (days used, cut, remaining). Absent on plain renewals/new orders.
        /// </summary>
        /// <value>How an upgrade charge was split across the old and new line (days used, cut, remaining). Absent on plain renewals/new orders.</value>
        [JsonPropertyName("prorate")]
        public ProrateTerms? Prorate { get { return this.ProrateOption; } set { this.ProrateOption = new Option<ProrateTerms?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "Name: value" line per property in constructor
            // order; a null property appends nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class BillingOrder {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  PlanType: ").Append(PlanType).Append("\n");
            sb.Append("  Seats: ").Append(Seats).Append("\n");
            sb.Append("  Months: ").Append(Months).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Provider: ").Append(Provider).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            sb.Append("  CheckoutUrl: ").Append(CheckoutUrl).Append("\n");
            sb.Append("  Instructions: ").Append(Instructions).Append("\n");
            sb.Append("  PaidAt: ").Append(PaidAt).Append("\n");
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Prorate: ").Append(Prorate).Append("\n");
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
                        // Seats (int) maximum
            if(this.Seats > (int)500)
            {
                // Seats must lie between 1 and 500 inclusive. Each bound is its own check: 0
                // yields only the minimum error, 501 only the maximum error, and validation
                // carries on to the remaining fields instead of stopping.
                yield return new ValidationResult("Invalid value for Seats, must be a value less than or equal to 500.", new [] { "Seats" });
            }

            // Seats (int) minimum
            if(this.Seats < (int)1)
            {
                yield return new ValidationResult("Invalid value for Seats, must be a value greater than or equal to 1.", new [] { "Seats" });
            }

            // Months (int) maximum
            if(this.Months > (int)12)
            {
                // Months is bounded 1 to 12 inclusive in the same way; 12 passes and 13 yields
                // this result.
                yield return new ValidationResult("Invalid value for Months, must be a value less than or equal to 12.", new [] { "Months" });
            }

            // Months (int) minimum
            if(this.Months < (int)1)
            {
                yield return new ValidationResult("Invalid value for Months, must be a value greater than or equal to 1.", new [] { "Months" });
            }

            // Amount (string) pattern
            if (this.Amount != null)
            {
                // The pattern accepts an optional leading minus followed by one or more digits and
                // nothing else. "12500" and "-300" pass, while "125.00", "1,250" and "" fail. A
                // null Amount skips this check entirely, although Read and WriteProperties both
                // reject a null Amount.
                Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexAmount.Match(this.Amount).Success)
                {
                    // The message embeds the pattern text, which the Regex supplies through its
                    // ToString.
                    yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
                }
            }

            // CheckoutUrl (string) maxLength
            if(this.CheckoutUrl != null && this.CheckoutUrl.Length > 2048)
            {
                // The test is strictly greater than, so a URL of exactly 2048 characters is
                // accepted and one of 2049 is reported; the 500 and 16 limits below work the same
                // way.
                yield return new ValidationResult("Invalid value for CheckoutUrl, length must be less than 2048.", new [] { "CheckoutUrl" });
            }

            // Instructions (string) maxLength
            if(this.Instructions != null && this.Instructions.Length > 500)
            {
                yield return new ValidationResult("Invalid value for Instructions, length must be less than 500.", new [] { "Instructions" });
            }

            // Kind (string) maxLength
            if(this.Kind != null && this.Kind.Length > 16)
            {
                // Only the length of Kind is checked here; any string of 16 characters or fewer
                // passes, whatever its content.
                yield return new ValidationResult("Invalid value for Kind, length must be less than 16.", new [] { "Kind" });
            }

            // Ends the sequence, so an order whose fields are all in range yields no results at
            // all.
            yield break;
        }
    }

    /// <summary>
    /// A custom JsonConverter for the <see cref="BillingOrder"/> class
    /// </summary>
    public class BillingOrderJsonConverter : JsonConverter<BillingOrder>
    {
        /// <summary>
        /// The format to use to serialize CreatedAt
        /// </summary>
        public string CreatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize PaidAt
        /// </summary>
        public string PaidAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a BillingOrder from the Json object
        /// </summary>
        /// <param name="utf8JsonReader">The Json reader</param>
        /// <param name="typeToConvert">The type to convert</param>
        /// <param name="jsonSerializerOptions">The serializer options</param>
        /// <returns>A BillingOrder</returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override BillingOrder Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the depth of the opening token so the loop can tell this object's own
            // properties and closing token apart from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on an opening token, so a null or a scalar here throws
            // JsonException. An opening array is also accepted, and in that case the loop ends at
            // the matching EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot starts unset. A property that appears sets its slot even when the JSON
            // value is null, which lets the checks after the loop tell "missing" apart from
            // "null".
            Option<Guid?> id = default;
            Option<PlanType?> planType = default;
            Option<int?> seats = default;
            Option<int?> months = default;
            Option<string?> amount = default;
            Option<PaymentProvider?> provider = default;
            Option<OrderStatus?> status = default;
            Option<DateTimeOffset?> createdAt = default;
            Option<string?> checkoutUrl = default;
            Option<string?> instructions = default;
            Option<DateTimeOffset?> paidAt = default;
            Option<List<BillingLine>?> lines = default;
            Option<string?> kind = default;
            Option<ProrateTerms?> prorate = default;

            // The loop also stops when the reader runs out of input, in which case the required
            // checks below report whatever was not seen.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are handled. A value read
                // through JsonSerializer.Deserialize leaves the reader on its last token, so
                // nested content is consumed. For an ignored property with an object value, the
                // loop walks its inner tokens and skips them because of their deeper depth.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which each case below reads
                    // in place.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null becomes a set Option holding null, which is rejected
                            // after the loop; a string that is not a GUID makes GetGuid throw.
                            id = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "planType":
                            // Enum values are read through the serializer, so the converters
                            // registered in the options decide how the JSON string maps to a
                            // value.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seats":
                            // GetInt32 throws when the number has a fraction or lies outside the
                            // int range, e.g. 3000000000. Such input fails here rather than in
                            // Validate.
                            seats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "months":
                            months = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "amount":
                            // GetString returns null for a JSON null and throws for a number
                            // token, so the amount must be sent quoted, like "12500".
                            amount = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "provider":
                            provider = new Option<PaymentProvider?>(JsonSerializer.Deserialize<PaymentProvider?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "status":
                            status = new Option<OrderStatus?>(JsonSerializer.Deserialize<OrderStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "createdAt":
                            // createdAt is read as a non-nullable DateTimeOffset, so a JSON null
                            // here fails inside the serializer rather than at the null check
                            // below.
                            createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "checkoutUrl":
                            checkoutUrl = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "instructions":
                            instructions = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "paidAt":
                            // paidAt is read as nullable; a JSON null is accepted and reaches the
                            // constructor as null.
                            paidAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lines":
                            // The whole array, including each BillingLine item, is read through
                            // the serializer with the same options.
                            lines = new Option<List<BillingLine>?>(JsonSerializer.Deserialize<List<BillingLine>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "kind":
                            kind = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "prorate":
                            prorate = new Option<ProrateTerms?>(JsonSerializer.Deserialize<ProrateTerms?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown property names are ignored; their value token is left for the
                        // loop to pass over.
                        default:
                            break;
                    }
                }
            }

            // These eleven properties must appear in the JSON. checkoutUrl, instructions and
            // paidAt must be present even though their values may be null, while lines, kind and
            // prorate are not checked here and may be omitted. These throw ArgumentException, not
            // JsonException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(id));

            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(planType));

            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(seats));

            if (!months.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(months));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(amount));

            if (!provider.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(provider));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(status));

            if (!createdAt.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(createdAt));

            if (!checkoutUrl.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(checkoutUrl));

            if (!instructions.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(instructions));

            if (!paidAt.IsSet)
                throw new ArgumentException("Property is required for class BillingOrder.", nameof(paidAt));

            // The eight always-present values may not be null. A missing key is reported above as
            // ArgumentException, and a null value here as ArgumentNullException.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class BillingOrder.");

            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class BillingOrder.");

            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class BillingOrder.");

            if (months.IsSet && months.Value == null)
                throw new ArgumentNullException(nameof(months), "Property is not nullable for class BillingOrder.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class BillingOrder.");

            if (provider.IsSet && provider.Value == null)
                throw new ArgumentNullException(nameof(provider), "Property is not nullable for class BillingOrder.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class BillingOrder.");

            if (createdAt.IsSet && createdAt.Value == null)
                throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class BillingOrder.");

            // For the optional fields the null check applies only when the key is present, so
            // {"kind": null} fails while omitting kind succeeds.
            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class BillingOrder.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class BillingOrder.");

            if (prorate.IsSet && prorate.Value == null)
                throw new ArgumentNullException(nameof(prorate), "Property is not nullable for class BillingOrder.");

            // The first Value unwraps the Option and the second unwraps the Nullable; neither can
            // be null after the checks above. The three optional fields are passed as whole
            // Options, so their unset state carries into the object.
            return new BillingOrder(id.Value!.Value!, planType.Value!.Value!, seats.Value!.Value!, months.Value!.Value!, amount.Value!, provider.Value!.Value!, status.Value!.Value!, createdAt.Value!.Value!, checkoutUrl.Value, instructions.Value, paidAt.Value, lines, kind, prorate);
        }

        /// <summary>
        /// Serializes a BillingOrder
        /// </summary>
        /// <param name="writer">The Json writer</param>
        /// <param name="billingOrder">The instance to serialize</param>
        /// <param name="jsonSerializerOptions">The jsonSerializerOptions</param>
        public override void Write(Utf8JsonWriter writer, BillingOrder billingOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only opens and closes the object. WriteProperties can also be called on its
            // own to append these fields into an object that another writer already opened.
            writer.WriteStartObject();

            WriteProperties(writer, billingOrder, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of BillingOrder
        /// </summary>
        /// <param name="writer">The Json writer</param>
        /// <param name="billingOrder">The instance to serialize</param>
        /// <param name="jsonSerializerOptions">The jsonSerializerOptions</param>
        public void WriteProperties(Utf8JsonWriter writer, BillingOrder billingOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before any output, so a failure throws without writing partial
            // fields. Lines, Kind and Prorate reject a value that is set but null, matching Read;
            // assigning null through one of their setters marks the field as set and makes this
            // throw, whereas never assigning it simply omits the field.
            if (billingOrder.Amount == null)
                throw new ArgumentNullException(nameof(billingOrder.Amount), "Property is required for class BillingOrder.");

            if (billingOrder.LinesOption.IsSet && billingOrder.Lines == null)
                throw new ArgumentNullException(nameof(billingOrder.Lines), "Property is required for class BillingOrder.");

            if (billingOrder.KindOption.IsSet && billingOrder.Kind == null)
                throw new ArgumentNullException(nameof(billingOrder.Kind), "Property is required for class BillingOrder.");

            if (billingOrder.ProrateOption.IsSet && billingOrder.Prorate == null)
                throw new ArgumentNullException(nameof(billingOrder.Prorate), "Property is required for class BillingOrder.");

            // The GUID is written as a JSON string in its standard hyphenated form.
            writer.WriteString("id", billingOrder.Id);
            // Enum values are turned into their JSON strings by the per-type value converters, not
            // by the serializer options that Read uses.
            string planTypeRawValue = PlanTypeValueConverter.ToJsonValue(billingOrder.PlanType);
            writer.WriteString("planType", planTypeRawValue);

            // Seats and Months are written as JSON numbers with no range check, so values that
            // Validate would reject are still emitted.
            writer.WriteNumber("seats", billingOrder.Seats);

            writer.WriteNumber("months", billingOrder.Months);

            // Amount is written as a JSON string, never as a number, so the whole-subunit digits
            // pass through unchanged.
            writer.WriteString("amount", billingOrder.Amount);

            string providerRawValue = PaymentProviderValueConverter.ToJsonValue(billingOrder.Provider);
            writer.WriteString("provider", providerRawValue);

            string statusRawValue = OrderStatusValueConverter.ToJsonValue(billingOrder.Status);
            writer.WriteString("status", statusRawValue);

            // The format gives the date and time to seven fractional digits followed by the offset
            // through K. The invariant culture keeps the output independent of the current
            // culture. CreatedAtFormat has a private setter, so from outside this class it is
            // always the default shown.
            writer.WriteString("createdAt", billingOrder.CreatedAt.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // checkoutUrl, instructions and paidAt are always written, as JSON null when empty,
            // because Read requires these keys to be present.
            if (billingOrder.CheckoutUrl != null)
                writer.WriteString("checkoutUrl", billingOrder.CheckoutUrl);
            else
                writer.WriteNull("checkoutUrl");

            if (billingOrder.Instructions != null)
                writer.WriteString("instructions", billingOrder.Instructions);
            else
                writer.WriteNull("instructions");

            // PaidAt uses its own format property, whose default matches CreatedAt's.
            if (billingOrder.PaidAt.HasValue)
                writer.WriteString("paidAt", billingOrder.PaidAt.Value.ToString(PaidAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("paidAt");

            // Optional fields are written only when their Option is set, so an order read without
            // lines is written back without lines rather than with null.
            if (billingOrder.LinesOption.IsSet)
            {
                writer.WritePropertyName("lines");
                JsonSerializer.Serialize(writer, billingOrder.Lines, jsonSerializerOptions);
            }
            if (billingOrder.KindOption.IsSet)
                writer.WriteString("kind", billingOrder.Kind);

            if (billingOrder.ProrateOption.IsSet)
            {
                // Prorate is serialized through the options, so whichever converter is registered
                // for ProrateTerms decides its JSON shape.
                writer.WritePropertyName("prorate");
                JsonSerializer.Serialize(writer, billingOrder.Prorate, jsonSerializerOptions);
            }
        }
    }
}
