/*
 * Immutable record of a billing order, with seat count, months, status, an optional paid time and
 * its billing lines.
 */
namespace Talrara.App.Data;

public sealed record BillingOrderInfo(
    string Id,
    int Seats,
    int Months,
    decimal Amount,
    string Status,
    DateTimeOffset CreatedAt,
    DateTimeOffset? PaidAt,
    IReadOnlyList<BillingLineInfo> Lines);
