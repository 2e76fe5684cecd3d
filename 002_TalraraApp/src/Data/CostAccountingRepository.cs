using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace Talrara.App.Data;

/// <summary>Ownership funding / mobilization advance ledger entry.</summary>
public sealed record OwnerFundingEntry(
    string Id, string Kind, decimal Iqd, DateTimeOffset ReceivedOn, string? Reference,
    string? Reverses, bool Reversed, string RecordedBy, DateTimeOffset RecordedAt);

/// <summary>
/// A cost statement: a period's cost with its lines, breakdowns, totals, fee
/// position, submission and approval details and review thread.
/// </summary>
public sealed record CostStatement(
    string Id, string ProjectId, int No, DateTimeOffset PeriodFrom, DateTimeOffset PeriodTo,
    string Status, IReadOnlyList<CostStatementLine> Lines, IReadOnlyList<CpBreakdownRow> ByCategory, IReadOnlyList<CpBreakdownRow> ByWbs,
    CostStatementTotals Totals, CpGmpPosition Gmp, int LateCount, int ExcludedQuestioned, DateTimeOffset? SubmittedAt, string? SubmittedBy,
    DateTimeOffset? ApprovedAt, string? ApprovedBy, bool Locked, IReadOnlyList<CostReviewMessage> Thread, CpAllowed Allowed)
{
    /// <summary>
    /// Set by init only, so it stays false unless the creator assigns it. The record never compares
    /// it with SubmittedBy or ApprovedBy.
    /// </summary>
    public bool SelfApproved { get; init; }

    /// <summary>
    /// Defaults to an empty string rather than null when not set, so readers need no null check.
    /// </summary>
    public string StatusText { get; init; } = string.Empty;

    /// <summary>
    /// Null when no value is given; the record does not tie it to No.
    /// </summary>
    public int? CarriedFrom { get; init; }
}
