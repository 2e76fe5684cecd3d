using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// StudioDashboard
/// </summary>
public class StudioDashboard : IValidatableObject
{
    /// <summary>
    /// Unknown JSON members land here when the default serializer builds this type; the custom
    /// converter's Read skips them and Write never emits them, so they survive only when that
    /// converter is not in use.
    /// </summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> AdditionalProperties { get; } = new Dictionary<string, JsonElement>();

    /// <summary>
    /// Initializes a new instance of the <see cref="StudioDashboard" /> class.
    /// </summary>
    /// <param name="asOf">asOf (required).</param>
    /// <param name="offices">offices (required).</param>
    /// <param name="subscriptions">subscriptions (required).</param>
    /// <param name="mrr">mrr (required).</param>
    /// <param name="revenueThisMonth">revenueThisMonth (required).</param>
    /// <param name="addons">addons (required).</param>
    /// <param name="renewalsDue14">renewalsDue14 (required).</param>
    /// <param name="trialsEndingWeek">trialsEndingWeek (required).</param>
    /// <param name="waiting">waiting (required).</param>
    [JsonConstructor]
    public StudioDashboard(DateTimeOffset asOf, StudioDashboardOffices offices, StudioDashboardSubscriptions subscriptions, StudioDashboardMrr mrr, StudioDashboardRevenueThisMonth revenueThisMonth, StudioDashboardAddons addons, int renewalsDue14, int trialsEndingWeek, StudioDashboardWaiting waiting)
    {
        // The constructor stores the references it is given as they are; null nested objects are
        // rejected only by the converter, not here.
        AsOf = asOf;
        Offices = offices;
        Subscriptions = subscriptions;
        Mrr = mrr;
        RevenueThisMonth = revenueThisMonth;
        Addons = addons;
        RenewalsDue14 = renewalsDue14;
        TrialsEndingWeek = trialsEndingWeek;
        Waiting = waiting;
    }

    /// <summary>
    /// Gets or Sets AsOf
    /// </summary>
    [JsonPropertyName("asOf")]
    public DateTimeOffset AsOf { get; set; }

    /// <summary>
    /// Gets or Sets Offices
    /// </summary>
    [JsonPropertyName("offices")]
    public StudioDashboardOffices Offices { get; set; }

    /// <summary>
    /// Gets or Sets Subscriptions
    /// </summary>
    [JsonPropertyName("subscriptions")]
    public StudioDashboardSubscriptions Subscriptions { get; set; }

    /// <summary>
    /// Gets or Sets Mrr
    /// </summary>
    [JsonPropertyName("mrr")]
    public StudioDashboardMrr Mrr { get; set; }

    /// <summary>
    /// Gets or Sets RevenueThisMonth
    /// </summary>
    [JsonPropertyName("revenueThisMonth")]
    public StudioDashboardRevenueThisMonth RevenueThisMonth { get; set; }

    /// <summary>
    /// Gets or Sets Addons
    /// </summary>
    [JsonPropertyName("addons")]
    public StudioDashboardAddons Addons { get; set; }

    /// <summary>
    /// Gets or Sets RenewalsDue14
    /// </summary>
    [JsonPropertyName("renewalsDue14")]
    public int RenewalsDue14 { get; set; }

    /// <summary>
    /// Gets or Sets TrialsEndingWeek
    /// </summary>
    [JsonPropertyName("trialsEndingWeek")]
    public int TrialsEndingWeek { get; set; }

    /// <summary>
    /// Gets or Sets Waiting
    /// </summary>
    [JsonPropertyName("waiting")]
    public StudioDashboardWaiting Waiting { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Nested objects are appended through their own ToString, so each nested block appears
        // with its own class header inside this one.
        var sb = new System.Text.StringBuilder();
        sb.Append("class StudioDashboard {\n");
        sb.Append("  AsOf: ").Append(AsOf).Append('\n');
        sb.Append("  Offices: ").Append(Offices).Append('\n');
        sb.Append("  Subscriptions: ").Append(Subscriptions).Append('\n');
        sb.Append("  Mrr: ").Append(Mrr).Append('\n');
        sb.Append("  RevenueThisMonth: ").Append(RevenueThisMonth).Append('\n');
        sb.Append("  Addons: ").Append(Addons).Append('\n');
        sb.Append("  RenewalsDue14: ").Append(RenewalsDue14).Append('\n');
        sb.Append("  TrialsEndingWeek: ").Append(TrialsEndingWeek).Append('\n');
        sb.Append("  Waiting: ").Append(Waiting).Append('\n');
        // A dictionary appended this way prints its type name, not its keys or values.
        sb.Append("  AdditionalProperties: ").Append(AdditionalProperties).Append('\n');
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
        // This model itself checks nothing; the money-string patterns live in the nested Mrr and
        // Addons validators, which are not invoked from here.
        yield break;
    }
}
