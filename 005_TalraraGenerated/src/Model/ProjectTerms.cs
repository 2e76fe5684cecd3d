/*
 * Holds a set of project contract terms as a JSON model, with range checks on its numeric fields.
 * Three fields are always present. The other seventeen are each kept inside an Option tracker, and
 * a plain property reads and writes through that tracker. The constructor fills every field once.
 * After that, each value property's setter replaces its tracker. ToString prints only the plain
 * values. Validate walks the trackers in declared order and yields one ValidationResult for each
 * rule that is broken.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Implements IValidatableObject so that DataAnnotations validation can call the custom
    /// Validate method below. Each optional field is stored twice over: an Option property holds
    /// the tracked state and is hidden from JSON and from the editor, and a value property carries
    /// the JSON name and reads Option.Value. Code that needs to tell an omitted field apart from
    /// one that holds a value should read the Option property, not the value property.
    /// </summary>
    public class ProjectTerms : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectTerms" /> class.
        /// </summary>
        /// <param name="contractBasis">contractBasis.</param>
        /// <param name="requiresEndorsement">requiresEndorsement.</param>
        /// <param name="paymentTermsLocked">paymentTermsLocked.</param>
        /// <param name="employerName">employerName.</param>
        /// <param name="consultantName">consultantName.</param>
        /// <param name="residentEngineerName">residentEngineerName.</param>
        /// <param name="contractorName">contractorName.</param>
        /// <param name="governorate">governorate.</param>
        /// <param name="city">city.</param>
        /// <param name="commencementOn">commencementOn.</param>
        /// <param name="durationDays">durationDays.</param>
        /// <param name="completionOn">completionOn.</param>
        /// <param name="advancePaymentPct">advancePaymentPct.</param>
        /// <param name="advanceRecoveryPct">advanceRecoveryPct.</param>
        /// <param name="retentionPct">retentionPct.</param>
        /// <param name="taxPct">taxPct.</param>
        /// <param name="retentionLimitPct">retentionLimitPct.</param>
        /// <param name="retentionLimitAmount">retentionLimitAmount.</param>
        /// <param name="advanceRecoveryStartPct">advanceRecoveryStartPct.</param>
        /// <param name="updatedAt">updatedAt.</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public ProjectTerms(ContractBasis contractBasis, bool requiresEndorsement, bool paymentTermsLocked, Option<string?> employerName = default, Option<string?> consultantName = default, Option<string?> residentEngineerName = default, Option<string?> contractorName = default, Option<string?> governorate = default, Option<string?> city = default, Option<DateOnly?> commencementOn = default, Option<int?> durationDays = default, Option<DateOnly?> completionOn = default, Option<double?> advancePaymentPct = default, Option<double?> advanceRecoveryPct = default, Option<double?> retentionPct = default, Option<double?> taxPct = default, Option<double?> retentionLimitPct = default, Option<string?> retentionLimitAmount = default, Option<double?> advanceRecoveryStartPct = default, Option<DateTimeOffset?> updatedAt = default)
        {
            // The three required values are stored directly because they have no tracker. The two
            // bools are never null, so a caller must pass them even when the answer is false.
            ContractBasis = contractBasis;
            RequiresEndorsement = requiresEndorsement;
            PaymentTermsLocked = paymentTermsLocked;
            // Each optional argument goes straight into its tracker without being inspected. An
            // argument that was left out keeps the default value of its Option type, and Option
            // decides whether that counts as set.
            EmployerNameOption = employerName;
            ConsultantNameOption = consultantName;
            ResidentEngineerNameOption = residentEngineerName;
            ContractorNameOption = contractorName;
            GovernorateOption = governorate;
            CityOption = city;
            // CommencementOn, DurationDays and CompletionOn are stored independently. The
            // constructor neither derives nor checks one date from the others, so nothing here
            // keeps them consistent.
            CommencementOnOption = commencementOn;
            // The range 1 to 3650 for DurationDays is not enforced here. Validate checks it later,
            // so an instance built with 0 or 5000 days still constructs without error.
            DurationDaysOption = durationDays;
            CompletionOnOption = completionOn;
            AdvancePaymentPctOption = advancePaymentPct;
            AdvanceRecoveryPctOption = advanceRecoveryPct;
            RetentionPctOption = retentionPct;
            TaxPctOption = taxPct;
            RetentionLimitPctOption = retentionLimitPct;
            // RetentionLimitAmount is held as a string rather than a number. Its integer-only
            // format is checked by a regex in Validate, not by its type.
            RetentionLimitAmountOption = retentionLimitAmount;
            AdvanceRecoveryStartPctOption = advanceRecoveryStartPct;
            // UpdatedAt carries a DateTimeOffset. Its offset is kept exactly as given, and no
            // other field is touched when it changes.
            UpdatedAtOption = updatedAt;
        }

        /// <summary>
        /// Gets or Sets ContractBasis
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("contractBasis")]
        public ContractBasis ContractBasis { get; set; }

        /// <summary>
        /// Gets or Sets RequiresEndorsement
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("requiresEndorsement")]
        public bool RequiresEndorsement { get; set; }

        /// <summary>
        /// Gets or Sets PaymentTermsLocked
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("paymentTermsLocked")]
        public bool PaymentTermsLocked { get; set; }

        /// <summary>
        /// Used to track the state of EmployerName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> EmployerNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets EmployerName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("employerName")]
        public string? EmployerName { get { return this.EmployerNameOption.Value; } set { this.EmployerNameOption = new(value); } }

        /// <summary>
        /// Used to track the state of ConsultantName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> ConsultantNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets ConsultantName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("consultantName")]
        public string? ConsultantName { get { return this.ConsultantNameOption.Value; } set { this.ConsultantNameOption = new(value); } }

        /// <summary>
        /// Used to track the state of ResidentEngineerName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> ResidentEngineerNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets ResidentEngineerName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("residentEngineerName")]
        public string? ResidentEngineerName { get { return this.ResidentEngineerNameOption.Value; } set { this.ResidentEngineerNameOption = new(value); } }

        /// <summary>
        /// Used to track the state of ContractorName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> ContractorNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets ContractorName
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("contractorName")]
        public string? ContractorName { get { return this.ContractorNameOption.Value; } set { this.ContractorNameOption = new(value); } }

        /// <summary>
        /// Used to track the state of Governorate
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> GovernorateOption { get; private set; }

        /// <summary>
        /// Gets or Sets Governorate
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("governorate")]
        public string? Governorate { get { return this.GovernorateOption.Value; } set { this.GovernorateOption = new(value); } }

        /// <summary>
        /// Used to track the state of City
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> CityOption { get; private set; }

        /// <summary>
        /// Gets or Sets City
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("city")]
        public string? City { get { return this.CityOption.Value; } set { this.CityOption = new(value); } }

        /// <summary>
        /// Used to track the state of CommencementOn
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateOnly?> CommencementOnOption { get; private set; }

        /// <summary>
        /// Gets or Sets CommencementOn
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("commencementOn")]
        public DateOnly? CommencementOn { get { return this.CommencementOnOption.Value; } set { this.CommencementOnOption = new(value); } }

        /// <summary>
        /// Used to track the state of DurationDays
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<int?> DurationDaysOption { get; private set; }

        /// <summary>
        /// Gets or Sets DurationDays
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("durationDays")]
        public int? DurationDays { get { return this.DurationDaysOption.Value; } set { this.DurationDaysOption = new(value); } }

        /// <summary>
        /// Used to track the state of CompletionOn
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateOnly?> CompletionOnOption { get; private set; }

        /// <summary>
        /// Gets or Sets CompletionOn
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("completionOn")]
        public DateOnly? CompletionOn { get { return this.CompletionOnOption.Value; } set { this.CompletionOnOption = new(value); } }

        /// <summary>
        /// Used to track the state of AdvancePaymentPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<double?> AdvancePaymentPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets AdvancePaymentPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("advancePaymentPct")]
        public double? AdvancePaymentPct { get { return this.AdvancePaymentPctOption.Value; } set { this.AdvancePaymentPctOption = new(value); } }

        /// <summary>
        /// Used to track the state of AdvanceRecoveryPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<double?> AdvanceRecoveryPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets AdvanceRecoveryPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("advanceRecoveryPct")]
        public double? AdvanceRecoveryPct { get { return this.AdvanceRecoveryPctOption.Value; } set { this.AdvanceRecoveryPctOption = new(value); } }

        /// <summary>
        /// Used to track the state of RetentionPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<double?> RetentionPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets RetentionPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("retentionPct")]
        public double? RetentionPct { get { return this.RetentionPctOption.Value; } set { this.RetentionPctOption = new(value); } }

        /// <summary>
        /// Used to track the state of TaxPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<double?> TaxPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets TaxPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("taxPct")]
        public double? TaxPct { get { return this.TaxPctOption.Value; } set { this.TaxPctOption = new(value); } }

        /// <summary>
        /// Used to track the state of RetentionLimitPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<double?> RetentionLimitPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets RetentionLimitPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("retentionLimitPct")]
        public double? RetentionLimitPct { get { return this.RetentionLimitPctOption.Value; } set { this.RetentionLimitPctOption = new(value); } }

        /// <summary>
        /// Used to track the state of RetentionLimitAmount
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> RetentionLimitAmountOption { get; private set; }

        /// <summary>
        /// Gets or Sets RetentionLimitAmount
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("retentionLimitAmount")]
        public string? RetentionLimitAmount { get { return this.RetentionLimitAmountOption.Value; } set { this.RetentionLimitAmountOption = new(value); } }

        /// <summary>
        /// Used to track the state of AdvanceRecoveryStartPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<double?> AdvanceRecoveryStartPctOption { get; private set; }

        /// <summary>
        /// Gets or Sets AdvanceRecoveryStartPct
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("advanceRecoveryStartPct")]
        public double? AdvanceRecoveryStartPct { get { return this.AdvanceRecoveryStartPctOption.Value; } set { this.AdvanceRecoveryStartPctOption = new(value); } }

        /// <summary>
        /// Used to track the state of UpdatedAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> UpdatedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets UpdatedAt
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("updatedAt")]
        public DateTimeOffset? UpdatedAt { get { return this.UpdatedAtOption.Value; } set { this.UpdatedAtOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug dump with one "  Name: value" line per property, in
            // declaration order.
            var sb = new global::System.Text.StringBuilder();
            sb.Append("class ProjectTerms {\n");
            // ContractBasis is appended through its own ToString, so the text shown comes from
            // that type.
            sb.Append("  ContractBasis: ").Append(ContractBasis).Append("\n");
            sb.Append("  RequiresEndorsement: ").Append(RequiresEndorsement).Append("\n");
            sb.Append("  PaymentTermsLocked: ").Append(PaymentTermsLocked).Append("\n");
            // Appending a null string adds nothing, so a null or unset name prints as "
            // EmployerName: " with no value after it. The tracker is not consulted, so an unset
            // field and an explicit null print the same way.
            sb.Append("  EmployerName: ").Append(EmployerName).Append("\n");
            sb.Append("  ConsultantName: ").Append(ConsultantName).Append("\n");
            sb.Append("  ResidentEngineerName: ").Append(ResidentEngineerName).Append("\n");
            sb.Append("  ContractorName: ").Append(ContractorName).Append("\n");
            sb.Append("  Governorate: ").Append(Governorate).Append("\n");
            sb.Append("  City: ").Append(City).Append("\n");
            // Nullable dates and numbers go through the object overload of Append. A null value
            // therefore prints nothing, and a present value is formatted with the current culture,
            // so dates and decimal separators can differ from machine to machine.
            sb.Append("  CommencementOn: ").Append(CommencementOn).Append("\n");
            sb.Append("  DurationDays: ").Append(DurationDays).Append("\n");
            sb.Append("  CompletionOn: ").Append(CompletionOn).Append("\n");
            // The percentage fields print their raw stored value. A stored 0.15 appears as 0.15 in
            // the current culture's format, not as 15%.
            sb.Append("  AdvancePaymentPct: ").Append(AdvancePaymentPct).Append("\n");
            sb.Append("  AdvanceRecoveryPct: ").Append(AdvanceRecoveryPct).Append("\n");
            sb.Append("  RetentionPct: ").Append(RetentionPct).Append("\n");
            sb.Append("  TaxPct: ").Append(TaxPct).Append("\n");
            sb.Append("  RetentionLimitPct: ").Append(RetentionLimitPct).Append("\n");
            // RetentionLimitAmount prints its string exactly as stored, whether or not it would
            // pass the digit pattern in Validate.
            sb.Append("  RetentionLimitAmount: ").Append(RetentionLimitAmount).Append("\n");
            sb.Append("  AdvanceRecoveryStartPct: ").Append(AdvanceRecoveryStartPct).Append("\n");
            // UpdatedAt prints with its offset through DateTimeOffset's default formatting. A null
            // value leaves the line empty after the colon.
            sb.Append("  UpdatedAt: ").Append(UpdatedAt).Append("\n");
            sb.Append("}\n");
            // The result ends with a newline after the closing brace, so several dumps joined
            // together stay on separate lines.
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Validate is an explicit interface member, so it can be reached only through an
            // IValidatableObject reference. It is an iterator: nothing runs until the result is
            // enumerated, and the checks then run in the order written. DurationDays = 3650
            // passes, 3651 fails here. If the tracker is set but holds null, the lifted comparison
            // null > 3650 is false, so no result is yielded.
            if (this.DurationDaysOption.IsSet && this.DurationDays > 3650)
            {
                // Each result names exactly one member, so a UI can attach the message to that
                // field alone.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DurationDays, must be a value less than or equal to 3650.", new string[] { "DurationDays" });
            }

            // Together with the check above, this makes the allowed range 1 to 3650 inclusive. For
            // example, 0 or -5 yields this message. A single value can never break both bounds, so
            // DurationDays yields at most one result.
            if (this.DurationDaysOption.IsSet && this.DurationDays < 1)
            {
                // This message is independent of the upper-bound message. For an invalid value,
                // only one of the two can be produced.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DurationDays, must be a value greater than or equal to 1.", new string[] { "DurationDays" });
            }

            // AdvancePaymentPct (double?) maximum
            if (this.AdvancePaymentPctOption.IsSet && this.AdvancePaymentPct > (double?)1)
            {
                // The percentage fields are bounded to 0 through 1, so the value is a fraction of
                // one. A stored 0.1 passes, while 10 fails this maximum. A NaN compares false
                // against both bounds, so it produces no result.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvancePaymentPct, must be a value less than or equal to 1.", new string[] { "AdvancePaymentPct" });
            }

            // AdvancePaymentPct (double?) minimum
            if (this.AdvancePaymentPctOption.IsSet && this.AdvancePaymentPct < (double?)0)
            {
                // A value of -0.01 fails only this minimum. Exactly 0 and exactly 1 are both
                // accepted, because both comparisons are strict.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvancePaymentPct, must be a value greater than or equal to 0.", new string[] { "AdvancePaymentPct" });
            }

            // AdvanceRecoveryPct (double?) maximum
            if (this.AdvanceRecoveryPctOption.IsSet && this.AdvanceRecoveryPct > (double?)1)
            {
                // AdvanceRecoveryPct follows the same 0 to 1 inclusive rule. An unset tracker
                // skips both checks entirely.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecoveryPct, must be a value less than or equal to 1.", new string[] { "AdvanceRecoveryPct" });
            }

            // AdvanceRecoveryPct (double?) minimum
            if (this.AdvanceRecoveryPctOption.IsSet && this.AdvanceRecoveryPct < (double?)0)
            {
                // A null or unset AdvanceRecoveryPct yields nothing here, because the lifted
                // comparison with null is false.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecoveryPct, must be a value greater than or equal to 0.", new string[] { "AdvanceRecoveryPct" });
            }

            // RetentionPct (double?) maximum
            if (this.RetentionPctOption.IsSet && this.RetentionPct > (double?)1)
            {
                // RetentionPct is bounded on its own. Nothing here compares it with
                // RetentionLimitPct or RetentionLimitAmount.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionPct, must be a value less than or equal to 1.", new string[] { "RetentionPct" });
            }

            // RetentionPct (double?) minimum
            if (this.RetentionPctOption.IsSet && this.RetentionPct < (double?)0)
            {
                // Setting the property to null still yields nothing, even if the tracker reports
                // it as set.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionPct, must be a value greater than or equal to 0.", new string[] { "RetentionPct" });
            }

            // TaxPct (double?) maximum
            if (this.TaxPctOption.IsSet && this.TaxPct > (double?)1)
            {
                // TaxPct uses the same 0 to 1 scale. A value of 0.14 passes and 14 fails.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TaxPct, must be a value less than or equal to 1.", new string[] { "TaxPct" });
            }

            // TaxPct (double?) minimum
            if (this.TaxPctOption.IsSet && this.TaxPct < (double?)0)
            {
                // A negative TaxPct such as -0.05 lands here. This is the only TaxPct result it
                // can trigger.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TaxPct, must be a value greater than or equal to 0.", new string[] { "TaxPct" });
            }

            // RetentionLimitPct (double?) maximum
            if (this.RetentionLimitPctOption.IsSet && this.RetentionLimitPct > (double?)1)
            {
                // RetentionLimitPct is checked only against its own 0 to 1 range, independently of
                // RetentionPct.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionLimitPct, must be a value less than or equal to 1.", new string[] { "RetentionLimitPct" });
            }

            // RetentionLimitPct (double?) minimum
            if (this.RetentionLimitPctOption.IsSet && this.RetentionLimitPct < (double?)0)
            {
                // Both bounds are inclusive, so exactly 0 passes here.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionLimitPct, must be a value greater than or equal to 0.", new string[] { "RetentionLimitPct" });
            }

            // Unlike the other fields, this check is gated on a non-null value rather than on
            // IsSet. A set tracker holding null, and an unset tracker, both skip the pattern.
            if (this.RetentionLimitAmountOption.Value != null)
            {
                // RetentionLimitAmount (string) pattern
                global::System.Text.RegularExpressions.Regex retentionLimitAmountRegex = new global::System.Text.RegularExpressions.Regex(@"^-?\d+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                // The pattern ^-?\d+$ accepts an optional leading minus followed by one or more
                // digits. For example, "1500" and "-250" match, while "1,500", "12.5" and "+3" do
                // not. The Regex object is built anew on every call to Validate.
                if (false == retentionLimitAmountRegex.Match(this.RetentionLimitAmountOption.Value).Success)
                {
                    // Concatenating the Regex calls its ToString, which returns the pattern text,
                    // so the message ends with ^-?\d+$.
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RetentionLimitAmount, must match a pattern of " + retentionLimitAmountRegex, new string[] { "RetentionLimitAmount" });
                }
            }

            // AdvanceRecoveryStartPct (double?) maximum
            if (this.AdvanceRecoveryStartPctOption.IsSet && this.AdvanceRecoveryStartPct > (double?)1)
            {
                // AdvanceRecoveryStartPct is held to the same 0 to 1 inclusive range. Nothing here
                // compares it with AdvanceRecoveryPct or AdvancePaymentPct.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecoveryStartPct, must be a value less than or equal to 1.", new string[] { "AdvanceRecoveryStartPct" });
            }

            // AdvanceRecoveryStartPct (double?) minimum
            if (this.AdvanceRecoveryStartPctOption.IsSet && this.AdvanceRecoveryStartPct < (double?)0)
            {
                // This is the last range check. A value below 0 fails here, while a null or unset
                // value passes.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for AdvanceRecoveryStartPct, must be a value greater than or equal to 0.", new string[] { "AdvanceRecoveryStartPct" });
            }

            // Ends the sequence. If no rule fired, the caller enumerates zero results, which
            // DataAnnotations treats as valid.
            yield break;
        }
    }

}
