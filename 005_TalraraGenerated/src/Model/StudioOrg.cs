using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Net.Http;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// An org as the operator studio sees it. &#x60;seatsPaid&#x60; is purchased seats; &#x60;seatsActive&#x60; is currently allocated seats; &#x60;members&#x60; counts members. Subscription state (&#x60;planType&#x60;, &#x60;subscriptionStatus&#x60;, &#x60;periodEnd&#x60;) and onboarding counters are optional.
/// </summary>
public class StudioOrg : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="StudioOrg" /> class.
    /// </summary>
    [JsonConstructorAttribute]
    public StudioOrg(Guid id, string name, string? region, int seatsPaid, int seatsActive, int members, bool suspended, DateTimeOffset createdAt, PlanType? planType = default, SubscriptionStatus? subscriptionStatus = default, DateTimeOffset? periodEnd = default, Option<bool?> archived = default, Option<StudioOrgSignup?> signup = default, Option<bool?> granted = default, Option<int?> activeProjects = default)
    {
        // The constructor does not check that counts are non-negative; Validate reports that.
        Id = id;
        Name = name;
        // Region is accepted as null here; Validate skips its length check when it is null.
        Region = region;
        SeatsPaid = seatsPaid;
        SeatsActive = seatsActive;
        Members = members;
        Suspended = suspended;
        CreatedAt = createdAt;
        PlanType = planType;
        SubscriptionStatus = subscriptionStatus;
        PeriodEnd = periodEnd;
        // Passing default leaves an Option unset, which keeps an absent field distinct from one
        // set to null.
        ArchivedOption = archived;
        SignupOption = signup;
        GrantedOption = granted;
        ActiveProjectsOption = activeProjects;
    }

    /// <summary>
    /// Gets or Sets PlanType
    /// </summary>
    [JsonPropertyName("planType")]
    public PlanType? PlanType { get; set; }

    /// <summary>
    /// Gets or Sets SubscriptionStatus
    /// </summary>
    [JsonPropertyName("subscriptionStatus")]
    public SubscriptionStatus? SubscriptionStatus { get; set; }

    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or Sets Name
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Gets or Sets Region
    /// </summary>
    [JsonPropertyName("region")]
    public string Region { get; set; }

    /// <summary>
    /// Gets or Sets SeatsPaid
    /// </summary>
    [JsonPropertyName("seatsPaid")]
    public int SeatsPaid { get; set; }

    /// <summary>
    /// Gets or Sets SeatsActive
    /// </summary>
    [JsonPropertyName("seatsActive")]
    public int SeatsActive { get; set; }

    /// <summary>
    /// Gets or Sets Members
    /// </summary>
    [JsonPropertyName("members")]
    public int Members { get; set; }

    /// <summary>
    /// Gets or Sets Suspended
    /// </summary>
    [JsonPropertyName("suspended")]
    public bool Suspended { get; set; }

    /// <summary>
    /// Gets or Sets CreatedAt
    /// </summary>
    [JsonPropertyName("createdAt")]
    public DateTimeOffset CreatedAt { get; set; }

    /// <summary>
    /// Gets or Sets PeriodEnd
    /// </summary>
    [JsonPropertyName("periodEnd")]
    public DateTimeOffset? PeriodEnd { get; set; }

    /// <summary>
    /// Gets or Sets Archived
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> ArchivedOption { get; private set; }

    /// <summary>
    /// Gets or Sets Archived
    /// </summary>
    [JsonPropertyName("archived")]
    public bool? Archived { get { return this.ArchivedOption.Value; } set { this.ArchivedOption = new Option<bool?>(value); } }

    /// <summary>
    /// Gets or Sets Signup
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<StudioOrgSignup?> SignupOption { get; private set; }

    /// <summary>
    /// Gets or Sets Signup
    /// </summary>
    [JsonPropertyName("signup")]
    public StudioOrgSignup Signup { get { return this.SignupOption.Value; } set { this.SignupOption = new Option<StudioOrgSignup?>(value); } }

    /// <summary>
    /// Gets or Sets Granted
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> GrantedOption { get; private set; }

    /// <summary>
    /// Gets or Sets Granted
    /// </summary>
    [JsonPropertyName("granted")]
    public bool? Granted { get { return this.GrantedOption.Value; } set { this.GrantedOption = new Option<bool?>(value); } }

    /// <summary>
    /// Gets or Sets ActiveProjects
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> ActiveProjectsOption { get; private set; }

    /// <summary>
    /// Gets or Sets ActiveProjects
    /// </summary>
    [JsonPropertyName("activeProjects")]
    public int? ActiveProjects { get { return this.ActiveProjectsOption.Value; } set { this.ActiveProjectsOption = new Option<int?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("class StudioOrg {\n");
        sb.Append("  Id: ").Append(Id).Append('\n');
        sb.Append("  Name: ").Append(Name).Append('\n');
        sb.Append("  Region: ").Append(Region).Append('\n');
        sb.Append("  SeatsPaid: ").Append(SeatsPaid).Append('\n');
        sb.Append("  SeatsActive: ").Append(SeatsActive).Append('\n');
        sb.Append("  Members: ").Append(Members).Append('\n');
        sb.Append("  Suspended: ").Append(Suspended).Append('\n');
        sb.Append("  CreatedAt: ").Append(CreatedAt).Append('\n');
        sb.Append("  PlanType: ").Append(PlanType).Append('\n');
        sb.Append("  SubscriptionStatus: ").Append(SubscriptionStatus).Append('\n');
        sb.Append("  PeriodEnd: ").Append(PeriodEnd).Append('\n');
        sb.Append("  Archived: ").Append(Archived).Append('\n');
        sb.Append("  Signup: ").Append(Signup).Append('\n');
        sb.Append("  Granted: ").Append(Granted).Append('\n');
        sb.Append("  ActiveProjects: ").Append(ActiveProjects).Append('\n');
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
        // The length limits are inclusive: 200 characters passes, 201 fails, even though the
        // message says "less than".
        if (this.Name != null && this.Name.Length > 200)
        {
            yield return new ValidationResult("Invalid value for Name, length must be less than 200.", new [] { "Name" });
        }

        if (this.Region != null && this.Region.Length > 100)
        {
            yield return new ValidationResult("Invalid value for Region, length must be less than 100.", new [] { "Region" });
        }

        // SeatsPaid (int) minimum
        if (this.SeatsPaid < (int)0)
        {
            yield return new ValidationResult("Invalid value for SeatsPaid, must be a value greater than or equal to 0.", new [] { "SeatsPaid" });
        }

        // SeatsActive (int) minimum
        if (this.SeatsActive < (int)0)
        {
            yield return new ValidationResult("Invalid value for SeatsActive, must be a value greater than or equal to 0.", new [] { "SeatsActive" });
        }

        // Members (int) minimum
        if (this.Members < (int)0)
        {
            yield return new ValidationResult("Invalid value for Members, must be a value greater than or equal to 0.", new [] { "Members" });
        }

        // ActiveProjects (int?) minimum
        if (this.ActiveProjectsOption.IsSet && this.ActiveProjects < (int)0)
        {
            yield return new ValidationResult("Invalid value for ActiveProjects, must be a value greater than or equal to 0.", new [] { "ActiveProjects" });
        }
    }
}
