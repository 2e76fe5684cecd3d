using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// Settings
/// </summary>
public class Settings : System.ComponentModel.DataAnnotations.IValidatableObject
{
    /// <summary>
    /// Defines Density
    /// </summary>
    public enum DensityEnum
    {
        /// <summary>
        /// Enum Field for value: field
        /// </summary>
        Field = 1,

        /// <summary>
        /// Enum Office for value: office
        /// </summary>
        Office = 2
    }

    /// <summary>
    /// Returns a <see cref="DensityEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="DensityEnum"/></returns>
    public static DensityEnum DensityEnumFromString(string value)
    {
        if (value.Equals("field"))
            return DensityEnum.Field;

        if (value.Equals("office"))
            return DensityEnum.Office;

        // Matching is exact and case-sensitive; unknown text throws NotImplementedException, not
        // JsonException.
        throw new NotImplementedException($"Could not convert value to type DensityEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="DensityEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="DensityEnum"/></returns>
    public static DensityEnum? DensityEnumFromStringOrDefault(string value)
    {
        if (value.Equals("field"))
            return DensityEnum.Field;

        if (value.Equals("office"))
            return DensityEnum.Office;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="DensityEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>Value of the DensityEnum</returns>
    public static string DensityEnumToJsonValue(DensityEnum value)
    {
        if (value == DensityEnum.Field)
            return "field";

        if (value == DensityEnum.Office)
            return "office";

        // Reached for a value outside the declared members, including default(DensityEnum), which
        // is 0.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets Density
    /// </summary>
    [JsonPropertyName("density")]
    public DensityEnum Density { get; set; }

    /// <summary>
    /// Defines Numerals
    /// </summary>
    public enum NumeralsEnum
    {
        /// <summary>
        /// Enum Western for value: western
        /// </summary>
        Western = 1,

        /// <summary>
        /// Enum Eastern for value: eastern
        /// </summary>
        Eastern = 2
    }

    /// <summary>
    /// Returns a <see cref="NumeralsEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="NumeralsEnum"/></returns>
    public static NumeralsEnum NumeralsEnumFromString(string value)
    {
        if (value.Equals("western"))
            return NumeralsEnum.Western;

        if (value.Equals("eastern"))
            return NumeralsEnum.Eastern;

        // Matching is exact and case-sensitive; unknown text throws NotImplementedException.
        throw new NotImplementedException($"Could not convert value to type NumeralsEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="NumeralsEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="NumeralsEnum"/></returns>
    public static NumeralsEnum? NumeralsEnumFromStringOrDefault(string value)
    {
        if (value.Equals("western"))
            return NumeralsEnum.Western;

        if (value.Equals("eastern"))
            return NumeralsEnum.Eastern;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="NumeralsEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>Value of the NumeralsEnum</returns>
    public static string NumeralsEnumToJsonValue(NumeralsEnum value)
    {
        if (value == NumeralsEnum.Western)
            return "western";

        if (value == NumeralsEnum.Eastern)
            return "eastern";

        // default(NumeralsEnum) is 0 and is not a member, so it throws here.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets Numerals
    /// </summary>
    [JsonPropertyName("numerals")]
    public NumeralsEnum Numerals { get; set; }

    /// <summary>
    /// Defines Calendar
    /// </summary>
    public enum CalendarEnum
    {
        /// <summary>
        /// Enum Gregorian for value: gregorian
        /// </summary>
        Gregorian = 1,

        /// <summary>
        /// Enum Hijri for value: hijri
        /// </summary>
        Hijri = 2
    }

    /// <summary>
    /// Returns a <see cref="CalendarEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="CalendarEnum"/></returns>
    public static CalendarEnum CalendarEnumFromString(string value)
    {
        if (value.Equals("gregorian"))
            return CalendarEnum.Gregorian;

        if (value.Equals("hijri"))
            return CalendarEnum.Hijri;

        // Matching is exact and case-sensitive; unknown text throws NotImplementedException.
        throw new NotImplementedException($"Could not convert value to type CalendarEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="CalendarEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="CalendarEnum"/></returns>
    public static CalendarEnum? CalendarEnumFromStringOrDefault(string value)
    {
        if (value.Equals("gregorian"))
            return CalendarEnum.Gregorian;

        if (value.Equals("hijri"))
            return CalendarEnum.Hijri;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="CalendarEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>Value of the CalendarEnum</returns>
    public static string CalendarEnumToJsonValue(CalendarEnum value)
    {
        if (value == CalendarEnum.Gregorian)
            return "gregorian";

        if (value == CalendarEnum.Hijri)
            return "hijri";

        // default(CalendarEnum) is 0 and is not a member, so it throws here.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets Calendar
    /// </summary>
    [JsonPropertyName("calendar")]
    public CalendarEnum Calendar { get; set; }

    /// <summary>
    /// Defines DutySeparation
    /// </summary>
    public enum DutySeparationEnum
    {
        /// <summary>
        /// Enum Warn for value: warn
        /// </summary>
        Warn = 1,

        /// <summary>
        /// Enum Block for value: block
        /// </summary>
        Block = 2
    }

    /// <summary>
    /// Returns a <see cref="DutySeparationEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="DutySeparationEnum"/></returns>
    public static DutySeparationEnum DutySeparationEnumFromString(string value)
    {
        if (value.Equals("warn"))
            return DutySeparationEnum.Warn;

        if (value.Equals("block"))
            return DutySeparationEnum.Block;

        throw new NotImplementedException($"Could not convert value to type DutySeparationEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="DutySeparationEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="DutySeparationEnum"/></returns>
    public static DutySeparationEnum? DutySeparationEnumFromStringOrDefault(string value)
    {
        if (value.Equals("warn"))
            return DutySeparationEnum.Warn;

        if (value.Equals("block"))
            return DutySeparationEnum.Block;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="DutySeparationEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>Value of the DutySeparationEnum</returns>
    public static string DutySeparationEnumToJsonValue(DutySeparationEnum? value)
    {
        // Takes a nullable value; null matches neither member and throws, so callers must write
        // null themselves.
        if (value == DutySeparationEnum.Warn)
            return "warn";

        if (value == DutySeparationEnum.Block)
            return "block";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets DutySeparation
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<DutySeparationEnum?> DutySeparationOption { get; private set; }

    /// <summary>
    /// Gets or Sets DutySeparation
    /// </summary>
    [JsonPropertyName("dutySeparation")]
    public DutySeparationEnum? DutySeparation { get { return this.DutySeparationOption.Value; } set { this.DutySeparationOption = new(value); } }

    /// <summary>
    /// Defines DutyRule
    /// </summary>
    public enum DutyRuleEnum
    {
        /// <summary>
        /// Enum Auto for value: auto
        /// </summary>
        Auto = 1,

        /// <summary>
        /// Enum Warn for value: warn
        /// </summary>
        Warn = 2,

        /// <summary>
        /// Enum Block for value: block
        /// </summary>
        Block = 3
    }

    /// <summary>
    /// Returns a <see cref="DutyRuleEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="DutyRuleEnum"/></returns>
    public static DutyRuleEnum DutyRuleEnumFromString(string value)
    {
        if (value.Equals("auto"))
            return DutyRuleEnum.Auto;

        if (value.Equals("warn"))
            return DutyRuleEnum.Warn;

        if (value.Equals("block"))
            return DutyRuleEnum.Block;

        throw new NotImplementedException($"Could not convert value to type DutyRuleEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="DutyRuleEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="DutyRuleEnum"/></returns>
    public static DutyRuleEnum? DutyRuleEnumFromStringOrDefault(string value)
    {
        if (value.Equals("auto"))
            return DutyRuleEnum.Auto;

        if (value.Equals("warn"))
            return DutyRuleEnum.Warn;

        if (value.Equals("block"))
            return DutyRuleEnum.Block;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="DutyRuleEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>Value of the DutyRuleEnum</returns>
    public static string DutyRuleEnumToJsonValue(DutyRuleEnum? value)
    {
        if (value == DutyRuleEnum.Auto)
            return "auto";

        if (value == DutyRuleEnum.Warn)
            return "warn";

        if (value == DutyRuleEnum.Block)
            return "block";

        // Null and values outside 1 to 3 both throw here.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets DutyRule
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<DutyRuleEnum?> DutyRuleOption { get; private set; }

    /// <summary>
    /// Gets or Sets DutyRule
    /// </summary>
    [JsonPropertyName("dutyRule")]
    public DutyRuleEnum? DutyRule { get { return this.DutyRuleOption.Value; } set { this.DutyRuleOption = new(value); } }

    /// <summary>
    /// Initializes a new instance of the <see cref="Settings" /> class.
    /// </summary>
    /// <param name="company"></param>
    /// <param name="companyLine"></param>
    /// <param name="density"></param>
    /// <param name="numerals"></param>
    /// <param name="calendar"></param>
    /// <param name="enforced"></param>
    /// <param name="lock"></param>
    /// <param name="breach"></param>
    /// <param name="dutySeparation"></param>
    /// <param name="dutyRule"></param>
    /// <param name="activeMembers">Seat budget. (optional, default to 0)</param>
    /// <param name="staleDays">Days without contact before a contract is flagged stale. (optional, default to 90)</param>
    /// <param name="paymentTermsDays">Payment terms. (optional, default to 0)</param>
    /// <param name="policyChangedBy">User who last changed the policy. (optional)</param>
    /// <param name="policyChangedAt">When the policy changed. (optional)</param>
    [JsonConstructor]
    public Settings(string company, string companyLine, DensityEnum density, NumeralsEnum numerals, CalendarEnum calendar, List<EnforcedSetting> enforced, Lock? @lock = default, Breach? breach = default, Option<DutySeparationEnum?> dutySeparation = default, Option<DutyRuleEnum?> dutyRule = default, Option<int?> activeMembers = default, Option<int?> staleDays = default, Option<int?> paymentTermsDays = default, Option<string?> policyChangedBy = default, Option<DateTimeOffset?> policyChangedAt = default)
    {
        // Only the fields marked Option record whether they were given; the others are stored
        // as-is, with no null check.
        Company = company;
        CompanyLine = companyLine;
        Density = density;
        Numerals = numerals;
        Calendar = calendar;
        Enforced = enforced;
        Lock = @lock;
        Breach = breach;
        // Passing default leaves the Option unset, which differs from set-to-null; the setters on
        // the plain properties always mark it set, even when assigning null.
        DutySeparationOption = dutySeparation;
        DutyRuleOption = dutyRule;
        // The documented defaults (0, 90, 0) are not applied here; an omitted value stays unset
        // and reads as null.
        ActiveMembersOption = activeMembers;
        StaleDaysOption = staleDays;
        PaymentTermsDaysOption = paymentTermsDays;
        PolicyChangedByOption = policyChangedBy;
        PolicyChangedAtOption = policyChangedAt;
    }

    /// <summary>
    /// Gets or Sets Company
    /// </summary>
    [JsonPropertyName("company")]
    public string Company { get; set; }

    /// <summary>
    /// Gets or Sets CompanyLine
    /// </summary>
    [JsonPropertyName("companyLine")]
    public string CompanyLine { get; set; }

    /// <summary>
    /// Gets or Sets Enforced
    /// </summary>
    [JsonPropertyName("enforced")]
    public List<EnforcedSetting> Enforced { get; set; }

    /// <summary>
    /// Gets or Sets Lock
    /// </summary>
    [JsonPropertyName("lock")]
    public Lock? Lock { get; set; }

    /// <summary>
    /// Gets or Sets Breach
    /// </summary>
    [JsonPropertyName("breach")]
    public Breach? Breach { get; set; }

    /// <summary>
    /// Seat budget.
    /// </summary>
    /// <value>Seat budget.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> ActiveMembersOption { get; private set; }


    /// <summary>
    /// Seat budget.
    /// </summary>
    /// <value>Seat budget.</value>
    [JsonPropertyName("activeMembers")]
    public int? ActiveMembers { get { return this.ActiveMembersOption.Value; } set { this.ActiveMembersOption = new(value); } }

    /// <summary>
    /// Days without contact before a contract is flagged stale.
    /// </summary>
    /// <value>Days without contact before a contract is flagged stale.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> StaleDaysOption { get; private set; }


    /// <summary>
    /// Days without contact before a contract is flagged stale.
    /// </summary>
    /// <value>Days without contact before a contract is flagged stale.</value>
    [JsonPropertyName("staleDays")]
    public int? StaleDays { get { return this.StaleDaysOption.Value; } set { this.StaleDaysOption = new(value); } }

    /// <summary>
    /// Payment terms.
    /// </summary>
    /// <value>Payment terms.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> PaymentTermsDaysOption { get; private set; }


    /// <summary>
    /// Payment terms.
    /// </summary>
    /// <value>Payment terms.</value>
    [JsonPropertyName("paymentTermsDays")]
    public int? PaymentTermsDays { get { return this.PaymentTermsDaysOption.Value; } set { this.PaymentTermsDaysOption = new(value); } }

    /// <summary>
    /// User who last changed the policy.
    /// </summary>
    /// <value>User who last changed the policy.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> PolicyChangedByOption { get; private set; }


    /// <summary>
    /// User who last changed the policy.
    /// </summary>
    /// <value>User who last changed the policy.</value>
    [JsonPropertyName("policyChangedBy")]
    public string? PolicyChangedBy { get { return this.PolicyChangedByOption.Value; } set { this.PolicyChangedByOption = new(value); } }

    /// <summary>
    /// When the policy changed.
    /// </summary>
    /// <value>When the policy changed.</value>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<DateTimeOffset?> PolicyChangedAtOption { get; private set; }


    /// <summary>
    /// When the policy changed.
    /// </summary>
    /// <value>When the policy changed.</value>
    [JsonPropertyName("policyChangedAt")]
    public DateTimeOffset? PolicyChangedAt { get { return this.PolicyChangedAtOption.Value; } set { this.PolicyChangedAtOption = new(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("class Settings {\n");
        sb.Append("  Company: ").Append(Company).Append("\n");
        sb.Append("  CompanyLine: ").Append(CompanyLine).Append("\n");
        sb.Append("  Density: ").Append(Density).Append("\n");
        sb.Append("  Numerals: ").Append(Numerals).Append("\n");
        sb.Append("  Calendar: ").Append(Calendar).Append("\n");
        // Enforced prints as its type name, not its items.
        sb.Append("  Enforced: ").Append(Enforced).Append("\n");
        sb.Append("  Lock: ").Append(Lock).Append("\n");
        sb.Append("  Breach: ").Append(Breach).Append("\n");
        sb.Append("  DutySeparation: ").Append(DutySeparation).Append("\n");
        sb.Append("  DutyRule: ").Append(DutyRule).Append("\n");
        sb.Append("  ActiveMembers: ").Append(ActiveMembers).Append("\n");
        sb.Append("  StaleDays: ").Append(StaleDays).Append("\n");
        sb.Append("  PaymentTermsDays: ").Append(PaymentTermsDays).Append("\n");
        sb.Append("  PolicyChangedBy: ").Append(PolicyChangedBy).Append("\n");
        sb.Append("  PolicyChangedAt: ").Append(PolicyChangedAt).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }


    /// <inheritdoc />
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {

        // ActiveMembers (int?) minimum
        if(this.ActiveMembersOption.IsSet && this.ActiveMembers < (int?)0)
        {
            // Checked only when set; a set null fails none of the comparisons, since lifted
            // comparisons with null are false. Example: -1 fails, 0 passes.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ActiveMembers, must be a value greater than or equal to 0.", new [] { "ActiveMembers" });
        }

        // StaleDays (int?) maximum
        if(this.StaleDaysOption.IsSet && this.StaleDays > (int?)365)
        {
            // Limits are inclusive: 365 passes, 366 fails.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for StaleDays, must be a value less than or equal to 365.", new [] { "StaleDays" });
        }

        // StaleDays (int?) minimum
        if(this.StaleDaysOption.IsSet && this.StaleDays < (int?)1)
        {
            // The lower bound is 1, so 0 days is rejected here but allowed for PaymentTermsDays.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for StaleDays, must be a value greater than or equal to 1.", new [] { "StaleDays" });
        }

        // PaymentTermsDays (int?) maximum
        if(this.PaymentTermsDaysOption.IsSet && this.PaymentTermsDays > (int?)365)
        {
            // Inclusive range 0 to 365; 365 passes, 366 fails.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PaymentTermsDays, must be a value less than or equal to 365.", new [] { "PaymentTermsDays" });
        }

        // PaymentTermsDays (int?) minimum
        if(this.PaymentTermsDaysOption.IsSet && this.PaymentTermsDays < (int?)0)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PaymentTermsDays, must be a value greater than or equal to 0.", new [] { "PaymentTermsDays" });
        }

        // Enum fields and string fields carry no checks here; out-of-range enum values only fail
        // when converted to JSON.
        yield break;
    }
}
