/*
 * Holds a draft of a project's contract terms as a data object read and written with
 * System.Text.Json: parties, location, start date, duration, percentage rates, a retention cap and
 * a contract basis. Every field is stored twice. A hidden Option wrapper records whether the value
 * was supplied, and a plain nullable property reads the wrapper's Value and, when assigned,
 * replaces the wrapper with a new one. The constructor fills only the wrappers; JSON names sit on
 * the plain properties, and the wrappers are excluded from serialization. ToString prints every
 * plain property on its own line, and the explicit IValidatableObject.Validate checks string
 * lengths, numeric ranges and the digit pattern of the retention cap, yielding one result per
 * broken rule.
 */
namespace Talrara.Generated.Model
{
    using System;
    using System.Collections.Generic;
    using Talrara.Generated.Client;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Text;
    using System.Text.Json.Serialization;
    using System.Text.RegularExpressions;


    /// <summary>
    /// Implements IValidatableObject so that System.ComponentModel.DataAnnotations.Validator can
    /// run the Validate method below; because that method is implemented explicitly, callers reach
    /// it only through the interface.
    /// </summary>
    public class ProjectTermsDraft : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// JsonConstructorAttribute is required by System.Text.Json to know which constructor
        ///  to use during deserialization.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public ProjectTermsDraft(Talrara.Generated.Client.Option<string?> employerName = default, Talrara.Generated.Client.Option<string?> consultantName = default, Talrara.Generated.Client.Option<string?> residentEngineerName = default, Talrara.Generated.Client.Option<string?> contractorName = default, Talrara.Generated.Client.Option<string?> governorate = default, Talrara.Generated.Client.Option<string?> city = default, Talrara.Generated.Client.Option<DateOnly?> commencementOn = default, Talrara.Generated.Client.Option<int?> durationDays = default, Talrara.Generated.Client.Option<double?> advancePaymentPct = default, Talrara.Generated.Client.Option<double?> advanceRecoveryPct = default, Talrara.Generated.Client.Option<double?> retentionPct = default, Talrara.Generated.Client.Option<double?> taxPct = default, Talrara.Generated.Client.Option<double?> retentionLimitPct = default, Talrara.Generated.Client.Option<string?> retentionLimitAmount = default, Talrara.Generated.Client.Option<double?> advanceRecoveryStartPct = default, Talrara.Generated.Client.Option<ContractBasis?> contractBasis = default, Talrara.Generated.Client.Option<bool?> requiresEndorsement = default)
        {
            // Each argument goes straight into its Option property with no checks, so out-of-range
            // values are accepted here and only surface when Validate is enumerated; a parameter
            // left out keeps the default of its Option type.
            EmployerNameOption = employerName;
            ConsultantNameOption = consultantName;
            ResidentEngineerNameOption = residentEngineerName;
            ContractorNameOption = contractorName;
            GovernorateOption = governorate;
            CityOption = city;
            CommencementOnOption = commencementOn;
            DurationDaysOption = durationDays;
            AdvancePaymentPctOption = advancePaymentPct;
            AdvanceRecoveryPctOption = advanceRecoveryPct;
            RetentionPctOption = retentionPct;
            TaxPctOption = taxPct;
            RetentionLimitPctOption = retentionLimitPct;
            RetentionLimitAmountOption = retentionLimitAmount;
            AdvanceRecoveryStartPctOption = advanceRecoveryStartPct;
            ContractBasisOption = contractBasis;
            RequiresEndorsementOption = requiresEndorsement;
        }

        /// <summary>
        /// Backing store for ContractBasis: JsonIgnore keeps the wrapper itself out of the JSON,
        /// and EditorBrowsable Never hides it from IntelliSense while leaving it public; the
        /// private setter means only the constructor and the ContractBasis setter replace it.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ContractBasis?> ContractBasisOption { get; private set; }

        /// <summary>
        /// Gets or Sets ContractBasis
        /// </summary>
        [JsonPropertyName("contractBasis")]
        public ContractBasis? ContractBasis { get { return this.ContractBasisOption.Value; } set { this.ContractBasisOption = new(value); } }

