using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model;

/// <summary>
/// A redeemable subscription code. Retrieving activation codes is authenticated as a developer in the issuing organization. Authenticate with a developer API key scoped to the issuing organization.
/// </summary>
public class ActivationCode : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ActivationCode" /> class.
    /// </summary>
    /// <param name="id">id (required).</param>
    /// <param name="orgId">orgId (required).</param>
    /// <param name="hint">hint (required).</param>
    /// <param name="planType">planType (required).</param>
    /// <param name="seats">seats (required).</param>
    /// <param name="months">months (required).</param>
    /// <param name="amount">Monetary amount in the smallest currency unit, encoded as a decimal string (e.g. &#x60;&quot;12000&quot;&#x60; for 120.00). (required).</param>
    /// <param name="note">Freeform billing-reference reminder from the issuer. Never affects entitlement. (required).</param>
    /// <param name="issuedBy">issuedBy (required).</param>
    /// <param name="issuedAt">issuedAt (required).</param>
    /// <param name="expiresAt">expiresAt (required).</param>
    /// <param name="listAmount">Pre-discount display amount.</param>
    /// <param name="discountPct">Discount percentage applied to the subscription.</param>
    /// <param name="projectPack">Resolved bundle project allowance.</param>
    /// <param name="projectSingles">Resolved addon project count.</param>
    /// <param name="lines">IR billing multi-line resolution.</param>
    /// <param name="kind">Billing kind (subscription, topup).</param>
    /// <param name="state">state (required).</param>
    /// <param name="redeemedAt">redeemedAt.</param>
    /// <param name="revokedAt">revokedAt.</param>
    /// <param name="prorate">prorate.</param>
    [JsonConstructor]
    public ActivationCode(Guid id, Guid orgId, string hint, PlanType planType, int seats, int months, string amount, string note, Guid issuedBy, DateTimeOffset issuedAt, DateTimeOffset expiresAt, StateEnum state, Option<string?> listAmount = default, Option<int?> discountPct = default, DateTimeOffset? redeemedAt = default, DateTimeOffset? revokedAt = default, Option<int?> projectPack = default, Option<int?> projectSingles = default, Option<List<BillingLine>?> lines = default, Option<string?> kind = default, Option<ProrateTerms?> prorate = default)
    {
        Id = id;
        OrgId = orgId;
        Hint = hint;
        PlanType = planType;
        Seats = seats;
        Months = months;
        Amount = amount;
        Note = note;
        IssuedBy = issuedBy;
        IssuedAt = issuedAt;
        ExpiresAt = expiresAt;
        State = state;
        // Optional members are stored as Option wrappers so that a member left out of the
        // constructor stays unset. This keeps "not supplied" separate from "supplied as null". The
        // public setters below always mark the value as set, even when it is null.
        ListAmountOption = listAmount;
        DiscountPctOption = discountPct;
        // RedeemedAt and RevokedAt are plain nullables with no Option wrapper, so an omitted value
        // and an explicit null look the same here.
        RedeemedAt = redeemedAt;
        RevokedAt = revokedAt;
        ProjectPackOption = projectPack;
        ProjectSinglesOption = projectSingles;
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
    /// Gets or Sets State
    /// </summary>
    public enum StateEnum
    {

        /// <summary>
        /// Enum Live for value: live
        /// </summary>
        Live = 1,

        /// <summary>
        /// Enum Redeemed for value: redeemed
        /// </summary>
        Redeemed = 2,

        /// <summary>
        /// Enum Revoked for value: revoked
        /// </summary>
        Revoked = 3,

        /// <summary>
        /// Enum Expired for value: expired
        /// </summary>
        Expired = 4
    }

    /// <summary>
    /// Returns a <see cref="StateEnum"/>
    /// </summary>
    /// <param name="value">The string value</param>
    /// <returns>A matching enum value</returns>
    /// <exception cref="NotImplementedException"></exception>
    public static StateEnum StateEnumFromString(string value)
    {
        // The match is case-sensitive. "Live" or " live" falls through and throws. A null value
        // throws when Equals is called on it, before any comparison is made.
        if (value.Equals("live"))
            return StateEnum.Live;

        if (value.Equals("redeemed"))
            return StateEnum.Redeemed;

        if (value.Equals("revoked"))
            return StateEnum.Revoked;

        if (value.Equals("expired"))
            return StateEnum.Expired;

        // Any text other than the four lowercase names ends here. Callers that must tolerate
        // unknown states should use StateEnumFromStringOrDefault instead.
        throw new NotImplementedException($"Could not convert value to type StateEnum: '{value}'");
    }

    /// <summary>
    /// Returns a <see cref="StateEnum"/>
    /// </summary>
    /// <param name="value">The string value</param>
    /// <returns>A matching enum value, or null if none</returns>
    public static StateEnum? StateEnumFromStringOrDefault(string value)
    {
        // This performs the same case-sensitive match as StateEnumFromString. Only an unrecognised
        // string returns null, and a null argument still throws.
        if (value.Equals("live"))
            return StateEnum.Live;

        if (value.Equals("redeemed"))
            return StateEnum.Redeemed;

        if (value.Equals("revoked"))
            return StateEnum.Revoked;

        if (value.Equals("expired"))
            return StateEnum.Expired;

        return null;
    }

    /// <summary>
    /// Converts the StateEnum to the json value
    /// </summary>
    /// <param name="value">The enum value</param>
    /// <returns>The json value as a string</returns>
    public static string? StateEnumToJsonValue(StateEnum value)
    {
        // StateEnum numbering starts at 1, so default(StateEnum), which is 0, is not a named
        // member. Like any other out-of-range cast value, it reaches the throw below.
        if (value == StateEnum.Live)
            return "live";

        if (value == StateEnum.Redeemed)
            return "redeemed";

        if (value == StateEnum.Revoked)
            return "revoked";

        if (value == StateEnum.Expired)
            return "expired";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Gets or Sets State
    /// </summary>
    [JsonPropertyName("state")]
    public StateEnum State { get; set; }

    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or Sets OrgId
    /// </summary>
    [JsonPropertyName("orgId")]
    public Guid OrgId { get; set; }

    /// <summary>
    /// Gets or Sets Hint
    /// </summary>
    [JsonPropertyName("hint")]
    public string Hint { get; set; }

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
    /// Monetary amount in the smallest currency unit, encoded as a decimal string (e.g. `\&quot;12000\&quot;` for 120.00).
    /// </summary>
    /// <value>Monetary amount in the smallest currency unit, encoded as a decimal string (e.g. `\&quot;12000\&quot;` for 120.00).</value>
    [JsonPropertyName("amount")]
    public string Amount { get; set; }

    /// <summary>
    /// Freeform billing-reference reminder from the issuer. Never affects entitlement.
    /// </summary>
    /// <value>Freeform billing-reference reminder from the issuer. Never affects entitlement.</value>
    [JsonPropertyName("note")]
    public string Note { get; set; }

    /// <summary>
    /// Gets or Sets IssuedBy
    /// </summary>
    [JsonPropertyName("issuedBy")]
    public Guid IssuedBy { get; set; }

    /// <summary>
    /// Gets or Sets IssuedAt
    /// </summary>
    [JsonPropertyName("issuedAt")]
    public DateTimeOffset IssuedAt { get; set; }

    /// <summary>
    /// Gets or Sets ExpiresAt
    /// </summary>
    [JsonPropertyName("expiresAt")]
    public DateTimeOffset ExpiresAt { get; set; }

    /// <summary>
    /// Used to track the state of ListAmount
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> ListAmountOption { get; private set; }

    /// <summary>
    /// Pre-discount display amount
    /// </summary>
    /// <value>Pre-discount display amount</value>
    [JsonPropertyName("listAmount")]
    public string? ListAmount { get { return this.ListAmountOption.Value; } set { this.ListAmountOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of DiscountPct
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> DiscountPctOption { get; private set; }

    /// <summary>
    /// Discount percentage applied to the subscription.
    /// </summary>
    /// <value>Discount percentage applied to the subscription.</value>
    [JsonPropertyName("discountPct")]
    public int? DiscountPct { get { return this.DiscountPctOption.Value; } set { this.DiscountPctOption = new Option<int?>(value); } }

    /// <summary>
    /// Gets or Sets RedeemedAt
    /// </summary>
    [JsonPropertyName("redeemedAt")]
    public DateTimeOffset? RedeemedAt { get; set; }

    /// <summary>
    /// Gets or Sets RevokedAt
    /// </summary>
    [JsonPropertyName("revokedAt")]
    public DateTimeOffset? RevokedAt { get; set; }

    /// <summary>
    /// Used to track the state of ProjectPack
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> ProjectPackOption { get; private set; }

    /// <summary>
    /// Resolved bundle project allowance.
    /// </summary>
    /// <value>Resolved bundle project allowance.</value>
    [JsonPropertyName("projectPack")]
    public int? ProjectPack { get { return this.ProjectPackOption.Value; } set { this.ProjectPackOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of ProjectSingles
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> ProjectSinglesOption { get; private set; }

    /// <summary>
    /// Resolved addon project count.
    /// </summary>
    /// <value>Resolved addon project count.</value>
    [JsonPropertyName("projectSingles")]
    public int? ProjectSingles { get { return this.ProjectSinglesOption.Value; } set { this.ProjectSinglesOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of Lines
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<List<BillingLine>?> LinesOption { get; private set; }

    /// <summary>
    /// IR billing multi-line resolution.
    /// </summary>
    /// <value>IR billing multi-line resolution.</value>
    [JsonPropertyName("lines")]
    public List<BillingLine>? Lines { get { return this.LinesOption.Value; } set { this.LinesOption = new Option<List<BillingLine>?>(value); } }

    /// <summary>
    /// Used to track the state of Kind
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> KindOption { get; private set; }

    /// <summary>
    /// Billing kind (subscription, topup)
    /// </summary>
    /// <value>Billing kind (subscription, topup)</value>
    [JsonPropertyName("kind")]
    public string? Kind { get { return this.KindOption.Value; } set { this.KindOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Prorate
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<ProrateTerms?> ProrateOption { get; private set; }

    /// <summary>
    /// Gets or Sets Prorate
    /// </summary>
    [JsonPropertyName("prorate")]
    public ProrateTerms? Prorate { get { return this.ProrateOption.Value; } set { this.ProrateOption = new Option<ProrateTerms?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        // Null optionals append nothing, which leaves the label with an empty value. Lines prints
        // the list's type name rather than its items. Note and the amounts are printed in full, so
        // this text carries the issuer's freeform note.
        sb.Append("class ActivationCode {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  OrgId: ").Append(OrgId).Append("\n");
        sb.Append("  Hint: ").Append(Hint).Append("\n");
        sb.Append("  PlanType: ").Append(PlanType).Append("\n");
        sb.Append("  Seats: ").Append(Seats).Append("\n");
        sb.Append("  Months: ").Append(Months).Append("\n");
        sb.Append("  Amount: ").Append(Amount).Append("\n");
        sb.Append("  Note: ").Append(Note).Append("\n");
        sb.Append("  IssuedBy: ").Append(IssuedBy).Append("\n");
        sb.Append("  IssuedAt: ").Append(IssuedAt).Append("\n");
        sb.Append("  ExpiresAt: ").Append(ExpiresAt).Append("\n");
        sb.Append("  State: ").Append(State).Append("\n");
        sb.Append("  ListAmount: ").Append(ListAmount).Append("\n");
        sb.Append("  DiscountPct: ").Append(DiscountPct).Append("\n");
        sb.Append("  RedeemedAt: ").Append(RedeemedAt).Append("\n");
        sb.Append("  RevokedAt: ").Append(RevokedAt).Append("\n");
        sb.Append("  ProjectPack: ").Append(ProjectPack).Append("\n");
        sb.Append("  ProjectSingles: ").Append(ProjectSingles).Append("\n");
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
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
    {
        // Hint (string) maxLength
        if(this.Hint != null && this.Hint.Length > 8)
        {
            // Lengths up to and including 8 pass, and a length of 9 is reported. A null Hint is
            // skipped here. Every check below runs independently, so one instance can yield
            // several results.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Hint, length must be less than 8.", new [] { "Hint" });
        }

        // Seats (int) maximum
        if(this.Seats > (int)500)
        {
            // Seats must fall within 1 to 500 inclusive. Only one of the two bounds can fail for a
            // given value, so at most one Seats result is produced.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Seats, must be a value less than or equal to 500.", new [] { "Seats" });
        }

        // Seats (int) minimum
        if(this.Seats < (int)1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Seats, must be a value greater than or equal to 1.", new [] { "Seats" });
        }

        // Months (int) maximum
        if(this.Months > (int)12)
        {
            // Months must fall within 1 to 12 inclusive. For example, 0 yields only the minimum
            // result and 13 yields only the maximum result.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Months, must be a value less than or equal to 12.", new [] { "Months" });
        }

        // Months (int) minimum
        if(this.Months < (int)1)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Months, must be a value greater than or equal to 1.", new [] { "Months" });
        }

        // Amount (string) pattern
        if (this.Amount != null)
        {
            // The pattern accepts an optional leading minus followed by one or more ASCII digits
            // or other Unicode decimal digits. "12000" and "-5" pass. "120.00", "+5", "1,200" and
            // an empty string fail. In .NET, $ also matches before one final newline, so "12000\n"
            // passes.
            Regex regexAmount = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
            if (false == regexAmount.Match(this.Amount).Success)
            {
                // A null Amount produces no result because the null check above skips the pattern
                // test.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, new [] { "Amount" });
            }
        }

        // Note (string) maxLength
        if(this.Note != null && this.Note.Length > 500)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be less than 500.", new [] { "Note" });
        }

        // ListAmount (string) pattern
        if (this.ListAmountOption.Value != null)
        {
            // ListAmount uses the same integer-in-smallest-unit pattern as Amount. Both an unset
            // ListAmount and one set to null skip the test.
            Regex regexListAmount = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
            if (this.ListAmountOption.Value != null && false == regexListAmount.Match(this.ListAmountOption.Value).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ListAmount, must match a pattern of " + regexListAmount, new [] { "ListAmount" });
            }
        }

        // DiscountPct (int?) maximum
        if(this.DiscountPctOption.IsSet && this.DiscountPctOption.Value > (int?)100)
        {
            // Lifted comparison on int? is false when the value is null. A DiscountPct that is set
            // to null therefore passes both bounds, and only 0 to 100 inclusive is accepted
            // otherwise. An unset value is never checked.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DiscountPct, must be a value less than or equal to 100.", new [] { "DiscountPct" });
        }

        // DiscountPct (int?) minimum
        if(this.DiscountPctOption.IsSet && this.DiscountPctOption.Value < (int?)0)
        {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DiscountPct, must be a value greater than or equal to 0.", new [] { "DiscountPct" });
        }

        // ProjectPack (int?) minimum
        if(this.ProjectPackOption.IsSet && this.ProjectPackOption.Value < (int?)0)
        {
            // ProjectPack has a lower bound of 0 and no upper limit. A value set to null passes,
            // because null < 0 is false.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectPack, must be a value greater than or equal to 0.", new [] { "ProjectPack" });
        }

        // ProjectSingles (int?) minimum
        if(this.ProjectSinglesOption.IsSet && this.ProjectSinglesOption.Value < (int?)0)
        {
            // ProjectSingles has the same rule as ProjectPack: zero or more, with no maximum, and
            // null passes.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProjectSingles, must be a value greater than or equal to 0.", new [] { "ProjectSingles" });
        }

        // Kind (string) maxLength
        if(this.Kind != null && this.Kind.Length > 16)
        {
            // Kind may be up to 16 characters inclusive, and 17 is reported. Its content is not
            // checked against any list of kinds.
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Kind, length must be less than 16.", new [] { "Kind" });
        }

        // Reaching this point without yielding means the enumeration is empty, which callers treat
        // as a valid instance.
        yield break;
    }
}
