using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using System.Globalization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// StudioPaymentCode
/// </summary>
public class StudioPaymentCode : IValidatableObject
{
    /// <summary>
    /// The four required values are plain parameters; the optional ones default to unset Options,
    /// so fields that were not given can be told apart from ones set to null.
    /// </summary>
    [JsonConstructor]
    public StudioPaymentCode(PlanType planType, int seats, MonthsEnum months, int validDays, Option<int?> discountPct = default, Option<string?> discountReason = default, Option<int?> projects = default, Option<bool?> prorated = default)
    {
        PlanType = planType;
        Seats = seats;
        Months = months;
        ValidDays = validDays;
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
    /// Returns a <see cref="MonthsEnum"/> from the string value
    /// </summary>
    /// <param name="value">The string value to convert</param>
    /// <returns>The corresponding <see cref="MonthsEnum"/></returns>
    public static MonthsEnum MonthsEnumFromString(string value)
    {
        // Comparison is exact and ordinal, so "01" or " 3" do not match; any value outside 1, 3, 6
        // and 12 throws.
        if (value.Equals(1.ToString(CultureInfo.InvariantCulture)))
            return MonthsEnum.NUMBER_1;
        if (value.Equals(3.ToString(CultureInfo.InvariantCulture)))
            return MonthsEnum.NUMBER_3;
        if (value.Equals(6.ToString(CultureInfo.InvariantCulture)))
            return MonthsEnum.NUMBER_6;
        if (value.Equals(12.ToString(CultureInfo.InvariantCulture)))
            return MonthsEnum.NUMBER_12;
        throw new NotImplementedException($"Could not convert value to type MonthsEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="MonthsEnum"/> if found based on the original value, otherwise it returns as default
    /// </summary>
    /// <param name="value">The string value to convert</param>
    /// <returns>The corresponding <see cref="MonthsEnum"/> or default if not found.</returns>
    public static MonthsEnum? MonthsEnumFromStringOrDefault(string value)
    {
        // Same matching as MonthsEnumFromString, but an unknown value returns null instead of
        // throwing.
        if (value.Equals(1.ToString(CultureInfo.InvariantCulture)))
            return MonthsEnum.NUMBER_1;
        if (value.Equals(3.ToString(CultureInfo.InvariantCulture)))
            return MonthsEnum.NUMBER_3;
        if (value.Equals(6.ToString(CultureInfo.InvariantCulture)))
            return MonthsEnum.NUMBER_6;
        if (value.Equals(12.ToString(CultureInfo.InvariantCulture)))
            return MonthsEnum.NUMBER_12;
        return default;
    }

    /// <summary>
    /// Returns the JSON value corresponding to a <see cref="MonthsEnum"/> value
    /// </summary>
    /// <param name="value">The enum value to convert</param>
    /// <returns>The corresponding JSON value</returns>
    public static int MonthsEnumToJsonValue(MonthsEnum value)
    {
        // Enum members hold their month counts, so the cast gives the count itself, for example
        // NUMBER_6 becomes 6.
        return (int) value;
    }
    /// <summary>
    /// An enumeration of months.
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
    };

    /// <summary>
    /// Gets or Sets Months
    /// </summary>
    [JsonPropertyName("months")]
    public MonthsEnum Months { get; set; }

    /// <summary>
    /// Gets or Sets Seats
    /// </summary>
    [JsonPropertyName("seats")]
    public int Seats { get; set; }

    /// <summary>
    /// Gets or Sets ValidDays
    /// </summary>
    [JsonPropertyName("validDays")]
    public int ValidDays { get; set; }

    /// <summary>
    /// Used to track the state of DiscountPct
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> DiscountPctOption { get; private set; }

    /// <summary>
    /// Gets or Sets DiscountPct
    /// </summary>
    [JsonPropertyName("discountPct")]
    public int? DiscountPct { get { return this.DiscountPctOption.Value; } set { this.DiscountPctOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of DiscountReason
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> DiscountReasonOption { get; private set; }

    /// <summary>
    /// Gets or Sets DiscountReason
    /// </summary>
    [JsonPropertyName("discountReason")]
    public string? DiscountReason { get { return this.DiscountReasonOption.Value; } set { this.DiscountReasonOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Projects
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> ProjectsOption { get; private set; }

    /// <summary>
    /// Gets or Sets Projects
    /// </summary>
    [JsonPropertyName("projects")]
    public int? Projects { get { return this.ProjectsOption.Value; } set { this.ProjectsOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of Prorated
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> ProratedOption { get; private set; }

    /// <summary>
    /// Gets or Sets Prorated
    /// </summary>
    [JsonPropertyName("prorated")]
    public bool? Prorated { get { return this.ProratedOption.Value; } set { this.ProratedOption = new Option<bool?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Nullable optional values that are not set add nothing after their label.
        StringBuilder sb = new StringBuilder();
        sb.Append("class StudioPaymentCode {\n");
        sb.Append("  PlanType: ").Append(PlanType).Append("\n");
        sb.Append("  Seats: ").Append(Seats).Append("\n");
        sb.Append("  Months: ").Append(Months).Append("\n");
        sb.Append("  ValidDays: ").Append(ValidDays).Append("\n");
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
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Seats must lie in 1 to 500 inclusive; the required ints are always checked, even when
        // they were left at 0.
        if (this.Seats > (int) 500)
        {
            yield return new ValidationResult("Invalid value for Seats, must be a value less than or equal to 500.", new [] { "Seats" });
        }

        if (this.Seats < (int) 1)
        {
            yield return new ValidationResult("Invalid value for Seats, must be a value greater than or equal to 1.", new [] { "Seats" });
        }

        if (this.ValidDays > (int) 90)
        {
            yield return new ValidationResult("Invalid value for ValidDays, must be a value less than or equal to 90.", new [] { "ValidDays" });
        }

        if (this.ValidDays < (int) 1)
        {
            yield return new ValidationResult("Invalid value for ValidDays, must be a value greater than or equal to 1.", new [] { "ValidDays" });
        }

        // Optional limits apply only when the value is set. A value that is set to null compares
        // false against both bounds, so it passes.
        if (this.DiscountPctOption.IsSet && this.DiscountPct > (int) 100)
        {
            yield return new ValidationResult("Invalid value for DiscountPct, must be a value less than or equal to 100.", new [] { "DiscountPct" });
        }

        if (this.DiscountPctOption.IsSet && this.DiscountPct < (int) 0)
        {
            yield return new ValidationResult("Invalid value for DiscountPct, must be a value greater than or equal to 0.", new [] { "DiscountPct" });
        }

        // The check allows exactly 200 characters; only 201 or more fail.
        if (this.DiscountReason != null && this.DiscountReason.Length > 200)
        {
            yield return new ValidationResult("Invalid value for DiscountReason, length must be less than 200.", new [] { "DiscountReason" });
        }

        // Projects may be 0 to 10000 inclusive.
        if (this.ProjectsOption.IsSet && this.Projects > (int) 10000)
        {
            yield return new ValidationResult("Invalid value for Projects, must be a value less than or equal to 10000.", new [] { "Projects" });
        }

        if (this.ProjectsOption.IsSet && this.Projects < (int) 0)
        {
            yield return new ValidationResult("Invalid value for Projects, must be a value greater than or equal to 0.", new [] { "Projects" });
        }

        yield break;
    }
}
