/*
 * Carries a duplicate-invoice check: a required supplier and invoice number, plus an optional
 * date, IQD amount and line id to exclude. Each optional value is held in an Option that records
 * whether it was ever set. The public optional properties read from and write into those Options,
 * so any assignment, even null, marks the value as set. CpDuplicateCheckJsonConverter reads
 * top-level properties into Options, requires supplier and invoiceNo, and passes the optional
 * Options straight to the constructor so that absence survives. WriteProperties then emits
 * optional properties only when they are set, and Validate caps the two text lengths and checks
 * the IQD pattern.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// CpDuplicateCheck
    /// </summary>
    public class CpDuplicateCheck : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpDuplicateCheck" /> class.
        /// </summary>
        /// <param name="supplier">supplier (required).</param>
        /// <param name="invoiceNo">invoiceNo (required).</param>
        /// <param name="occurredOn">Date.</param>
        /// <param name="iqd">IQD.</param>
        /// <param name="excludeLineId">Surrogate our only, tells API to exclude an existing line, optional.</param>
        [JsonConstructor]
        public CpDuplicateCheck(string supplier, string invoiceNo, Option<DateOnly?> occurredOn = default, Option<string> iqd = default, Option<string> excludeLineId = default)
        {
            // Supplier and InvoiceNo are stored without checks. The optional parameters default to
            // unset Options, so omitting them leaves their properties out of any JSON written
            // later.
            Supplier = supplier;
            InvoiceNo = invoiceNo;
            // The Option itself is kept, not just its value, so an unset value can be told apart
            // from one that was explicitly set. The Option properties are ignored by JSON and
            // hidden from editors, which leaves the plain properties to carry the values.
            OccurredOnOption = occurredOn;
            IqdOption = iqd;
            ExcludeLineIdOption = excludeLineId;
        }

        /// <summary>
        /// Gets or Sets Supplier
        /// </summary>
        [JsonPropertyName("supplier")]
        public string Supplier { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceNo
        /// </summary>
        [JsonPropertyName("invoiceNo")]
        public string InvoiceNo { get; set; }

        /// <summary>
        /// Used to track the state of Option OccurredOn
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> OccurredOnOption { get; private set; }

        /// <summary>
        /// Date
        /// </summary>
        [JsonPropertyName("occurredOn")]
        public DateOnly? OccurredOn { get { return this.OccurredOnOption.Value; } set { this.OccurredOnOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track the state of Option Iqd
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> IqdOption { get; private set; }

        /// <summary>
        /// IQD
        /// </summary>
        [JsonPropertyName("iqd")]
        public string Iqd { get { return this.IqdOption.Value; } set { this.IqdOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Option ExcludeLineId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ExcludeLineIdOption { get; private set; }

        /// <summary>
        /// Surrogate our only, tells API to exclude an existing line
        /// </summary>
        /// <value>Surrogate our only, tells API to exclude an existing line</value>
        [JsonPropertyName("excludeLineId")]
        public string ExcludeLineId { get { return this.ExcludeLineIdOption.Value; } set { this.ExcludeLineIdOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Optional properties that are unset or null print as empty values after their labels.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpDuplicateCheck {\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            sb.Append("  InvoiceNo: ").Append(InvoiceNo).Append("\n");
            sb.Append("  OccurredOn: ").Append(OccurredOn).Append("\n");
            sb.Append("  Iqd: ").Append(Iqd).Append("\n");
            sb.Append("  ExcludeLineId: ").Append(ExcludeLineId).Append("\n");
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
            // The check uses greater-than, so a 200-character supplier passes and a 201-character
            // one fails. A null supplier is not checked here.
            if (Supplier != null)
            {
                if (Supplier.Length > 200)
                {
                    yield return new ValidationResult("Invalid value for Supplier, length must be less than 200.", new [] { "Supplier" });
                }
            }

            if (InvoiceNo != null)
            {
                // Likewise, an invoice number of 60 characters passes and one of 61 fails.
                if (InvoiceNo.Length > 60)
                {
                    yield return new ValidationResult("Invalid value for InvoiceNo, length must be less than 60.", new [] { "InvoiceNo" });
                }
            }

            // Reads IqdOption.Value directly, so both an unset Iqd and one set to null skip the
            // check. The pattern allows only an optional minus followed by digits: "-1200" passes
            // and "12.00" fails.
            if (this.IqdOption.Value != null)
            {
                Regex regexIqd = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (this.IqdOption.Value != null && !regexIqd.Match(this.IqdOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Iqd, must match a pattern of " + regexIqd, new [] { "Iqd" });
                }
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CpDuplicateCheck" />
    /// </summary>
    public class CpDuplicateCheckJsonConverter : JsonConverter<CpDuplicateCheck>
    {
        /// <summary>
        /// Gets or sets the date format to use when serializing and deserializing OccurredOn.
        /// </summary>
        /// <value>Date format</value>
        public string OccurredOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="CpDuplicateCheck" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override CpDuplicateCheck Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's property names sit at currentDepth + 1 and its closing token at
            // currentDepth. Anything deeper is skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All five fields start unset. Only supplier and invoiceNo are required below; the
            // others may stay unset and are passed on unchanged.
            Option<string> supplier = default;
            Option<string> invoiceNo = default;
            Option<DateOnly?> occurredOn = default;
            Option<string> iqd = default;
            Option<string> excludeLineId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves onto the value. The string fields then need a string or null token,
                    // because GetString throws on numbers and other token kinds.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "supplier":
                            supplier = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "invoiceNo":
                            invoiceNo = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "occurredOn":
                            // The date is read through the caller's options; OccurredOnFormat is
                            // used only when writing.
                            occurredOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "iqd":
                            iqd = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "excludeLineId":
                            excludeLineId = new Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only the two required keys must appear. A missing one throws ArgumentException
            // before any null check runs.
            if (supplier.IsSet == false)
                throw new ArgumentException("Property is required for class CpDuplicateCheck.", nameof(supplier));

            if (invoiceNo.IsSet == false)
                throw new ArgumentException("Property is required for class CpDuplicateCheck.", nameof(invoiceNo));

            if (supplier.IsSet && supplier.Value == null)
                throw new ArgumentNullException(nameof(supplier), "Property is not nullable for class CpDuplicateCheck.");

            if (invoiceNo.IsSet && invoiceNo.Value == null)
                throw new ArgumentNullException(nameof(invoiceNo), "Property is not nullable for class CpDuplicateCheck.");

            // Optional keys may be absent but not null. "iqd": null throws ArgumentNullException,
            // whereas leaving iqd out simply keeps it unset.
            if (occurredOn.IsSet && occurredOn.Value == null)
                throw new ArgumentNullException(nameof(occurredOn), "Property is not nullable for class CpDuplicateCheck.");

            if (iqd.IsSet && iqd.Value == null)
                throw new ArgumentNullException(nameof(iqd), "Property is not nullable for class CpDuplicateCheck.");

            if (excludeLineId.IsSet && excludeLineId.Value == null)
                throw new ArgumentNullException(nameof(excludeLineId), "Property is not nullable for class CpDuplicateCheck.");

            // The optional Options are passed through unchanged, so a key absent from the input
            // stays absent when the object is written back.
            return new CpDuplicateCheck(supplier.Value, invoiceNo.Value, occurredOn, iqd, excludeLineId);
        }

        /// <summary>
        /// Serializes a <see cref="CpDuplicateCheck" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpDuplicateCheck cpDuplicateCheck, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties runs between the start and end tokens; if it throws, WriteEndObject
            // is never reached.
            WriteProperties(writer, cpDuplicateCheck, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CpDuplicateCheck" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CpDuplicateCheck cpDuplicateCheck, JsonSerializerOptions jsonSerializerOptions)
        {     
            // The required strings must be non-null. An optional string is rejected only when it
            // was set to null, so an unset Iqd passes while an Iqd assigned null throws.
            if (cpDuplicateCheck.Supplier == null)
                throw new ArgumentNullException(nameof(cpDuplicateCheck.Supplier), "Property is required for class CpDuplicateCheck.");

            if (cpDuplicateCheck.InvoiceNo == null)
                throw new ArgumentNullException(nameof(cpDuplicateCheck.InvoiceNo), "Property is required for class CpDuplicateCheck.");

            if (cpDuplicateCheck.IqdOption.IsSet && cpDuplicateCheck.Iqd == null)
                throw new ArgumentNullException(nameof(cpDuplicateCheck.Iqd), "Property is required for class CpDuplicateCheck.");

            if (cpDuplicateCheck.ExcludeLineIdOption.IsSet && cpDuplicateCheck.ExcludeLineId == null)
                throw new ArgumentNullException(nameof(cpDuplicateCheck.ExcludeLineId), "Property is required for class CpDuplicateCheck.");

            // The two required properties are always written, first and in this order.
            writer.WriteString("supplier", cpDuplicateCheck.Supplier);
            writer.WriteString("invoiceNo", cpDuplicateCheck.InvoiceNo);

            // Written only when the Option is set, using OccurredOnFormat and the invariant
            // culture to give year, month and day joined by literal hyphens.
            if (cpDuplicateCheck.OccurredOnOption.IsSet)
                writer.WriteString("occurredOn", cpDuplicateCheck.OccurredOnOption.Value.Value.ToString(OccurredOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            // Iqd and ExcludeLineId likewise appear only when set; the checks above ensure that a
            // set value here is non-null.
            if (cpDuplicateCheck.IqdOption.IsSet)
                writer.WriteString("iqd", cpDuplicateCheck.Iqd);

            if (cpDuplicateCheck.ExcludeLineIdOption.IsSet)
                writer.WriteString("excludeLineId", cpDuplicateCheck.ExcludeLineId);
        }
    }
}
