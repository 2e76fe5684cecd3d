/*
 * Immutable records hold one project's dashboard snapshot (cost, margin, progress, cash and chart
 * curves) and its alert entries.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.App.Data;

/// <summary>
/// Breach is the only optional parameter and defaults to null, so it can be left out.
/// </summary>
public sealed record Dashboard(
    string ProjectId, DateTimeOffset AsOf,
    decimal CertifiedValue, decimal ActualCost, decimal MarginValue,
    decimal MarginPct, decimal BidMarginPct,
    decimal ProgressPct, decimal PlannedPct,
    decimal Retention, decimal Collected, decimal Outstanding,
    IReadOnlyList<decimal> PlannedCurve, IReadOnlyList<decimal> ActualCurve,
    IReadOnlyList<string> CurveLabels,
    Breach? Breach = null);

public sealed record Alert(
    string Id, string Tone, string Icon, string Text,
    string Meta, string GoLabel, string Go)
{
    /// <summary>
    /// The positional constructor does not set MetaText, so it stays null unless an object
    /// initializer sets it.
    /// </summary>
    public string MetaText { get; init; }
};
