using System.Collections.Generic;

namespace Talrara.App.Data;

/// <summary>
/// An immutable view of one piecework agreement with its measured, paid and
/// payable quantities and its payments.
/// </summary>
public sealed record PieceworkAgreement(
    string Id,
    string CrewName,
    string Trade,
    string Unit,
    decimal Rate,
    string Scope,
    string? ItemCode,
    decimal RetentionPct,
    string Status,
    decimal MeasuredQty,
    decimal PaidQty,
    decimal PayableQty,
    decimal PaidNet,
    decimal RetentionHeld,
    IReadOnlyList<PieceworkPayment> Payments)
{
    /// <summary>
    /// Set only through an object initializer or a with-expression, since this is outside the
    /// positional constructor; it defaults to false and still takes part in record equality.
    /// </summary>
    public bool Manual { get; init; }
    /// <summary>
    /// Not set by the constructor either, so it stays null unless an initializer gives it a value.
    /// </summary>
    public string ManualText { get; init; }
}

/// <summary>Editable input for creating a piecework agreement.</summary>
public sealed record PieceworkDraft(
    string CrewName,
    string Trade,
    string Unit,
    decimal Rate,
    string? Scope = null,
    string? ItemCode = null,
    decimal? RetentionPct = null);

/// <summary>One handover row.</summary>
public sealed record CpHandoverItem(
    string Description,
    decimal? Qty = null,
    string? Unit = null,
    decimal? EstimatedValue = null);
