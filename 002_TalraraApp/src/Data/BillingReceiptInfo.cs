/*
 * Immutable record of a receipt, holding display labels, the amount, the received date and the
 * billing lines it lists.
 */
namespace Talrara.App.Data;

public sealed record BillingReceiptInfo(
    string Id,
    string ReceiptNo,
    string KindLabel,
    string MethodLabel,
    decimal Amount,
    DateTimeOffset ReceivedOn,
    IReadOnlyList<BillingLineInfo> Lines);
