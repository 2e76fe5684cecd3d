#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Web;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

    /// <summary>
    /// Pre-fill every field you want locked; omitted fields let the recipient choose. Extra fields are rejected (strict).
    /// </summary>
    public class IssueCodeRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IssueCodeRequest" /> class.
        /// </summary>
        /// <param name="orgId">Target organization. (required)</param>
        /// <param name="planType">planType</param>
        /// <param name="seats">Seats to grant, 1–500. (required)</param>
        /// <param name="months">Coverage in months (1, 3, 6, or 12). (required)</param>
        /// <param name="validDays">How long the code stays redeemable, 1–90. (required)</param>
        /// <param name="note">Staff-only note (max 500 chars). (required)</param>
        /// <param name="discountPct">Whole-percent discount to lock in, 0–100.</param>
        /// <param name="discountReason">Why this discount was given (max 200 chars).</param>
        /// <param name="projects">Max concurrent projects (0–10000); overrides org default.</param>
        /// <param name="prorated">Prepay and add extra seats (mutually exclusive with coverage).</param>
        [JsonConstructor]
        public IssueCodeRequest(Guid orgId, PlanType planType, int seats, MonthsEnum months, int validDays, string note, Option<int?> discountPct = default, Option<string?> discountReason = default, Option<int?> projects = default, Option<bool?> prorated = default)
        {
            // Required values are stored as given; range checks run only through Validate, so an
            // out-of-range seat count or day count is accepted here without error.
            OrgId = orgId;
            PlanType = planType;
            Seats = seats;
            Months = months;
            ValidDays = validDays;
            Note = note;
            // Optional fields keep their Option wrapper, so "not sent" stays distinct from "sent",
            // and the writer emits only fields whose Option is set.
            DiscountPctOption = discountPct;
            DiscountReasonOption = discountReason;
            ProjectsOption = projects;
            ProratedOption = prorated;
        }

        /// <summary>
        /// Gets or Sets PlanType
        /// </summary>
        [JsonPropertyName("planType")]
        public PlanType PlanType { get; set; }

        /// <summary>
        /// Coverage in months (1, 3, 6, or 12).
        /// </summary>
        /// <value>Coverage in months (1, 3, 6, or 12).</value>
        public enum MonthsEnum
        {
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            NUMBER_1 = 1,

            /// <summary>
            /// Enum NUMBER_3 for value: 3
            /// </summary>
            NUMBER_3 = 3,

            /// <summary>
            /// Enum NUMBER_6 for value: 6
            /// </summary>
            NUMBER_6 = 6,

            /// <summary>
            /// Enum NUMBER_12 for value: 12
            /// </summary>
            NUMBER_12 = 12
        }

        /// <summary>
        /// Returns <see cref="MonthsEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="MonthsEnum"/></returns>
        public static MonthsEnum MonthsEnumFromString(string value)
        {
            // Matching is an exact ordinal string compare against invariant-culture digits, so
            // "01", " 3" or "3.0" do not match and fall through to the exception.
            if (value.Equals(1.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_1;

            if (value.Equals(3.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_3;

            if (value.Equals(6.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_6;

            if (value.Equals(12.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_12;

            // Any value outside 1, 3, 6 or 12 throws here; callers that need a soft failure use
            // MonthsEnumFromStringOrDefault instead.
            throw new NotImplementedException($"Could not convert value to type MonthsEnum: '{value}'");
        }

        /// <summary>
        /// Returns <see cref="MonthsEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="MonthsEnum"/></returns>
        public static MonthsEnum? MonthsEnumFromStringOrDefault(string value)
        {
            if (value.Equals(1.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_1;

            if (value.Equals(3.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_3;

            if (value.Equals(6.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_6;

            if (value.Equals(12.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_12;

            // Null signals an unsupported month count; the JSON reader turns this into a
            // JsonException rather than storing a bad enum.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="MonthsEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="int"/></returns>
        public static int MonthsEnumToJsonValue(MonthsEnum value)
        {
            // The enum's numeric values equal the month counts, so the cast yields the wire value
            // directly, for example NUMBER_12 becomes 12.
            return (int) value;
        }

        /// <summary>
        /// Coverage in months (1, 3, 6, or 12).
        /// </summary>
        /// <value>Coverage in months (1, 3, 6, or 12).</value>
        [JsonPropertyName("months")]
        public MonthsEnum Months { get; set; }

        /// <summary>
        /// Target organization.
        /// </summary>
        /// <value>Target organization.</value>
        [JsonPropertyName("orgId")]
        public Guid OrgId { get; set; }

        /// <summary>
        /// Seats to grant, 1–500.
        /// </summary>
        /// <value>Seats to grant, 1–500.</value>
        [JsonPropertyName("seats")]
        public int Seats { get; set; }

        /// <summary>
        /// How long the code stays redeemable, 1–90.
        /// </summary>
        /// <value>How long the code stays redeemable, 1–90.</value>
        [JsonPropertyName("validDays")]
        public int ValidDays { get; set; }

        /// <summary>
        /// Staff-only note (max 500 chars).
        /// </summary>
        /// <value>Staff-only note (max 500 chars).</value>
        [JsonPropertyName("note")]
        public string Note { get; set; }

        /// <summary>
        /// Used to track the state of DiscountPct
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DiscountPctOption { get; private set; }

        /// <summary>
        /// Whole-percent discount to lock in, 0–100.
        /// </summary>
        /// <value>Whole-percent discount to lock in, 0–100.</value>
        [JsonPropertyName("discountPct")]
        public int? DiscountPct { get { return this.DiscountPctOption.Value; } set { this.DiscountPctOption = new Option<int?>(value); } }

        /// <summary>
        /// Used to track the state of DiscountReason
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DiscountReasonOption { get; private set; }

        /// <summary>
        /// Why this discount was given (max 200 chars).
        /// </summary>
        /// <value>Why this discount was given (max 200 chars).</value>
        [JsonPropertyName("discountReason")]
        public string? DiscountReason { get { return this.DiscountReasonOption.Value; } set { this.DiscountReasonOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Projects
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> ProjectsOption { get; private set; }

        /// <summary>
        /// Max concurrent projects (0–10000); overrides org default.
        /// </summary>
        /// <value>Max concurrent projects (0–10000); overrides org default.</value>
        [JsonPropertyName("projects")]
        public int? Projects { get { return this.ProjectsOption.Value; } set { this.ProjectsOption = new Option<int?>(value); } }


        /// <summary>
        /// Used to track the state of Prorated
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> ProratedOption { get; private set; }

        /// <summary>
        /// Prepay and add extra seats (mutually exclusive with coverage).
        /// </summary>
        /// <value>Prepay and add extra seats (mutually exclusive with coverage).</value>
        [JsonPropertyName("prorated")]
        public bool? Prorated { get { return this.ProratedOption.Value; } set { this.ProratedOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every field is printed, including the staff note and discount reason, so this output
            // carries their full text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IssueCodeRequest {\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  PlanType: ").Append(PlanType).Append("\n");
            sb.Append("  Seats: ").Append(Seats).Append("\n");
            sb.Append("  Months: ").Append(Months).Append("\n");
            sb.Append("  ValidDays: ").Append(ValidDays).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            // Unset optional fields print as empty text, the same as fields explicitly set to
            // null.
            sb.Append("  DiscountPct: ").Append(DiscountPct).Append("\n");
            sb.Append("  DiscountReason: ").Append(DiscountReason).Append("\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
            sb.Append("  Prorated: ").Append(Prorated).Append("\n");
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
            // Seats (int) maximum
            if (Seats > (int)500)
            {
                // Each bound gets its own result, so several failures can be reported together for
                // a single request.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Seats, must be a value less than or equal to 500.", new [] { "Seats" });
            }

            // Seats (int) minimum
            if (Seats < (int)1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Seats, must be a value greater than or equal to 1.", new [] { "Seats" });
            }

            // ValidDays (int) maximum
            if (ValidDays > (int)90)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ValidDays, must be a value less than or equal to 90.", new [] { "ValidDays" });
            }

            // ValidDays (int) minimum
            if (ValidDays < (int)1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ValidDays, must be a value greater than or equal to 1.", new [] { "ValidDays" });
            }

            // Note (string) maxLength
            if (this.Note != null && this.Note.Length > 500)
            {
                // The check is strictly greater than 500, so a note of exactly 500 characters
                // passes even though the message says "less than 500".
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be less than 500.", new[] { "Note" });
            }

            // DiscountPct (int?) maximum
            if(this.DiscountPctOption.IsSet && this.DiscountPct > (int?)100)
            {
                // The range checks apply only when the Option is set, so an omitted discount is
                // never flagged; a set but null value compares false and is not flagged here
                // either.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DiscountPct, must be a value less than or equal to 100.", new [] { "DiscountPct" });
            }

            // DiscountPct (int?) minimum
            if(this.DiscountPctOption.IsSet && this.DiscountPct < (int?)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DiscountPct, must be a value greater than or equal to 0.", new [] { "DiscountPct" });
            }

            // DiscountReason (string) maxLength
            if (this.DiscountReason != null && this.DiscountReason.Length > 200)
            {
                // A reason of exactly 200 characters passes; only 201 or more is rejected.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DiscountReason, length must be less than 200.", new[] { "DiscountReason" });
            }

            // Projects (int?) maximum
            if(this.ProjectsOption.IsSet && this.Projects > (int?)10000)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Projects, must be a value less than or equal to 10000.", new [] { "Projects" });
            }

            // Projects (int?) minimum
            if(this.ProjectsOption.IsSet && this.Projects < (int?)0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Projects, must be a value greater than or equal to 0.", new [] { "Projects" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A JsonConverter for type <see cref="IssueCodeRequest" />
    /// </summary>
    public class IssueCodeRequestJsonConverter : JsonConverter<IssueCodeRequest>
    {
        /// <summary>
        /// The method called when a new instance of T is required
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IssueCodeRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is recorded so the loop can tell this object's own closing token
            // from the closing tokens of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array is accepted as a start token as well as an object; in that case the loop
            // reads until the matching EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<Guid?> orgId = default;
            Option<PlanType?> planType = default;
            Option<int?> seats = default;
            Option<IssueCodeRequest.MonthsEnum?> months = default;
            Option<int?> validDays = default;
            Option<string?> note = default;
            Option<int?> discountPct = default;
            Option<string?> discountReason = default;
            Option<int?> projects = default;
            Option<bool?> prorated = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops only at the end token at the starting depth; a nested object's
                // EndObject sits deeper and does not end the read.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the start are read, so keys inside nested
                // values are never mistaken for this object's fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This advances from the property name to its value token, which the switch
                    // below then reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "orgId":
                            orgId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "planType":
                            // planType is read through the serializer options, so its wire format
                            // depends on the converter registered for PlanType.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seats":
                            seats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "months":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                months = new Option<IssueCodeRequest.MonthsEnum?>(null);
                            else
                            {
                                // months must be a JSON number; a quoted "3" makes GetInt32 throw
                                // instead of being parsed.
                                int rawValue = utf8JsonReader.GetInt32();
                                IssueCodeRequest.MonthsEnum? tmpMonths = IssueCodeRequest.MonthsEnumFromStringOrDefault(rawValue.ToString(CultureInfo.InvariantCulture));
                                // Unsupported numbers such as 2 or 24 are rejected here during
                                // reading, before any validation runs.
                                if (tmpMonths == null)
                                    throw new JsonException();

                                months = new Option<IssueCodeRequest.MonthsEnum?>(tmpMonths);
                            }
                            break;
                        case "validDays":
                            validDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "note":
                            // The null-forgiving operator only hides a compiler warning; a JSON
                            // null still yields null, which is caught by the not-nullable check
                            // below.
                            note = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "discountPct":
                            discountPct = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "discountReason":
                            discountReason = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "projects":
                            projects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "prorated":
                            prorated = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are skipped without error. A nested value under an unknown
                        // key is passed over by the depth check, not rejected.
                        default:
                            break;
                    }
                }
            }

            // The missing-field checks run before the null checks, so an absent field reports
            // "required" while an explicit null reports "not nullable".
            if (!orgId.IsSet)
                throw new ArgumentException("Property is required for class IssueCodeRequest.", nameof(orgId));

            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class IssueCodeRequest.", nameof(planType));

            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class IssueCodeRequest.", nameof(seats));

            if (!months.IsSet)
                throw new ArgumentException("Property is required for class IssueCodeRequest.", nameof(months));

            if (!validDays.IsSet)
                throw new ArgumentException("Property is required for class IssueCodeRequest.", nameof(validDays));

            if (!note.IsSet)
                throw new ArgumentException("Property is required for class IssueCodeRequest.", nameof(note));

            if (orgId.IsSet)
                if (orgId.Value == null)
                    throw new ArgumentNullException(nameof(orgId), "Property is not nullable for class IssueCodeRequest.");

            if (planType.IsSet)
                if (planType.Value == null)
                    throw new ArgumentNullException(nameof(planType), "Property is not nullable for class IssueCodeRequest.");

            if (seats.IsSet)
                if (seats.Value == null)
                    throw new ArgumentNullException(nameof(seats), "Property is not nullable for class IssueCodeRequest.");

            if (months.IsSet)
                if (months.Value == null)
                    throw new ArgumentNullException(nameof(months), "Property is not nullable for class IssueCodeRequest.");

            if (validDays.IsSet)
                if (validDays.Value == null)
                    throw new ArgumentNullException(nameof(validDays), "Property is not nullable for class IssueCodeRequest.");

            // A note sent as null fails here even though the constructor parameter is a
            // non-nullable string.
            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class IssueCodeRequest.");

            // Optional fields may be omitted, but when present they must be non-null; sending
            // "discountPct": null is an error, not a way to clear the value.
            if (discountPct.IsSet && discountPct.Value == null)
                throw new ArgumentNullException(nameof(discountPct), "Property is not nullable for class IssueCodeRequest.");

            if (discountReason.IsSet && discountReason.Value == null)
                throw new ArgumentNullException(nameof(discountReason), "Property is not nullable for class IssueCodeRequest.");

            if (projects.IsSet && projects.Value == null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class IssueCodeRequest.");

            if (prorated.IsSet && prorated.Value == null)
                throw new ArgumentNullException(nameof(prorated), "Property is not nullable for class IssueCodeRequest.");

            // Optional values are passed as their Options so that the set or unset state read from
            // JSON is carried into the model.
            return new IssueCodeRequest(orgId.Value!.Value!, planType.Value!.Value!, seats.Value!.Value!, months.Value!.Value!, validDays.Value!.Value!, note.Value!, discountPct, discountReason, projects, prorated);
        }

        /// <summary>
        /// The method called when the instance of T must be serialized
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="issueCodeRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IssueCodeRequest issueCodeRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, issueCodeRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method called when the instance of T must be serialized within an object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="issueCodeRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IssueCodeRequest issueCodeRequest, JsonSerializerOptions jsonSerializerOptions)
        {

            // This check must run before anything is written; otherwise a null note would leave a
            // partly written object in the writer.
            if (issueCodeRequest.Note == null)
                throw new ArgumentNullException(nameof(issueCodeRequest.Note), "Property is required for class IssueCodeRequest.");

            // An optional field that is set to null is refused rather than written as JSON null,
            // which matches what the reader rejects.
            if (issueCodeRequest.DiscountReasonOption.IsSet && issueCodeRequest.DiscountReason == null)
                throw new ArgumentNullException(nameof(issueCodeRequest.DiscountReason), "Property is required for class IssueCodeRequest.");

            writer.WriteString("orgId", issueCodeRequest.OrgId);
            // planType is written as a string through PlanTypeValueConverter, not through the
            // serializer options used when reading.
            var planTypeRawValue = PlanTypeValueConverter.ToJsonValue(issueCodeRequest.PlanType);
            writer.WriteString("planType", planTypeRawValue);
            writer.WriteNumber("seats", issueCodeRequest.Seats);
            // months is written as a number, for example 6, which is the form the reader requires.
            writer.WriteNumber("months", IssueCodeRequest.MonthsEnumToJsonValue(issueCodeRequest.Months));
            writer.WriteNumber("validDays", issueCodeRequest.ValidDays);
            writer.WriteString("note", issueCodeRequest.Note);

            // A set but null DiscountPct would throw at .Value here, because only DiscountReason
            // is null-checked in advance.
            if (issueCodeRequest.DiscountPctOption.IsSet)
                writer.WriteNumber("discountPct", issueCodeRequest.DiscountPctOption.Value!.Value);

            if (issueCodeRequest.DiscountReasonOption.IsSet)
                writer.WriteString("discountReason", issueCodeRequest.DiscountReason);

            if (issueCodeRequest.ProjectsOption.IsSet)
                writer.WriteNumber("projects", issueCodeRequest.ProjectsOption.Value!.Value);

            if (issueCodeRequest.ProratedOption.IsSet)
                writer.WriteBoolean("prorated", issueCodeRequest.ProratedOption.Value!.Value);
        }
    }
