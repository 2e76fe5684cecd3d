using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// StudioMetrics
/// </summary>
public class StudioMetrics : IValidatableObject
{
    /// <summary>
    /// Main constructor for <see cref="StudioMetrics" />
    /// </summary>
    /// <param name="asOf"></param>
    /// <param name="signups"></param>
    /// <param name="verified"></param>
    /// <param name="activated"></param>
    /// <param name="active"></param>
    /// <param name="paying"></param>
    /// <param name="trials"></param>
    /// <param name="granted"></param>
    /// <param name="inGrace"></param>
    /// <param name="readOnly"></param>
    /// <param name="suspended"></param>
    /// <param name="seatsUsed"></param>
    /// <param name="seatsPaid"></param>
    /// <param name="churned30"></param>
    /// <param name="trialsEnded"></param>
    /// <param name="trialsConverted"></param>
    /// <param name="revenue"></param>
    [JsonConstructor]
    public StudioMetrics(DateTimeOffset asOf, int signups, int verified, int activated, int active, int paying, int trials, int granted, int inGrace, int readOnly, int suspended, int seatsUsed, int seatsPaid, int churned30, int trialsEnded, int trialsConverted, List<StudioMonthRevenue> revenue)
    {
        // The constructor only assigns values. Negative counts, an empty or null revenue list, and
        // seat or trial totals that disagree with each other are all kept as given.
        AsOf = asOf;
        Signups = signups;
        Verified = verified;
        Activated = activated;
        Active = active;
        Paying = paying;
        Trials = trials;
        Granted = granted;
        InGrace = inGrace;
        ReadOnly = readOnly;
        Suspended = suspended;
        SeatsUsed = seatsUsed;
        SeatsPaid = seatsPaid;
        Churned30 = churned30;
        TrialsEnded = trialsEnded;
        TrialsConverted = trialsConverted;
        // The list reference is stored as passed in, so changes the caller makes to that list
        // later are visible through Revenue.
        Revenue = revenue;
    }

    /// <summary>
    /// Gets or Sets AsOf
    /// </summary>
    [JsonPropertyName("asOf")]
    public DateTimeOffset AsOf { get; set; }

    /// <summary>
    /// Gets or Sets Signups
    /// </summary>
    [JsonPropertyName("signups")]
    public int Signups { get; set; }

    /// <summary>
    /// Gets or Sets Verified
    /// </summary>
    [JsonPropertyName("verified")]
    public int Verified { get; set; }

    /// <summary>
    /// Gets or Sets Activated
    /// </summary>
    [JsonPropertyName("activated")]
    public int Activated { get; set; }

    /// <summary>
    /// Gets or Sets Active
    /// </summary>
    [JsonPropertyName("active")]
    public int Active { get; set; }

    /// <summary>
    /// Gets or Sets Paying
    /// </summary>
    [JsonPropertyName("paying")]
    public int Paying { get; set; }

    /// <summary>
    /// Gets or Sets Trials
    /// </summary>
    [JsonPropertyName("trials")]
    public int Trials { get; set; }

    /// <summary>
    /// Gets or Sets Granted
    /// </summary>
    [JsonPropertyName("granted")]
    public int Granted { get; set; }

    /// <summary>
    /// Gets or Sets InGrace
    /// </summary>
    [JsonPropertyName("inGrace")]
    public int InGrace { get; set; }

    /// <summary>
    /// Gets or Sets ReadOnly
    /// </summary>
    [JsonPropertyName("readOnly")]
    public int ReadOnly { get; set; }

    /// <summary>
    /// Gets or Sets Suspended
    /// </summary>
    [JsonPropertyName("suspended")]
    public int Suspended { get; set; }

    /// <summary>
    /// Gets or Sets SeatsUsed
    /// </summary>
    [JsonPropertyName("seatsUsed")]
    public int SeatsUsed { get; set; }

    /// <summary>
    /// Gets or Sets SeatsPaid
    /// </summary>
    [JsonPropertyName("seatsPaid")]
    public int SeatsPaid { get; set; }

    /// <summary>
    /// Gets or Sets Churned30
    /// </summary>
    [JsonPropertyName("churned30")]
    public int Churned30 { get; set; }

    /// <summary>
    /// Gets or Sets TrialsEnded
    /// </summary>
    [JsonPropertyName("trialsEnded")]
    public int TrialsEnded { get; set; }

    /// <summary>
    /// Gets or Sets TrialsConverted
    /// </summary>
    [JsonPropertyName("trialsConverted")]
    public int TrialsConverted { get; set; }

    /// <summary>
    /// Gets or Sets Revenue
    /// </summary>
    [JsonPropertyName("revenue")]
    public List<StudioMonthRevenue> Revenue { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class StudioMetrics {\n");
        sb.Append("  AsOf: ").Append(AsOf).Append("\n");
        sb.Append("  Signups: ").Append(Signups).Append("\n");
        sb.Append("  Verified: ").Append(Verified).Append("\n");
        sb.Append("  Activated: ").Append(Activated).Append("\n");
        sb.Append("  Active: ").Append(Active).Append("\n");
        sb.Append("  Paying: ").Append(Paying).Append("\n");
        sb.Append("  Trials: ").Append(Trials).Append("\n");
        sb.Append("  Granted: ").Append(Granted).Append("\n");
        sb.Append("  InGrace: ").Append(InGrace).Append("\n");
        sb.Append("  ReadOnly: ").Append(ReadOnly).Append("\n");
        sb.Append("  Suspended: ").Append(Suspended).Append("\n");
        sb.Append("  SeatsUsed: ").Append(SeatsUsed).Append("\n");
        sb.Append("  SeatsPaid: ").Append(SeatsPaid).Append("\n");
        sb.Append("  Churned30: ").Append(Churned30).Append("\n");
        sb.Append("  TrialsEnded: ").Append(TrialsEnded).Append("\n");
        sb.Append("  TrialsConverted: ").Append(TrialsConverted).Append("\n");
        // StringBuilder.Append(object) calls ToString on the list. The text is therefore the
        // list's own type description rather than its entries, and it is empty when Revenue is
        // null.
        sb.Append("  Revenue: ").Append(Revenue).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

#pragma warning disable SYSLIB1045
    /// <summary>
    /// Returns the list of validation results when validating an instance.
    /// </summary>
    /// <param name="validationContext">The validation context.</param>
    /// <returns>Validation results.</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // No rule is checked, so validation always succeeds. DataAnnotations validation of this
        // type reports nothing unless attribute rules are added to the properties.
        yield break;
    }
#pragma warning restore SYSLIB1045
}
