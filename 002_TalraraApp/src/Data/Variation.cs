/*
 * Holds one variation request as an immutable record: positional parameters carry the request and
 * its decision, init-only properties carry optional extras, and UnitText chooses which unit to
 * show.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;

namespace Talrara.App.Data;

/// <summary>
/// A variation request as a single record.
/// </summary>
public sealed record Variation(
    string Id,
    string Ref,
    string ProjectId,
    string ItemCode,
    string FromSheet,
    decimal Qty,
    string Unit,
    decimal? Rate,
    decimal? Value,
    string Status,
    string? Reason,
    string Justification,
    IReadOnlyList<ApprovalStep> Chain,
    decimal? ApprovedQty = null,
    string? DecidedBy = null,
    DateTimeOffset? DecidedOn = null,
    string? DecisionNote = null)
{
    /// <summary>
    /// Like the other init-only properties below, this is set only through an object initializer or
    /// a with expression, and is null when omitted.
    /// </summary>
    public Allowed? Allowed { get; init; }

    public DateTimeOffset? ArchivedAt { get; init; }

    public string? Kind { get; init; }

    public string? Reverses { get; init; }

    public decimal? OldRate { get; init; }

    public decimal? NewRate { get; init; }

    public string? RaisedBy { get; init; }

    /// <summary>
    /// Defaults to false when not set, since it is a non-nullable bool.
    /// </summary>
    public bool SelfApproved { get; init; }

    public string? ReversedBy { get; init; }

    public DateTimeOffset? OrderedOn { get; init; }

    public string? GroupRef { get; init; }

    /// <summary>
    /// UnitText reads this, and a null, empty or whitespace-only label such as "  " falls back to
    /// Unit.
    /// </summary>
    public string? UnitLabel { get; init; }

    /// <summary>The unit to show: the resolved unit word when present, else
    /// the raw unit.</summary>
    public string UnitText
        => !string.IsNullOrWhiteSpace(UnitLabel) ? UnitLabel : Unit;
}
