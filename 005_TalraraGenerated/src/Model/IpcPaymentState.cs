using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// Represents the payment state of an IPC.
    /// </summary>
    public class IpcPaymentState : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcPaymentState" /> class.
        /// </summary>
        /// <param name="no">Certified number (starts at 1) (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="net">Net amount, integer as string (required).</param>
        /// <param name="collected">Collected amount to date, integer as string (required).</param>
        /// <param name="outstanding">Outstanding amount, integer as string (required).</param>
        /// <param name="overdueDays">Days payment is overdue; 0 when not yet overdue (required).</param>
        /// <param name="certifiedOn">Certification date.</param>
        /// <param name="dueOn">Payment due date.</param>
        [JsonConstructor]
        public IpcPaymentState(int no, IpcStatus status, string net, string collected, string outstanding, int overdueDays, DateOnly? certifiedOn = default, DateOnly? dueOn = default)
        {
            No = no;
            Status = status;
            Net = net;
            Collected = collected;
            Outstanding = outstanding;
            OverdueDays = overdueDays;
            CertifiedOn = certifiedOn;
            DueOn = dueOn;
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public IpcStatus Status { get; set; }

        /// <summary>
        /// Certified number (starts at 1)
        /// </summary>
        /// <value>Certified number (starts at 1)</value>
        [JsonPropertyName("no")]
        public int No { get; set; }

        /// <summary>
        /// Net amount, integer as string
        /// </summary>
        /// <value>Net amount, integer as string</value>
        [JsonPropertyName("net")]
        public string Net { get; set; }

        /// <summary>
        /// Collected amount to date, integer as string
        /// </summary>
        /// <value>Collected amount to date, integer as string</value>
        [JsonPropertyName("collected")]
        public string Collected { get; set; }

        /// <summary>
        /// Outstanding amount, integer as string
        /// </summary>
        /// <value>Outstanding amount, integer as string</value>
        [JsonPropertyName("outstanding")]
        public string Outstanding { get; set; }

        /// <summary>
        /// Days payment is overdue; 0 when not yet overdue
        /// </summary>
        /// <value>Days payment is overdue; 0 when not yet overdue</value>
        [JsonPropertyName("overdueDays")]
        public int OverdueDays { get; set; }

        /// <summary>
        /// Certification date
        /// </summary>
        /// <value>Certification date</value>
        [JsonPropertyName("certifiedOn")]
        public DateOnly? CertifiedOn { get; set; }

        /// <summary>
        /// Payment due date
        /// </summary>
        /// <value>Payment due date</value>
        [JsonPropertyName("dueOn")]
        public DateOnly? DueOn { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IpcPaymentState {\n");
            sb.Append("  No: ").Append(No).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Net: ").Append(Net).Append("\n");
            sb.Append("  Collected: ").Append(Collected).Append("\n");
            sb.Append("  Outstanding: ").Append(Outstanding).Append("\n");
            sb.Append("  OverdueDays: ").Append(OverdueDays).Append("\n");
            sb.Append("  CertifiedOn: ").Append(CertifiedOn).Append("\n");
            sb.Append("  DueOn: ").Append(DueOn).Append("\n");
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
            // No (int) minimum
            if (No < (int)1)
            {
                // The certified number counts from 1, so 0 or a negative value is reported as
                // invalid.
                yield return new ValidationResult("Invalid value for No, must be a value greater than or equal to 1.", [ "No" ]);
            }

            // Net (string) pattern
            Regex regexNet = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // A null amount is not reported here; the converter rejects null on both read and
            // write instead.
            if (Net != null && !regexNet.Match(Net).Success)
            {
                yield return new ValidationResult("Invalid value for Net, must match a pattern of " + regexNet, [ "Net" ]);
            }

            // Collected (string) pattern
            Regex regexCollected = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (Collected != null && !regexCollected.Match(Collected).Success)
            {
                yield return new ValidationResult("Invalid value for Collected, must match a pattern of " + regexCollected, [ "Collected" ]);
            }

            // Outstanding (string) pattern
            Regex regexOutstanding = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (Outstanding != null && !regexOutstanding.Match(Outstanding).Success)
            {
                yield return new ValidationResult("Invalid value for Outstanding, must match a pattern of " + regexOutstanding, [ "Outstanding" ]);
            }

            // OverdueDays (int) minimum
            if (OverdueDays < (int)0)
            {
                yield return new ValidationResult("Invalid value for OverdueDays, must be a value greater than or equal to 0.", [ "OverdueDays" ]);
            }

            // Validate is lazy; results come out only as the caller enumerates them, each failed
            // rule giving one result.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IpcPaymentState" />
    /// </summary>
    public class IpcPaymentStateJsonConverter : JsonConverter<IpcPaymentState>
    {
        /// <summary>
        /// The format to use when serializing CertifiedOn.
        /// </summary>
        public string CertifiedOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use when serializing DueOn.
        /// </summary>
        public string DueOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns an instance of <see cref="IpcPaymentState" /> by deserializing JSON via <see cref="Utf8JsonReader" />.
        /// </summary>
        /// <param name="utf8JsonReader">The <see cref="Utf8JsonReader"/>.</param>
        /// <param name="typeToConvert">The <see cref="Type"/>.</param>
        /// <param name="jsonSerializerOptions">An instance of <see cref="JsonSerializerOptions" />.</param>
        /// <returns>A new instance of <see cref="IpcPaymentState" />.</returns>
        public override IpcPaymentState Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The reader depth on entry is the depth of the opening token; a property belongs to
            // this object only when it sits one level deeper, and the loop stops at the matching
            // close token at this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start this value; a bare string, number or null here
            // is rejected before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
        
            // The start token is remembered so the loop ends on the matching EndObject or
            // EndArray, not on the first close token of a nested value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unset, so the checks after the loop can tell a missing key from a
            // key that was present with a null value.
            Option<int?> no = default;
            Option<IpcStatus?> status = default;
            Option<string?> net = default;
            Option<string?> collected = default;
            Option<string?> outstanding = default;
            Option<int?> overdueDays = default;
            Option<DateOnly?> certifiedOn = default;
            Option<DateOnly?> dueOn = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // The depth test skips property names inside nested values, so a nested "no" or
                // "net" never overwrites a top-level field.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value so each case below reads the
                    // value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "no":
                            // A JSON null is kept as a set but null value, so it fails later as
                            // not nullable rather than as missing. A non-integer or out-of-range
                            // number makes GetInt32 throw.
                            no = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "status":
                            // Status is read through the configured serializer options, so any
                            // converter registered for IpcStatus applies here.
                            status = new Option<IpcStatus?>(JsonSerializer.Deserialize<IpcStatus?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "net":
                            // A JSON null gives a null string here despite the null-forgiving
                            // operator; the not-nullable check after the loop rejects it.
                            net = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "collected":
                            collected = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "outstanding":
                            outstanding = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "overdueDays":
                            overdueDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "certifiedOn":
                            // A null date is allowed and stays null; only a missing key is an
                            // error.
                            certifiedOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "dueOn":
                            dueOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored, so the server can add fields without breaking
                        // this reader.
                        default:
                            break;
                    }
                }
            }

            // Missing keys are checked first, all before any null check, so an absent field always
            // reports "required" even if another field is null.
            if (!no.IsSet)
                throw new ArgumentException("Property is required for class IpcPaymentState.", nameof(no));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class IpcPaymentState.", nameof(status));

            if (!net.IsSet)
                throw new ArgumentException("Property is required for class IpcPaymentState.", nameof(net));

            if (!collected.IsSet)
                throw new ArgumentException("Property is required for class IpcPaymentState.", nameof(collected));

            if (!outstanding.IsSet)
                throw new ArgumentException("Property is required for class IpcPaymentState.", nameof(outstanding));

            if (!overdueDays.IsSet)
                throw new ArgumentException("Property is required for class IpcPaymentState.", nameof(overdueDays));

            // The two dates must be present as keys even though either may be null; a payload that
            // omits them is rejected.
            if (!certifiedOn.IsSet)
                throw new ArgumentException("Property is required for class IpcPaymentState.", nameof(certifiedOn));

            if (!dueOn.IsSet)
                throw new ArgumentException("Property is required for class IpcPaymentState.", nameof(dueOn));

            // Null checks cover only the non-nullable fields; certifiedOn and dueOn are
            // deliberately absent from this list.
            if (no.IsSet && no.Value == null)
                throw new ArgumentNullException(nameof(no), "Property is not nullable for class IpcPaymentState.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class IpcPaymentState.");

            if (net.IsSet && net.Value == null)
                throw new ArgumentNullException(nameof(net), "Property is not nullable for class IpcPaymentState.");

            if (collected.IsSet && collected.Value == null)
                throw new ArgumentNullException(nameof(collected), "Property is not nullable for class IpcPaymentState.");

            if (outstanding.IsSet && outstanding.Value == null)
                throw new ArgumentNullException(nameof(outstanding), "Property is not nullable for class IpcPaymentState.");

            if (overdueDays.IsSet && overdueDays.Value == null)
                throw new ArgumentNullException(nameof(overdueDays), "Property is not nullable for class IpcPaymentState.");

            // Safe to unwrap because the checks above ensured the value is set and not null.
            int noRawValue = no.Value.Value;

            IpcStatus statusRawValue = status.Value.Value;

            int overdueDaysRawValue = overdueDays.Value.Value;

            // The dates are passed as they are, so a JSON null becomes a null property.
            return new IpcPaymentState(noRawValue, statusRawValue, net.Value!, collected.Value!, outstanding.Value!, overdueDaysRawValue, certifiedOn.Value, dueOn.Value);
        }

        /// <summary>
        /// Serializes a <see cref="IpcPaymentState" />
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/>.</param>
        /// <param name="ipcPaymentState">The <see cref="IpcPaymentState" />.</param>
        /// <param name="jsonSerializerOptions">An instance of <see cref="JsonSerializerOptions" />.</param>
        public override void Write(
            Utf8JsonWriter writer,
            IpcPaymentState ipcPaymentState,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, ipcPaymentState, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IpcPaymentState" />
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/>.</param>
        /// <param name="ipcPaymentState">The <see cref="IpcPaymentState" />.</param>
        /// <param name="jsonSerializerOptions">An instance of <see cref="JsonSerializerOptions" />.</param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            IpcPaymentState ipcPaymentState,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Writing fails on a null amount string instead of emitting a JSON null that the
            // reader would reject.
            if (ipcPaymentState.Net == null)
                throw new ArgumentNullException(nameof(ipcPaymentState.Net), "Property is required for class IpcPaymentState.");

            if (ipcPaymentState.Collected == null)
                throw new ArgumentNullException(nameof(ipcPaymentState.Collected), "Property is required for class IpcPaymentState.");

            if (ipcPaymentState.Outstanding == null)
                throw new ArgumentNullException(nameof(ipcPaymentState.Outstanding), "Property is required for class IpcPaymentState.");

            // No and OverdueDays are written as they stand; their range limits are enforced only
            // by Validate, not here.
            writer.WriteNumber("no", ipcPaymentState.No);

            string? statusRawValue = IpcStatusValueConverter.ToJsonValue(ipcPaymentState.Status);
            writer.WriteString("status", statusRawValue);

            // Amounts are written as JSON strings, not numbers, matching what the reader expects.
            writer.WriteString("net", ipcPaymentState.Net);

            writer.WriteString("collected", ipcPaymentState.Collected);

            writer.WriteString("outstanding", ipcPaymentState.Outstanding);

            writer.WriteNumber("overdueDays", ipcPaymentState.OverdueDays);

            // A null date is still written as an explicit null, since the reader requires the key
            // to be present.
            if (ipcPaymentState.CertifiedOn != null)
                writer.WriteString("certifiedOn", ipcPaymentState.CertifiedOn.Value.ToString(CertifiedOnFormat, System.Globalization.CultureInfo.InvariantCulture));
            else 
                writer.WriteNull("certifiedOn");

            if (ipcPaymentState.DueOn != null)
                writer.WriteString("dueOn", ipcPaymentState.DueOn.Value.ToString(DueOnFormat, System.Globalization.CultureInfo.InvariantCulture));
            else 
                writer.WriteNull("dueOn");
        }
    }
}
