/*
 * Immutable value record for one billing line; the unit price may be absent, but the amount is
 * always set.
 */
namespace Talrara.App.Data;

public sealed record BillingLineInfo(
    string Kind,
    string Label,
    int Quantity,
    int Months,
    decimal? UnitPrice,
    decimal Amount);
