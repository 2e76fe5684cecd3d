using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// SettingsDraft
    /// </summary>
    public class SettingsDraft : IValidatableObject
    {
        /// <summary>
        /// Converts a raw JSON value to a DensityEnum
        /// </summary>
        /// <param name="value">Raw JSON value</param>
        /// <returns>DensityEnum</returns>
        public static DensityEnum DensityEnumFromString(string value)
        {
            // Matching is exact and ordinal, so "Field" or " field" fall through to the exception;
            // a null value throws a NullReferenceException before any match.
            if (value.Equals("field"))
                return DensityEnum.Field;
            if (value.Equals("office"))
                return DensityEnum.Office;
            // Thrown for any string that is not one of the two wire names; callers that must not
            // throw use DensityEnumFromStringOrDefault instead.
            throw new NotImplementedException($"Could not convert value to type DensityEnum: '{value}'");
        }

        /// <summary>
        /// Determines whether density is set and is a valid DensityEnum
        /// </summary>
        /// <param name="value">Raw JSON value</param>
        /// <returns>DensityEnum or null if value is not valid DensityEnum</returns>
        public static DensityEnum? DensityEnumFromStringOrDefault(string value)
        {
            // Same match as DensityEnumFromString, but an unknown string yields null instead of
            // throwing, which lets the converter turn it into a JsonException.
            if (value.Equals("field"))
                return DensityEnum.Field;
            if (value.Equals("office"))
                return DensityEnum.Office;
            return null;
        }

        /// <summary>
        /// Converts DensityEnum to the json value
        /// </summary>
        /// <param name="value">Enum density to convert to string</param>
        /// <returns>JSON value of DensityEnum</returns>
        public static string DensityEnumToJsonValue(DensityEnum? value)
        {
            // A null argument matches neither branch and reaches the throw, so callers must pass a
            // set value.
            if (value == DensityEnum.Field)
                return "field";
            if (value == DensityEnum.Office)
                return "office";
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// This needs to be public so the property can be set- however, it will
        /// never end up in the rendered JSON. Instead, it is private and accessed
        /// via <see cref="Density"/>
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DensityEnum?> DensityOption { get; private set; }

        /// <summary>
        /// The getter reads and the setter replaces DensityOption, so assigning null still marks
        /// the field as set and the writer will then try to render it.
        /// </summary>
        [JsonPropertyName("density")]
        public DensityEnum? Density { 
            get
            {
                return DensityOption.Value;
            }
            set
            {
                // Every assignment, including null, produces a set Option; only the constructor
                // can leave it unset.
                DensityOption = new Option<DensityEnum?>(value);
            }
        }

        /// <summary>
        /// Converts a raw JSON value to a NumeralsEnum
        /// </summary>
        /// <param name="value">Raw JSON value</param>
        /// <returns>NumeralsEnum</returns>
        public static NumeralsEnum NumeralsEnumFromString(string value)
        {
            // Exact, case-sensitive match on the wire names; anything else throws.
            if (value.Equals("western"))
                return NumeralsEnum.Western;
            if (value.Equals("eastern"))
                return NumeralsEnum.Eastern;
            throw new NotImplementedException($"Could not convert value to type NumeralsEnum: '{value}'");
        }

        /// <summary>
        /// Determines whether numerals is set and is a valid NumeralsEnum
        /// </summary>
        /// <param name="value">Raw JSON value</param>
        /// <returns>NumeralsEnum or null if value is not valid NumeralsEnum</returns>
        public static NumeralsEnum? NumeralsEnumFromStringOrDefault(string value)
        {
            // Returns null for unknown strings so the converter can raise a JsonException itself.
            if (value.Equals("western"))
                return NumeralsEnum.Western;
            if (value.Equals("eastern"))
                return NumeralsEnum.Eastern;
            return null;
        }

        /// <summary>
        /// Converts NumeralsEnum to the json value
        /// </summary>
        /// <param name="value">Enum numerals to convert to string</param>
        /// <returns>JSON value of NumeralsEnum</returns>
        public static string NumeralsEnumToJsonValue(NumeralsEnum? value)
        {
            // Null falls through to the throw, as with the other enum writers.
            if (value == NumeralsEnum.Western)
                return "western";
            if (value == NumeralsEnum.Eastern)
                return "eastern";
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// This needs to be public so the property can be set- however, it will
        /// never end up in the rendered JSON. Instead, it is private and accessed
        /// via <see cref="Numerals"/>
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<NumeralsEnum?> NumeralsOption { get; private set; }

        /// <summary>
        /// Assigning through this property always marks numerals as set, even when the value is
        /// null.
        /// </summary>
        [JsonPropertyName("numerals")]
        public NumeralsEnum? Numerals { 
            get
            {
                return NumeralsOption.Value;
            }
            set
            {
                NumeralsOption = new Option<NumeralsEnum?>(value);
            }
        }

        /// <summary>
        /// Converts a raw JSON value to a CalendarEnum
        /// </summary>
        /// <param name="value">Raw JSON value</param>
        /// <returns>CalendarEnum</returns>
        public static CalendarEnum CalendarEnumFromString(string value)
        {
            // Exact, case-sensitive match; "Hijri" with a capital letter is rejected.
            if (value.Equals("gregorian"))
                return CalendarEnum.Gregorian;
            if (value.Equals("hijri"))
                return CalendarEnum.Hijri;
            throw new NotImplementedException($"Could not convert value to type CalendarEnum: '{value}'");
        }

        /// <summary>
        /// Determines whether calendar is set and is a valid CalendarEnum
        /// </summary>
        /// <param name="value">Raw JSON value</param>
        /// <returns>CalendarEnum or null if value is not valid CalendarEnum</returns>
        public static CalendarEnum? CalendarEnumFromStringOrDefault(string value)
        {
            // Unknown strings give null here instead of an exception.
            if (value.Equals("gregorian"))
                return CalendarEnum.Gregorian;
            if (value.Equals("hijri"))
                return CalendarEnum.Hijri;
            return null;
        }

        /// <summary>
        /// Converts CalendarEnum to the json value
        /// </summary>
        /// <param name="value">Enum calendar to convert to string</param>
        /// <returns>JSON value of CalendarEnum</returns>
        public static string CalendarEnumToJsonValue(CalendarEnum? value)
        {
            // Only the two defined members map to text; null or an out-of-range cast throws.
            if (value == CalendarEnum.Gregorian)
                return "gregorian";
            if (value == CalendarEnum.Hijri)
                return "hijri";
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// This needs to be public so the property can be set- however, it will
        /// never end up in the rendered JSON. Instead, it is private and accessed
        /// via <see cref="Calendar"/>
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CalendarEnum?> CalendarOption { get; private set; }

        /// <summary>
        /// Setting this always marks calendar as set, even when the value is null.
        /// </summary>
        [JsonPropertyName("calendar")]
        public CalendarEnum? Calendar { 
            get
            {
                return CalendarOption.Value;
            }
            set
            {
                CalendarOption = new Option<CalendarEnum?>(value);
            }
        }

        /// <summary>
        /// Converts a raw JSON value to a DutySeparationEnum
        /// </summary>
        /// <param name="value">Raw JSON value</param>
        /// <returns>DutySeparationEnum</returns>
        public static DutySeparationEnum DutySeparationEnumFromString(string value)
        {
            // Three accepted wire names, matched exactly; any other string throws.
            if (value.Equals("warn"))
                return DutySeparationEnum.Warn;
            if (value.Equals("block"))
                return DutySeparationEnum.Block;
            if (value.Equals("auto"))
                return DutySeparationEnum.Auto;
            throw new NotImplementedException($"Could not convert value to type DutySeparationEnum: '{value}'");
        }

        /// <summary>
        /// Determines whether dutySeparation is set and is a valid DutySeparationEnum
        /// </summary>
        /// <param name="value">Raw JSON value</param>
        /// <returns>DutySeparationEnum or null if value is not valid DutySeparationEnum</returns>
        public static DutySeparationEnum? DutySeparationEnumFromStringOrDefault(string value)
        {
            // Non-throwing variant used by the converter, which turns null into a JsonException.
            if (value.Equals("warn"))
                return DutySeparationEnum.Warn;
            if (value.Equals("block"))
                return DutySeparationEnum.Block;
            if (value.Equals("auto"))
                return DutySeparationEnum.Auto;
            return null;
        }

        /// <summary>
        /// Converts DutySeparationEnum to the json value
        /// </summary>
        /// <param name="value">Enum dutySeparation to convert to string</param>
        /// <returns>JSON value of DutySeparationEnum</returns>
        public static string DutySeparationEnumToJsonValue(DutySeparationEnum? value)
        {
            // Null or an undefined numeric value reaches the throw.
            if (value == DutySeparationEnum.Warn)
                return "warn";
            if (value == DutySeparationEnum.Block)
                return "block";
            if (value == DutySeparationEnum.Auto)
                return "auto";
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// This needs to be public so the property can be set- however, it will
        /// never end up in the rendered JSON. Instead, it is private and accessed
        /// via <see cref="DutySeparation"/>
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DutySeparationEnum?> DutySeparationOption { get; private set; }

        /// <summary>
        /// Setting this always marks dutySeparation as set, even when the value is null.
        /// </summary>
        [JsonPropertyName("dutySeparation")]
        public DutySeparationEnum? DutySeparation { 
            get
            {
                return DutySeparationOption.Value;
            }
            set
            {
                DutySeparationOption = new Option<DutySeparationEnum?>(value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsDraft" /> class.
        /// </summary>
        /// <param name="company">formal legal entity name for printed documents (optional).</param>
        /// <param name="companyLine">secondary line or tagline for printed headers (optional).</param>
        /// <param name="density">field = larger tap targets, office = denser table (optional).</param>
        /// <param name="numerals">display numbers in Western (123) or Eastern (١٢٣) digits (optional).</param>
        /// <param name="calendar">calendar used for display dates; data is always stored Gregorian (optional).</param>
        /// <param name="enforced">enforced (optional).</param>
        /// <param name="staleDays">days since last activity before an engagement is flagged stale (optional).</param>
        /// <param name="paymentTermsDays">default payment terms in days, pre-filled on new invoices (optional).</param>
        /// <param name="dutySeparation">duty separation mode — warn / block / auto-detect at role-assignment time (optional).</param>
        [JsonConstructor]
        public SettingsDraft(Option<string> company = default, Option<string> companyLine = default, Option<DensityEnum?> density = default, Option<NumeralsEnum?> numerals = default, Option<CalendarEnum?> calendar = default, Option<List<EnforcedSetting>> enforced = default, Option<int?> staleDays = default, Option<int?> paymentTermsDays = default, Option<DutySeparationEnum?> dutySeparation = default)
        {
            // Options are stored as given, so a parameter left at default stays unset and is
            // omitted when written, while one wrapping null counts as set.
            CompanyOption = company;
            CompanyLineOption = companyLine;
            DensityOption = density;
            NumeralsOption = numerals;
            CalendarOption = calendar;
            EnforcedOption = enforced;
            StaleDaysOption = staleDays;
            PaymentTermsDaysOption = paymentTermsDays;
            DutySeparationOption = dutySeparation;
        }

        /// <summary>
        /// This needs to be public so the property can be set- however, it will
        /// never end up in the rendered JSON. Instead, it is private and accessed
        /// via <see cref="Company"/>
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CompanyOption { get; private set; }

        /// <summary>
        /// formal legal entity name for printed documents
        /// </summary>
        /// <value>formal legal entity name for printed documents</value>
        [JsonPropertyName("company")]
        public string? Company { 
            get
            {
                // Returns the wrapped value whether or not the option is set, so null here can
                // mean either absent or explicitly null.
                return CompanyOption.Value;
            }
            set
            {
                // Any assignment marks the field as present for serialization; writing a null this
                // way makes WriteProperties throw.
                CompanyOption = new Option<string?>(value);
            }
        }

        /// <summary>
        /// This needs to be public so the property can be set- however, it will
        /// never end up in the rendered JSON. Instead, it is private and accessed
        /// via <see cref="CompanyLine"/>
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CompanyLineOption { get; private set; }

        /// <summary>
        /// secondary line or tagline for printed headers
        /// </summary>
        /// <value>secondary line or tagline for printed headers</value>
        [JsonPropertyName("companyLine")]
        public string? CompanyLine { 
            get
            {
                return CompanyLineOption.Value;
            }
            set
            {
                // As with Company, assigning null marks the field set and makes serialization
                // throw.
                CompanyLineOption = new Option<string?>(value);
            }
        }

        /// <summary>
        /// This needs to be public so the property can be set- however, it will
        /// never end up in the rendered JSON. Instead, it is private and accessed
        /// via <see cref="Enforced"/>
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<EnforcedSetting>> EnforcedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Enforced
        /// </summary>
        [JsonPropertyName("enforced")]
        public List<EnforcedSetting>? Enforced { 
            get
            {
                return EnforcedOption.Value;
            }
            set
            {
                // Assigning replaces the whole list reference; the list is not copied.
                EnforcedOption = new Option<List<EnforcedSetting>?>(value);
            }
        }

        /// <summary>
        /// This needs to be public so the property can be set- however, it will
        /// never end up in the rendered JSON. Instead, it is private and accessed
        /// via <see cref="StaleDays"/>
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> StaleDaysOption { get; private set; }

        /// <summary>
        /// days since last activity before an engagement is flagged stale
        /// </summary>
        /// <value>days since last activity before an engagement is flagged stale</value>
        [JsonPropertyName("staleDays")]
        public int? StaleDays { 
            get
            {
                return StaleDaysOption.Value;
            }
            set
            {
                // Assigning null marks the field set; Validate then skips the range checks,
                // because a null comparison is false.
                StaleDaysOption = new Option<int?>(value);
            }
        }

        /// <summary>
        /// This needs to be public so the property can be set- however, it will
        /// never end up in the rendered JSON. Instead, it is private and accessed
        /// via <see cref="PaymentTermsDays"/>
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> PaymentTermsDaysOption { get; private set; }

        /// <summary>
        /// default payment terms in days, pre-filled on new invoices
        /// </summary>
        /// <value>default payment terms in days, pre-filled on new invoices</value>
        [JsonPropertyName("paymentTermsDays")]
        public int? PaymentTermsDays { 
            get
            {
                return PaymentTermsDaysOption.Value;
            }
            set
            {
                // Zero is allowed here, unlike StaleDays, whose minimum is 1.
                PaymentTermsDaysOption = new Option<int?>(value);
            }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null properties append nothing, and Enforced prints the list's type name rather than
            // its items.
            StringBuilder sb = new StringBuilder();
            sb.Append("class SettingsDraft {\n");
            sb.Append("  Company: ").Append(Company).Append("\n");
            sb.Append("  CompanyLine: ").Append(CompanyLine).Append("\n");
            sb.Append("  Density: ").Append(Density).Append("\n");
            sb.Append("  Numerals: ").Append(Numerals).Append("\n");
            sb.Append("  Calendar: ").Append(Calendar).Append("\n");
            sb.Append("  Enforced: ").Append(Enforced).Append("\n");
            sb.Append("  StaleDays: ").Append(StaleDays).Append("\n");
            sb.Append("  PaymentTermsDays: ").Append(PaymentTermsDays).Append("\n");
            sb.Append("  DutySeparation: ").Append(DutySeparation).Append("\n");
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
            // Company (string) maxLength
            if (this.Company != null && this.Company.Length > 200)
            {
                // The check rejects only lengths above 200, so exactly 200 characters passes
                // despite the "less than" wording.
                yield return new ValidationResult("Invalid value for Company, length must be less than 200.", new [] { "Company" });
            }

            // CompanyLine (string) maxLength
            if (this.CompanyLine != null && this.CompanyLine.Length > 300)
            {
                // A length of exactly 300 passes; only 301 or more is reported.
                yield return new ValidationResult("Invalid value for CompanyLine, length must be less than 300.", new [] { "CompanyLine" });
            }

            // StaleDays (int?) maximum
            if(this.StaleDaysOption.IsSet && this.StaleDays > (int?)365)
            {
                // Lifted comparison: if StaleDays is set but null, the result is false and nothing
                // is reported.
                yield return new ValidationResult("Invalid value for StaleDays, must be a value less than or equal to 365.", new [] { "StaleDays" });
            }

            // StaleDays (int?) minimum
            if(this.StaleDaysOption.IsSet && this.StaleDays < (int?)1)
            {
                // Range is 1 to 365 inclusive; 0 is rejected, so a flag after zero days cannot be
                // set.
                yield return new ValidationResult("Invalid value for StaleDays, must be a value greater than or equal to 1.", new [] { "StaleDays" });
            }

            // PaymentTermsDays (int?) maximum
            if(this.PaymentTermsDaysOption.IsSet && this.PaymentTermsDays > (int?)365)
            {
                // Inclusive upper bound: 365 passes, 366 fails.
                yield return new ValidationResult("Invalid value for PaymentTermsDays, must be a value less than or equal to 365.", new [] { "PaymentTermsDays" });
            }

            // PaymentTermsDays (int?) minimum
            if(this.PaymentTermsDaysOption.IsSet && this.PaymentTermsDays < (int?)0)
            {
                // Zero is valid, so terms of "due immediately" are accepted; negative values are
                // reported.
                yield return new ValidationResult("Invalid value for PaymentTermsDays, must be a value greater than or equal to 0.", new [] { "PaymentTermsDays" });
            }

            // Each failing rule yields its own result, so one value out of range produces exactly
            // one message for that field.
            yield break;
        }
        /// <summary>
        /// Defines DensityEnum
        /// </summary><value>field = larger tap targets, office = denser table</value>
        public enum DensityEnum
        {
            /// <summary>
            /// Enum FieldEnum for field
            /// </summary>
            Field = 1,
            /// <summary>
            /// Enum OfficeEnum for office
            /// </summary>
            Office = 2
        }

        /// <summary>
        /// Defines NumeralsEnum
        /// </summary><value>display numbers in Western (123) or Eastern (١٢٣) digits</value>
        public enum NumeralsEnum
        {
            /// <summary>
            /// Enum WesternEnum for western
            /// </summary>
            Western = 1,
            /// <summary>
            /// Enum EasternEnum for eastern
            /// </summary>
            Eastern = 2
        }

        /// <summary>
        /// Defines CalendarEnum
        /// </summary><value>calendar used for display dates; data is always stored Gregorian</value>
        public enum CalendarEnum
        {
            /// <summary>
            /// Enum GregorianEnum for gregorian
            /// </summary>
            Gregorian = 1,
            /// <summary>
            /// Enum HijriEnum for hijri
            /// </summary>
            Hijri = 2
        }

        /// <summary>
        /// Defines DutySeparationEnum
        /// </summary><value>duty separation mode — warn / block / auto-detect at role-assignment time</value>
        public enum DutySeparationEnum
        {
            /// <summary>
            /// Enum WarnEnum for warn
            /// </summary>
            Warn = 1,
            /// <summary>
            /// Enum BlockEnum for block
            /// </summary>
            Block = 2,
            /// <summary>
            /// Enum AutoEnum for auto
            /// </summary>
            Auto = 3
        }
    }
}
