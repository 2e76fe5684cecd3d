using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StudioCreateOrgRequest
    /// </summary>
    public class StudioCreateOrgRequest : IValidatableObject
    {
        /// <summary>
        /// Defines ActivationEnum
        /// </summary>
        public enum ActivationEnum
        {
            /// <summary>
            /// Enum Grant for "grant"
            /// </summary>
            Grant = 1,

            /// <summary>
            /// Enum Code for "code"
            /// </summary>
            Code = 2,

            /// <summary>
            /// Enum None for "none"
            /// </summary>
            None = 3
        }

        /// <summary>
        /// Returns a <see cref="ActivationEnum"/>
        /// </summary>
        public static ActivationEnum ActivationEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Grant" or "GRANT" does not match and
            // ends in the exception below. A null value throws NullReferenceException before any
            // comparison.
            if (value.Equals("grant"))
                return ActivationEnum.Grant;

            if (value.Equals("code"))
                return ActivationEnum.Code;

            if (value.Equals("none"))
                return ActivationEnum.None;

            // Unknown strings throw rather than returning null. Callers that must tolerate unknown
            // values use ActivationEnumFromStringOrDefault instead.
            throw new NotImplementedException($"Could not convert value to type ActivationEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="ActivationEnum"/>
        /// </summary>
        public static ActivationEnum? ActivationEnumFromStringOrDefault(string value)
        {
            // Same ordinal, case-sensitive matching as ActivationEnumFromString, but an unknown
            // string yields null instead of throwing. The JSON reader relies on that null to raise
            // its own JsonException.
            if (value.Equals("grant"))
                return ActivationEnum.Grant;

            if (value.Equals("code"))
                return ActivationEnum.Code;

            if (value.Equals("none"))
                return ActivationEnum.None;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ActivationEnum"/> to the json value
        /// </summary>
        public static string ActivationEnumToJsonValue(ActivationEnum value)
        {
            // The JSON strings here must stay the exact inverse of ActivationEnumFromString, or a
            // written request will not read back.
            if (value == ActivationEnum.Grant)
                return "grant";

            if (value == ActivationEnum.Code)
                return "code";

            if (value == ActivationEnum.None)
                return "none";

            // Reached only for a value cast outside the three defined members, for example
            // (ActivationEnum)0, which is also the default of an unset field.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Defines MonthsEnum
        /// </summary>
        public enum MonthsEnum
        {
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            NUMBER_1 = 1,

            /// <summary>
            /// Enum NUMBER_3 for 3
            /// </summary>
            NUMBER_3 = 3,

            /// <summary>
            /// Enum NUMBER_6 for 6
            /// </summary>
            NUMBER_6 = 6,

            /// <summary>
            /// Enum NUMBER_12 for 12
            /// </summary>
            NUMBER_12 = 12
        }

        /// <summary>
        /// Returns a <see cref="MonthsEnum"/>
        /// </summary>
        public static MonthsEnum MonthsEnumFromString(string value)
        {
            // Each member's number is formatted with the invariant culture before comparing, so
            // the match does not depend on the current culture. A string such as "01" or " 1" does
            // not match.
            if (value.Equals(1.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_1;

            if (value.Equals(3.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_3;

            if (value.Equals(6.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_6;

            if (value.Equals(12.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_12;

            // Any count other than 1, 3, 6 or 12 throws, for example "2" or "24".
            throw new NotImplementedException($"Could not convert value to type MonthsEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="MonthsEnum"/>
        /// </summary>
        public static MonthsEnum? MonthsEnumFromStringOrDefault(string value)
        {
            // Returns null for any count outside 1, 3, 6 or 12. The JSON reader turns that null
            // into a JsonException.
            if (value.Equals(1.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_1;

            if (value.Equals(3.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_3;

            if (value.Equals(6.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_6;

            if (value.Equals(12.ToString(CultureInfo.InvariantCulture)))
                return MonthsEnum.NUMBER_12;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="MonthsEnum"/> to the json value
        /// </summary>
        public static int MonthsEnumToJsonValue(MonthsEnum value)
        {
            // The member values equal the month counts they stand for, so the cast is the JSON
            // value. For example, NUMBER_6 is written as 6. Renumbering a member would change what
            // is sent.
            return (int) value;
        }

        /// <summary>
        /// Gets or Sets Activation
        /// </summary>
        [JsonPropertyName("activation")]
        public ActivationEnum Activation { get; set; }

        /// <summary>
        /// Gets or Sets Months
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<MonthsEnum?> MonthsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Months
        /// </summary>
        [JsonPropertyName("months")]
        public MonthsEnum? Months { get { return this.MonthsOption.Value; } set { this.MonthsOption = new Option<MonthsEnum?>(value); } }
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioCreateOrgRequest" />.
        /// </summary>
        [JsonConstructor]
        public StudioCreateOrgRequest(
            string email,
            string name,
            PlanType planType,
            int seats,
            ActivationEnum activation,
            string reason,
            Option<string> orgName = default,
            Option<DateTimeOffset?> periodEnd = default,
            Option<MonthsEnum?> months = default,
            Option<int?> validDays = default,
            Option<string> initialPassword = default
        )
        {
            // Required values are assigned as given, with no null or range check. Limits are
            // checked only by Validate, and nulls only by the JSON writer.
            Email = email;
            Name = name;
            PlanType = planType;
            Seats = seats;
            Activation = activation;
            Reason = reason;
            // Optional values are kept as Option wrappers so an omitted field (default, IsSet
            // false) stays distinct from one set to null. The writer emits only fields whose
            // Option IsSet is true.
            OrgNameOption = orgName;
            PeriodEndOption = periodEnd;
            MonthsOption = months;
            ValidDaysOption = validDays;
            InitialPasswordOption = initialPassword;
        }

        /// <summary>
        /// Gets or Sets PlanType
        /// </summary>
        [JsonPropertyName("planType")]
        public PlanType PlanType { get; set; }

        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [JsonPropertyName("email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Seats
        /// </summary>
        [JsonPropertyName("seats")]
        public int Seats { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> OrgNameOption { get; private set; }
        /// <summary>
        /// Gets or Sets PeriodEnd
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> PeriodEndOption { get; private set; }
        /// <summary>
        /// Gets or Sets ValidDays
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<int?> ValidDaysOption { get; private set; }

        /// <summary>
        /// Gets or Sets InitialPassword
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> InitialPasswordOption { get; private set; }

        /// <summary>
        /// Gets or Sets OrgName
        /// </summary>
        [JsonPropertyName("orgName")]
        public string OrgName { get { return this.OrgNameOption.Value; } set { this.OrgNameOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets PeriodEnd
        /// </summary>
        [JsonPropertyName("periodEnd")]
        public DateTimeOffset? PeriodEnd { get { return this.PeriodEndOption.Value; } set { this.PeriodEndOption = new Option<DateTimeOffset?>(value); } }
        /// <summary>
        /// Gets or Sets ValidDays
        /// </summary>
        [JsonPropertyName("validDays")]
        public int? ValidDays { get { return this.ValidDaysOption.Value; } set { this.ValidDaysOption = new Option<int?>(value); } }
        /// <summary>
        /// Gets or Sets InitialPassword
        /// </summary>
        [JsonPropertyName("initialPassword")]
        public string InitialPassword { get { return this.InitialPasswordOption.Value; } set { this.InitialPasswordOption = new Option<string>(value); } }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output includes InitialPassword in plain text, along with the contact's e-mail
            // and name.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioCreateOrgRequest {\n");
            sb.Append("  Email: ").Append(Email).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  PlanType: ").Append(PlanType).Append("\n");
            sb.Append("  Seats: ").Append(Seats).Append("\n");
            sb.Append("  Activation: ").Append(Activation).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  OrgName: ").Append(OrgName).Append("\n");
            sb.Append("  PeriodEnd: ").Append(PeriodEnd).Append("\n");
            sb.Append("  Months: ").Append(Months).Append("\n");
            sb.Append("  ValidDays: ").Append(ValidDays).Append("\n");
            sb.Append("  InitialPassword: ").Append(InitialPassword).Append("\n");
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
            // Email (string) maxLength
            if (this.Email != null && this.Email.Length > 254)
            {
                // The check allows exactly 254 characters, despite the wording "less than". Null
                // is not reported here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Email, length must be less than 254.", new [] { "Email" });
            }

            // Name (string) maxLength
            if (this.Name != null && this.Name.Length > 120)
            {
                // The check allows exactly 120 characters.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be less than 120.", new [] { "Name" });
            }

            // Name (string) minLength
            if (this.Name != null && this.Name.Length < 1)
            {
                // Only the empty string fails, so a single character passes. A null Name is not
                // reported here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be greater than 1.", new [] { "Name" });
            }

            // Seats (int) maximum
            if (this.Seats > (int)500)
            {
                // Seats must be in 1..500 inclusive. Both 1 and 500 pass.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Seats, must be a value less than or equal to 500.", new [] { "Seats" });
            }

            // Seats (int) minimum
            if (this.Seats < (int)1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Seats, must be a value greater than or equal to 1.", new [] { "Seats" });
            }

            // Reason (string) maxLength
            if (this.Reason != null && this.Reason.Length > 500)
            {
                // The check allows exactly 500 characters. Null is not reported here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }

            // OrgName (string) maxLength
            if (this.OrgName != null && this.OrgName.Length > 160)
            {
                // The check allows exactly 160 characters. An unset OrgName reads as null and is
                // skipped.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for OrgName, length must be less than 160.", new [] { "OrgName" });
            }

            // ValidDays (int?) maximum
            if (ValidDaysOption.IsSet && this.ValidDays > (int?)90)
            {
                // The range 1..90 is checked only when ValidDays was explicitly set. If it is set
                // to null, the lifted comparison is false, so no error is reported.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ValidDays, must be a value less than or equal to 90.", new [] { "ValidDays" });
            }

            // ValidDays (int?) minimum
            if (ValidDaysOption.IsSet && this.ValidDays < (int?)1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ValidDays, must be a value greater than or equal to 1.", new [] { "ValidDays" });
            }

            // InitialPassword (string) maxLength
            if (this.InitialPassword != null && this.InitialPassword.Length > 256)
            {
                // The check allows exactly 256 characters.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for InitialPassword, length must be less than 256.", new [] { "InitialPassword" });
            }

            // InitialPassword (string) minLength
            if (this.InitialPassword != null && this.InitialPassword.Length < 10)
            {
                // Passwords of 10 characters pass, and 9 fail. An unset or null password is
                // skipped.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for InitialPassword, length must be greater than 10.", new [] { "InitialPassword" });
            }

            // Every failing rule yields its own result, so one instance can report several errors,
            // including two for the same field.
            yield break;
        }
    }
}
