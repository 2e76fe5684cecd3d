/*
 * Holds one project cost line as an immutable record: its category, WBS node, amounts, status,
 * statement, receipts, flags and the caller's allowed actions, with optional extras set through
 * init-only properties.
 */
using System;
using System.Collections.Generic;

namespace Talrara.App.Data;

/// <summary>
/// Record equality compares Receipts and Flags with the list objects' own Equals, which for arrays
/// and List&lt;T&gt; is reference identity.
/// </summary>
public sealed record CostLine(
    string Id,
    string ProjectId,
    int No,
    string CategoryId,
    string CategoryCode,
    string CategoryLabel,
    bool InFeeBase,
    bool Payable,
    string WbsNodeId,
    string WbsLabel,
    DateTimeOffset OccurredOn,
    string Supplier,
    string Description,
    decimal Qty,
    string Unit,
    decimal? UnitPrice,
    string Currency,
    decimal? Iqd,
    string PaymentMethod,
    string Kind,
    string CorrectsLineId,
    string CreditReason,
    string Note,
    string EnteredBy,
    DateTimeOffset EnteredAt,
    string Status,
    string StatementId,
    int? StatementNo,
    bool Struck,
    string ArchivedReason,
    bool OpenQuestion,
    IReadOnlyList<CostLineReceipt> Receipts,
    IReadOnlyList<CostLineFlag> Flags,
    CpAllowed Allowed)
{
    /// <summary>
    /// Nullable, so an unset value stays distinct from an explicit false.
    /// </summary>
    public bool? OwnerDirectFee { get; init; }
    public string CreditOf { get; init; }
    public string BudgetId { get; init; }
    public string BudgetLabel { get; init; }
    public bool NonReimbursable { get; init; }
    public string InvoiceNo { get; init; }
    /// <summary>
    /// Kept apart from the positional StatementNo, so both numbers can be held at once.
    /// </summary>
    public int? DraftStatementNo { get; init; }
    /// <summary>
    /// Nothing links this to WaitingDays; each is set on its own.
    /// </summary>
    public DateTimeOffset? WaitingSince { get; init; }
    public int? WaitingDays { get; init; }
    public bool Imported { get; init; }
}
