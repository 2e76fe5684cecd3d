using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed partial class MockDataClient
{
    /// <summary>Whether the folded text holds the folded needle.</summary>
    private static bool Matches(string? text, string needle) => Fold(text ?? string.Empty).Contains(needle, StringComparison.Ordinal);

    /// <summary>A refusal that names the field it is about, in the server's words.</summary>
    private static WriteOutcome<T>.Error Refused<T>(string words, string field) => new(new ReadError(
        "لم يكتمل الإجراء", words, false) { Message = words, Field = field, Kind = ErrorKind.Field });

    /// <summary>
    /// One row of the mock cost ledger file: its kind and amount, the day it fell (days before
    /// today; a negative count is a month the reader could not read), its phase, item and
    /// category, whether the fee applies, and who billed it under which invoice.
    /// </summary>
    private static CostImportRow MockLedgerRow(int row, string kind, decimal iqd, int daysAgo, string phase, string item,
        string categoryId, bool feeApplies, string supplier, string invoiceNo, DateTime today) =>
        new(row, kind, iqd)
        {
            Date = daysAgo < 0 ? null : today.AddDays(-daysAgo).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            Phase = phase,
            Item = item,
            CategoryId = categoryId,
            FeeApplies = feeApplies,
            Supplier = supplier,
            InvoiceNo = invoiceNo,
        };
}
