/*
 * Defines the immutable input for a new cost line: six required positional values plus optional
 * init-only properties, each nullable, which callers set through object initializers or
 * with-expressions.
 */
using Microsoft.Data.Sqlite;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed record CostLineDraft(string CategoryId, DateTimeOffset OccurredOn, string Description, decimal Qty,
    string Unit, decimal UnitPrice)
{
    public string? Supplier { get; init; }
    public string? PaymentMethod { get; init; }
    public string? Kind { get; init; }
    public string? CreditReason { get; init; }
    public string? CorrectsLineId { get; init; }
    public string? WbsNodeId { get; init; }
    public IReadOnlyList<string>? ReceiptIds { get; init; }
    public string? Note { get; init; }
    /// <summary>
    /// Declared as a nullable bool, so an unset value stays distinct from an explicit false.
    /// </summary>
    public bool? OwnerDirectFee { get; init; }
    public string? ClientOpId { get; init; }
    public string? BudgetId { get; init; }
    public string? InvoiceNo { get; init; }
    public string? CpVariationId { get; init; }
    public string? ReceiptNote { get; init; }
}
