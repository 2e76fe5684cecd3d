namespace Talrara.App.V5;

using System.Globalization;

using Data;

/// <summary>The recorded-cost preview rules, shared by the page and its tests.</summary>
public static partial class CostPlusImportModel
{
    /// <summary>Who may import a cost file.</summary>
    /// <remarks>A client may not, nor anyone from whom money is hidden; of the rest, only the
    /// owner, the operational admin and the accountants.</remarks>
    public static bool MayImport(RoleKind role, bool isClient, bool seeMoney) =>
        !isClient && seeMoney && role is RoleKind.Admin or RoleKind.Finance;

    /// <summary>
    /// A null row counts as not blocked rather than throwing, so a filter over a sparse list does
    /// not fail.
    /// </summary>
    public static bool IsBlocked(CostImportRow r) => r is not null && r.Issues.Any(i => i.Blocking);

    public static CostImportTone Tone(CostImportRow r)
    {
        ArgumentNullException.ThrowIfNull(r);
        // Imported is checked first so a committed line reads as imported even when it still
        // carries blocking issues.
        if (AlreadyImported(r)) return CostImportTone.Imported;
        if (IsBlocked(r)) return CostImportTone.Blocked;
        // A line that repeats another, in the file or the ledger, warns even with no issue of its
        // own.
        return r.Issues.Count > 0 || r.DuplicateOfRow.HasValue || r.DuplicateOfLineNo.HasValue
            ? CostImportTone.Warn
            : CostImportTone.Clean;
    }

    /// <summary>Issue codes that drive behaviour elsewhere rather than blocking. Kept off the
    /// warnings so they are not a double report.</summary>
    private static readonly HashSet<string> Structured = new(StringComparer.Ordinal)
    {
        "duplicateInFile", "duplicateInLedger", "imported",
    };

    public static bool HasProblem(CostImportRow r)
    {
        var t = Tone(r);
        return t is CostImportTone.Warn or CostImportTone.Blocked;
    }

    /// <summary>The blocking reasons and the warnings, in that order.
    ///
    /// Blocking comes first so what stops a commit is read first. The structured codes above are
    /// left out of the warnings: a repeated line is shown once, as a repeat, not twice.</summary>
    public static (IReadOnlyList<CostImportIssue> Blocking, IReadOnlyList<CostImportIssue> Warnings) Group(CostImportRow r)
    {
        ArgumentNullException.ThrowIfNull(r);
        var blocking = new List<CostImportIssue>();
        blocking.AddRange(r.Issues.Where(i => i.Blocking));
        var warnings = new List<CostImportIssue>();
        // A repeat is already shown by its tone, so its structured code is not listed again as a
        // warning.
        warnings.AddRange(r.Issues.Where(i => !i.Blocking && !Structured.Contains(i.Code)));
        return (blocking, warnings);
    }

    /// <summary>Whether a refusal was the file itself coming up empty rather than a file that
    /// could not be read.</summary>
    /// <remarks>Recognised by the field the error names, never by the words of its message, so
    /// re-wording the message cannot unwire the banner the page owes the empty workbook.</remarks>
    public static bool PreviewForgotten(WriteOutcome<CostImportResult> outcome) =>
        outcome is WriteOutcome<CostImportResult>.Error { Value.Field: "rows" };

    /// <summary>Reads a row number from a reference that is a plain positive number.</summary>
    public static int? RowOfRef(string? reference)
    {
        // NumberStyles.None refuses signs, separators and inner spaces, so "+3", "1,200" and "3.0"
        // all give null; only the outer spaces are trimmed first.
        var trimmed = reference?.Trim();
        return int.TryParse(
                   trimmed,
                   System.Globalization.NumberStyles.None,
                   System.Globalization.CultureInfo.InvariantCulture,
                   out var n) && n > 0
            ? n
            : null;
    }

    /// <summary>The key the host refuses a repeat of: the file's hash and the body's hash, so the
    /// same file sent with the same lines is taken once.</summary>
    public static string IdempotencyKey(string fileSha, string body)
    {
        ArgumentNullException.ThrowIfNull(body);
        // Only the hex digits of the hash are kept and lowercased, so the same hash in upper case
        // or with separators gives the same key.
        var file = new string((fileSha ?? string.Empty).ToLowerInvariant().Where(Uri.IsHexDigit).ToArray());
        // Fewer than 32 hex digits cannot fill the 32-character slice below, so such a value is
        // replaced by its own SHA-256, which always has 64.
        if (file.Length < 32)
        {
            // Never reached a hash (an unreadable file has none): hash what is there rather
            // than trust a value with the wrong shape to sit inside a key.
            file = Convert.ToHexStringLower(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(fileSha ?? string.Empty)));
        }

        var bodyHash = Convert.ToHexStringLower(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(body)));
        // For example "cpi:" + 32 file digits + ":" + 16 body digits makes a 53-character key.
        return $"cpi:{file[..32]}:{bodyHash[..16]}";
    }

    /// <summary>The catalog key for a canonical kind; an empty kind reads as material.</summary>
    public static string KindKey(string kind) =>
        "shell:r8import.kinds." + (kind is { Length: > 0 } ? kind : "material");

    /// <summary>The catalog key for a canonical item field (a row's own corrections, §29.4).</summary>
    public static string? FieldKey(string? field) => field switch
    {
        "date" => "shell:r8import.fields.date",
        "item" => "shell:r8import.fields.item",
        "kind" => "shell:r8import.fields.kind",
        "phase" => "shell:r8import.fields.phase",
        "amount" => "shell:r8import.fields.amount",
        "feeApplies" => "shell:r8import.fields.feeApplies",
        "supplier" => "shell:r8import.fields.supplier",
        "corrects" => "shell:r8import.fields.corrects",
        "category" => "shell:r8import.fields.category",
        "invoiceNo" => "shell:r8import.fields.invoiceNo",
        _ => null,
    };

    /// <summary>The catalog key for a preview line count, by its Arabic plural category.</summary>
    public static string LinesKey(long n) => "shell:r8import.lines." + ArabicPlural.Category(n).ToString().ToLowerInvariant();

    /// <summary>Re-reads `YYYY-MM-DD` as a UTC-midnight offset.</summary>
    public static DateTimeOffset? Day(string iso)
    {
        // A date with time, offset or another layout fails and gives null; "2024-02-30" fails too,
        // as the day does not exist.
        var ok = DateTimeOffset.TryParseExact(
            iso,
            "yyyy-MM-dd",
            System.Globalization.CultureInfo.InvariantCulture,
            DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
            out var d);
        return ok ? d : null;
    }

    /// <summary>
    /// Any extension other than .xlsx, a missing one included, is sent as CSV.
    /// </summary>
    public static string ContentType(string fileName) =>
        Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant() == ".xlsx"
            ? "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"
            : "text/csv";
}