        /// <summary>
        /// Same wrapper pattern as ContractBasisOption; the EmployerName setter always builds a
        /// fresh Option from the value, so assigning null through the property goes through
        /// new(value) rather than restoring the constructor's default.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> EmployerNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets EmployerName
        /// </summary>
        [JsonPropertyName("employerName")]
        public string? EmployerName { get { return this.EmployerNameOption.Value; } set { this.EmployerNameOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ConsultantNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets ConsultantName
        /// </summary>
        [JsonPropertyName("consultantName")]
        public string? ConsultantName { get { return this.ConsultantNameOption.Value; } set { this.ConsultantNameOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ResidentEngineerNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets ResidentEngineerName
        /// </summary>
        [JsonPropertyName("residentEngineerName")]
        public string? ResidentEngineerName { get { return this.ResidentEngineerNameOption.Value; } set { this.ResidentEngineerNameOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ContractorNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets ContractorName
        /// </summary>
        [JsonPropertyName("contractorName")]
        public string? ContractorName { get { return this.ContractorNameOption.Value; } set { this.ContractorNameOption = new(value); } }

        /// <summary>
        /// Validate limits this to 60 characters, fewer than the 200 allowed for the four name
        /// fields.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> GovernorateOption { get; private set; }

        /// <summary>
        /// Gets or Sets Governorate
        /// </summary>
        [JsonPropertyName("governorate")]
        public string? Governorate { get { return this.GovernorateOption.Value; } set { this.GovernorateOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CityOption { get; private set; }

        /// <summary>
        /// Gets or Sets City
        /// </summary>
        [JsonPropertyName("city")]
        public string? City { get { return this.CityOption.Value; } set { this.CityOption = new(value); } }

        /// <summary>
        /// A calendar date with no time part; it is printed by ToString but not range-checked in
        /// Validate.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> CommencementOnOption { get; private set; }

        /// <summary>
        /// Gets or Sets CommencementOn
        /// </summary>
        [JsonPropertyName("commencementOn")]
        public DateOnly? CommencementOn { get { return this.CommencementOnOption.Value; } set { this.CommencementOnOption = new(value); } }

        /// <summary>
        /// Duration in days; Validate checks it only when the wrapper's IsSet is true, and then
        /// requires 1 to 3650 inclusive.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DurationDaysOption { get; private set; }

        /// <summary>
        /// Gets or Sets DurationDays
        /// </summary>
        [JsonPropertyName("durationDays")]
        public int? DurationDays { get { return this.DurationDaysOption.Value; } set { this.DurationDaysOption = new(value); } }

        /// <summary>
        /// First of six fractional rates, with AdvanceRecoveryPct, RetentionPct, TaxPct,
        /// RetentionLimitPct and AdvanceRecoveryStartPct; Validate keeps each between 0 and 1
        /// inclusive, so a rate is written as a fraction, for example 0.1 rather than 10.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> AdvancePaymentPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets AdvancePaymentPct
        /// </summary>
        [JsonPropertyName("advancePaymentPct")]
        public double? AdvancePaymentPct { get { return this.AdvancePaymentPctOption.Value; } set { this.AdvancePaymentPctOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> AdvanceRecoveryPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets AdvanceRecoveryPct
        /// </summary>
        [JsonPropertyName("advanceRecoveryPct")]
        public double? AdvanceRecoveryPct { get { return this.AdvanceRecoveryPctOption.Value; } set { this.AdvanceRecoveryPctOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> RetentionPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets RetentionPct
        /// </summary>
        [JsonPropertyName("retentionPct")]
        public double? RetentionPct { get { return this.RetentionPctOption.Value; } set { this.RetentionPctOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> TaxPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets TaxPct
        /// </summary>
        [JsonPropertyName("taxPct")]
        public double? TaxPct { get { return this.TaxPctOption.Value; } set { this.TaxPctOption = new(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> RetentionLimitPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets RetentionLimitPct
        /// </summary>
        [JsonPropertyName("retentionLimitPct")]
        public double? RetentionLimitPct { get { return this.RetentionLimitPctOption.Value; } set { this.RetentionLimitPctOption = new(value); } }

        /// <summary>
        /// A whole-number amount carried as text; Validate allows an optional leading minus and 1
        /// to 15 digits, so no decimal point, group separators or spaces.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> RetentionLimitAmountOption { get; private set; }

        /// <summary>
        /// Gets or Sets RetentionLimitAmount
        /// </summary>
        [JsonPropertyName("retentionLimitAmount")]
        public string? RetentionLimitAmount { get { return this.RetentionLimitAmountOption.Value; } set { this.RetentionLimitAmountOption = new(value); } }

        /// <summary>
        /// Validate checks this rate last, after the amount pattern, with the same 0 to 1 bounds as
        /// the other rates.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> AdvanceRecoveryStartPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets AdvanceRecoveryStartPct
        /// </summary>
        [JsonPropertyName("advanceRecoveryStartPct")]
        public double? AdvanceRecoveryStartPct { get { return this.AdvanceRecoveryStartPctOption.Value; } set { this.AdvanceRecoveryStartPctOption = new(value); } }

        /// <summary>
        /// Holds true, false or null; Validate does not check it.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> RequiresEndorsementOption { get; private set; }

        /// <summary>
        /// Gets or Sets RequiresEndorsement
        /// </summary>
        [JsonPropertyName("requiresEndorsement")]
        public bool? RequiresEndorsement { get { return this.RequiresEndorsementOption.Value; } set { this.RequiresEndorsementOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds one line per property between a header and a closing brace; appending a null
            // value adds nothing, so an unset or null field shows as its label followed directly
            // by the newline.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProjectTermsDraft {\n");
            sb.Append("  EmployerName: ").Append(EmployerName).Append("\n");
            sb.Append("  ConsultantName: ").Append(ConsultantName).Append("\n");
            sb.Append("  ResidentEngineerName: ").Append(ResidentEngineerName).Append("\n");
            sb.Append("  ContractorName: ").Append(ContractorName).Append("\n");
            sb.Append("  Governorate: ").Append(Governorate).Append("\n");
            sb.Append("  City: ").Append(City).Append("\n");
            // DateOnly here and the double rates below are formatted with the current culture, so
            // the same object can print differently between machines, for example 0.1 versus 0,1.
            sb.Append("  CommencementOn: ").Append(CommencementOn).Append("\n");
            sb.Append("  DurationDays: ").Append(DurationDays).Append("\n");
            sb.Append("  AdvancePaymentPct: ").Append(AdvancePaymentPct).Append("\n");
            sb.Append("  AdvanceRecoveryPct: ").Append(AdvanceRecoveryPct).Append("\n");
            sb.Append("  RetentionPct: ").Append(RetentionPct).Append("\n");
            sb.Append("  TaxPct: ").Append(TaxPct).Append("\n");
            sb.Append("  RetentionLimitPct: ").Append(RetentionLimitPct).Append("\n");
            sb.Append("  RetentionLimitAmount: ").Append(RetentionLimitAmount).Append("\n");
            sb.Append("  AdvanceRecoveryStartPct: ").Append(AdvanceRecoveryStartPct).Append("\n");
            sb.Append("  ContractBasis: ").Append(ContractBasis).Append("\n");
            sb.Append("  RequiresEndorsement: ").Append(RequiresEndorsement).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Checks run in property order and each failure is yielded as soon as it is found, so
            // a caller that enumerates everything gets every broken rule, while one that stops
            // early sees only the first; a null name is skipped, and the limit is inclusive, so
            // 200 characters pass and 201 fail.
            if (this.EmployerName != null && this.EmployerName.Length > 200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EmployerName, length must be less than 200.", new [] { "EmployerName" });
            }

            if (this.ConsultantName != null && this.ConsultantName.Length > 200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ConsultantName, length must be less than 200.", new [] { "ConsultantName" });
            }

            if (this.ResidentEngineerName != null && this.ResidentEngineerName.Length > 200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ResidentEngineerName, length must be less than 200.", new [] { "ResidentEngineerName" });
            }

            if (this.ContractorName != null && this.ContractorName.Length > 200)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ContractorName, length must be less than 200.", new [] { "ContractorName" });
            }

            // Up to 60 characters pass; 61 yields a result whose member list names only
            // Governorate.
            if (this.Governorate != null && this.Governorate.Length > 60)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Governorate, length must be less than 60.", new [] { "Governorate" });
            }

            // Up to 120 characters pass; a null City is skipped like the names above.
            if (this.City != null && this.City.Length > 120)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for City, length must be less than 120.", new [] { "City" });
            }

            // Guarded by IsSet; if the option is set but holds null, the lifted comparison null >
            // 3650 is false, so a null duration passes both bounds.
            if (this.DurationDaysOption.IsSet && this.DurationDays > 3650)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DurationDays, must be a value less than or equal to 3650.", new [] { "DurationDays" });
            }

            // Lower bound: 0 or any negative count yields this result; one value cannot break both
            // bounds, so at most one DurationDays result appears.
            if (this.DurationDaysOption.IsSet && this.DurationDays < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DurationDays, must be a value greater than or equal to 1.", new [] { "DurationDays" });
            }

            // Upper bound for the advance rate: 1.0 passes and 1.5 fails; a set-but-null value
            // passes because both lifted comparisons are false, and NaN also makes neither
            // comparison true.
            if (this.AdvancePaymentPctOption.IsSet && this.AdvancePaymentPct > 1D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvancePaymentPct, must be a value less than or equal to 1.", new [] { "AdvancePaymentPct" });
            }

            // Lower bound: -0.01 fails and 0 passes; the same IsSet guard as the upper bound
            // applies.
            if (this.AdvancePaymentPctOption.IsSet && this.AdvancePaymentPct < 0D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvancePaymentPct, must be a value greater than or equal to 0.", new [] { "AdvancePaymentPct" });
            }

            // Same inclusive 0 to 1 rule as AdvancePaymentPct, checked upper bound first.
            if (this.AdvanceRecoveryPctOption.IsSet && this.AdvanceRecoveryPct > 1D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecoveryPct, must be a value less than or equal to 1.", new [] { "AdvanceRecoveryPct" });
            }

            if (this.AdvanceRecoveryPctOption.IsSet && this.AdvanceRecoveryPct < 0D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecoveryPct, must be a value greater than or equal to 0.", new [] { "AdvanceRecoveryPct" });
            }

            // Retention rate uses the same inclusive 0 to 1 range, so 0.05 passes and 5 fails.
            if (this.RetentionPctOption.IsSet && this.RetentionPct > 1D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionPct, must be a value less than or equal to 1.", new [] { "RetentionPct" });
            }

            if (this.RetentionPctOption.IsSet && this.RetentionPct < 0D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionPct, must be a value greater than or equal to 0.", new [] { "RetentionPct" });
            }

            // Tax rate follows the same fraction rule; a value such as 14 written as a percentage
            // fails here.
            if (this.TaxPctOption.IsSet && this.TaxPct > 1D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TaxPct, must be a value less than or equal to 1.", new [] { "TaxPct" });
            }

            if (this.TaxPctOption.IsSet && this.TaxPct < 0D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TaxPct, must be a value greater than or equal to 0.", new [] { "TaxPct" });
            }

            // The retention cap is checked here as a fraction and again below as an amount; the
            // two are validated separately, and nothing in Validate compares them with each other
            // or with RetentionPct.
            if (this.RetentionLimitPctOption.IsSet && this.RetentionLimitPct > 1D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionLimitPct, must be a value less than or equal to 1.", new [] { "RetentionLimitPct" });
            }

            if (this.RetentionLimitPctOption.IsSet && this.RetentionLimitPct < 0D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionLimitPct, must be a value greater than or equal to 0.", new [] { "RetentionLimitPct" });
            }

            // RetentionLimitAmount (string) maxLength
            if (this.RetentionLimitAmount != null && this.RetentionLimitAmount.Length > 16)
            {
                // More than 16 characters fails; 16 is one minus sign plus the 15 digits the
                // pattern allows, so a value that matches the pattern never breaks this check,
                // while a longer value yields both results.
                yield return new ValidationResult("Invalid value for RetentionLimitAmount, length must be less than 16.", new[] { "RetentionLimitAmount" });
            }

            // RetentionLimitAmount (string) pattern
            if (this.RetentionLimitAmountOption.Value != null)
            {
                // Anchored pattern: an optional minus, then 1 to 15 digits; a new Regex is built
                // on each call, and without ECMAScript mode \d matches any Unicode decimal digit,
                // not only 0 to 9.
                Regex regexRetentionLimitAmount = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
                // Examples: "-250000" and "0" pass; "12.5", "1,000", " 5" and the empty string
                // fail, the empty string because at least one digit is required even though it
                // passes the length check.
                if (false == regexRetentionLimitAmount.Match(this.RetentionLimitAmountOption.Value).Success)
                {
                    // Concatenating the Regex calls its ToString, which returns the pattern text,
                    // so the message quotes the pattern itself.
                    yield return new ValidationResult("Invalid value for RetentionLimitAmount, must match a pattern of " + regexRetentionLimitAmount, new [] { "RetentionLimitAmount" });
                }
            }

            // Last rate checked, with the same set-and-in-range rule: 0.3 passes and 1.2 fails.
            if (this.AdvanceRecoveryStartPctOption.IsSet && this.AdvanceRecoveryStartPct > 1D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecoveryStartPct, must be a value less than or equal to 1.", new [] { "AdvanceRecoveryStartPct" });
            }

            // Lower bound for the start rate: any negative value fails.
            if (this.AdvanceRecoveryStartPctOption.IsSet && this.AdvanceRecoveryStartPct < 0D)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecoveryStartPct, must be a value greater than or equal to 0.", new [] { "AdvanceRecoveryStartPct" });
            }

            // Ends the sequence; a draft that breaks no rule yields no results, which Validator
            // treats as success.
            yield break;
        }
    }
}
