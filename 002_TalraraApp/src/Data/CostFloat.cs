using System;
using System.Collections.Generic;

namespace Talrara.App.Data;

/// The money advanced to a project, the part already spent and invoiced, and the owner's funding entries behind it.
public sealed record CostFloat(
    decimal Float,
    bool DueToEngineer,
    decimal Advances,
    decimal Spent,
    decimal FeeToDate,
    decimal FeePaid,
    decimal Liability,
    decimal Funding,
    decimal BalanceDue,
    string BalanceText,
    bool LowFloat,
    string LowFloatText,
    IReadOnlyList<OwnerFundingEntry> Entries,
    DateTimeOffset AsOf)
{
    /// <summary>
    /// Optional text on how the figures were worked out; null when no basis is given.
    /// </summary>
    public string? BasisText { get; init; }

    /// <summary>
    /// Null means no unbilled figure is known, which is distinct from zero.
    /// </summary>
    public decimal? UnbilledSpend { get; init; }

    public bool Closed { get; init; }

    public string? ClosedText { get; init; }
}
