/*
 * Immutable records that carry variation data and piecework payment amounts; they hold values
 * only, with no checks or calculations, so any totals or statuses are set by whoever builds them.
 */
using System;
using Microsoft.Data.Sqlite;

namespace Talrara.App.Data;

/// <summary>A contract extension / scope variation (عمل إضافي).</summary>
public sealed record CpVariation(string Id, int No, string Title, string Description,
    decimal EstimatedCost, decimal EstimatedFee, decimal GmpDelta, string Status,
    string RaisedBy, DateTimeOffset RaisedAt, string? DecidedBy, DateTimeOffset? DecidedAt,
    string DecisionNote, decimal ActualCost, decimal Variance, int LineCount, CpAllowed Allowed)
{
    /// <summary>Order date; null when unset.</summary>
    public DateTimeOffset? OrderedOn { get; init; }

    /// <summary>The change number; null when unset.</summary>
    public string? GroupRef { get; init; }
}

/// <summary>
/// Only the title and estimated cost are required; every other field defaults to null when omitted.
/// </summary>
public sealed record CpVariationDraft(string Title, decimal EstimatedCost,
    string? Description = null, decimal? GmpDelta = null,
    DateTimeOffset? OrderedOn = null, string? GroupRef = null);

/// <summary>
/// Net is stored as given; the record does not derive it from Gross and Retention.
/// </summary>
public sealed record PieceworkPayment(string Id, decimal PeriodQty, decimal Gross,
    decimal Retention, decimal Net, DateTimeOffset PaidOn);
