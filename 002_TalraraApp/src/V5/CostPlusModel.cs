using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrara.App.Data;
using Talrara.Calc;

namespace Talrara.App.V5;

/// <summary>
/// The Cost-Plus surface's view of the contract. NOT the arithmetic — every dinar
/// comes out of <c>CostPlusCalc</c> — NOT the shape of a Business contract — there is no PO, no
/// certificate, nothing here that knows what a milestone is. This class owns what a cost line
/// looks like INSIDE this surface: which category kind a class means here and what line it
/// becomes, what a captured line's fee-base bit is allowed to say, what the tile shows for a
/// period's drift, what the statement table's columns are and which lines can be reversed.
/// </summary>
public static class CostPlusModel
{
    /// <summary>Payment-method key. Not a kind.</summary>
    public const string NonReimbursable = "non-reimbursable";

    /// <summary>
    /// The kind chips (materials · labour · subcontract · equipment · credit · owner-direct). Six,
    /// no "miscellaneous" chip.
    /// → <c>CP_KINDS</c>.
    /// </summary>
    public static IReadOnlyList<CostKind> Kinds { get; } =
    [
        new CostKind("materials", "1", "cost"),
        new CostKind("labour", "3", "cost"),
        new CostKind("subcontract", "4", "cost"),
        new CostKind("equipment", "5", "cost"),
        new CostKind("credit", "1", "credit"),
        new CostKind("owner-direct", "9", "cost"),
    ];

    /// <summary>The chip with <paramref name="key"/>, else the first chip.</summary>
    public static CostKind Kind(string key) => Kinds.FirstOrDefault(k => k.Key == key) ?? Kinds[0];

    /// <summary>
    /// The kind a stored line is WITH, for the editor's default (Inv Pass 4 item 2.10). A captured
    /// line has no kind column — credit is the line's kind, owner-direct is its payment method —
    /// and the general band is recovered from the category code, so the range a line was
    /// captured under is recoverable. Falling through to materials for a code outside every band is
    /// the renderer's own behaviour, now one place.
    /// </summary>
    public static string KindOf(CostLine line)
    {
        ArgumentNullException.ThrowIfNull(line);
        // Matching is ordinal on the code text: "3" and "3.2" read as labour, while "30" matches
        // no band and falls to materials.
        string code = line.CategoryCode;
        // The credit and owner-direct arms come first, so a credit or owner-direct line filed
        // under a labour, subcontract or equipment code still reports credit or owner-direct,
        // never that band.
        return line switch
        {
            { Kind: "credit" } => "credit",
            { PaymentMethod: "owner-direct" } => "owner-direct",
            _ when code is "3" || code.StartsWith("3.", System.StringComparison.Ordinal) => "labour",
            _ when code is "4" || code.StartsWith("4.", System.StringComparison.Ordinal) => "subcontract",
            _ when code is "5" || code.StartsWith("5.", System.StringComparison.Ordinal) => "equipment",
            _ => "materials",
        };
    }

    /// <summary>
    /// The category a kind's line is filed under (Inv Pass 4 item 2.10). Owner-direct: the first
    /// unarchived owner-direct category, else the entry wearing <see cref="CostKind.CategoryCode"/>.
    /// Every other kind: the first NON-owner-direct entry with its code, else the first
    /// non-owner-direct entry.
    /// Null when the branch carries no such entry (→ <c>STATE_NO_CATEGORY</c>).
    /// </summary>
    public static CostCategory CategoryFor(CostKind kind, IReadOnlyList<CostCategory> categories)
    {
        ArgumentNullException.ThrowIfNull(kind);
        ArgumentNullException.ThrowIfNull(categories);
        // Archived categories never receive a new line; this filter is applied before every lookup
        // below.
        var entries = categories.Where(c => c.ArchivedAt is null);
        // Owner-direct prefers any owner-direct category over a code match, so its code is only a
        // fallback when the branch flags none.
        if (kind.IsOwnerDirect)
            return entries.FirstOrDefault(c => c.OwnerDirect)
                ?? entries.FirstOrDefault(c => c.Code == kind.CategoryCode);
        // A general kind never lands on an owner-direct category, even when that category carries
        // the kind's code; with no unarchived non-owner-direct entry at all the result is null.
        return entries.FirstOrDefault(c => c.Code == kind.CategoryCode && !c.OwnerDirect)
            ?? entries.FirstOrDefault(c => !c.OwnerDirect);
    }

    /// <summary>
    /// The fee-base bit a capture starts from (Inv Pass 4 item 2.10): a general category follows
    /// its own in-fee-base flag; an owner-direct one is in the base only when the contract reads
    /// "yes" or "reduced". A null category is in.
    /// </summary>
    public static bool FeeDefault(CostCategory? category, CostPlusContract? contract)
        => category?.OwnerDirect == true
            ? contract?.OwnerDirectInBase is "yes" or "reduced"
            : category?.InFeeBase != false;

    /// <summary>
    /// Whether a capture's fee-base bit is offered at all (Inv Pass 4 item 2.10): only an
    /// owner-direct capture — a general category's bit is fixed by the category.
    /// </summary>
    public static bool FeeOverridable(CostCategory? category) => category?.OwnerDirect == true;

    /// <summary>
    /// The draft's fields for one captured line — defaults only (Inv Pass 4 item 2.10); the
    /// table stamps id/owner/timestamps. The signed qty slot is the kind's sign, so a credit is
    /// a NEGATIVE QTY; the amount itself is unsigned. Every capture rides the lump unit.
    /// An owner-direct capture stores <paramref name="feeApplies"/> only where it differs from
    /// <see cref="FeeDefault"/>.
    /// </summary>
    public static CostLineDraft Capture(CostKind kind, CostCategory category, DateTimeOffset day,
        string description, decimal amount, string? supplier, string? invoiceNo,
        string phaseNodeId, bool feeApplies, CostPlusContract? contract,
        string? paymentMethod = null, IReadOnlyList<string>? receiptIds = null,
        string? creditReason = null, string? budgetId = null)
    {
        // Trimmed before the checks so the note and InvoiceNo below see the same value; a blank or
        // all-space number yields neither.
        invoiceNo = invoiceNo?.Trim();
        ArgumentNullException.ThrowIfNull(kind);
        ArgumentNullException.ThrowIfNull(category);
        // Either side can make a capture owner-direct: an owner-direct category under a general
        // chip still stores the owner-direct payment method and may carry a fee override.
        bool ownerDirect = category.OwnerDirect || kind.IsOwnerDirect;
        // Compared against feeApplies below so that only a departure from the category's or
        // contract's default is stored; a null override later reads as "follow the default".
        bool defaultBit = FeeDefault(category, contract);
        // The sign rides the qty slot: a credit of 250 captured as amount 250 or -250 becomes qty
        // -1 at unit price 250, so the line totals -250 either way.
        return new CostLineDraft(category.Id, day, description.Trim(),
            kind.IsCredit ? -1m : 1m, C.T("costplus:capture.units.lump"), Math.Abs(amount))
        {
            Supplier = supplier is { Length: > 0 } s ? s.Trim() : null,
            PaymentMethod = ownerDirect ? "owner-direct"
                : paymentMethod ?? "cash",
            Kind = kind.IsCredit ? "credit" : null,
            CreditReason = kind.IsCredit ? creditReason ?? "discount" : null,
            WbsNodeId = phaseNodeId,
            ReceiptIds = receiptIds is { Count: > 0 } ids ? ids : null,
            Note = invoiceNo is { Length: > 0 } no ? C.T("shell:r4.cost.invoiceNote", ("no", no)) : null,
            OwnerDirectFee = ownerDirect && feeApplies != defaultBit ? feeApplies : null,
            BudgetId = budgetId is { Length: > 0 } b ? b : null,
            InvoiceNo = invoiceNo is { Length: > 0 } il ? il : null,
        };
    }

    /// <summary>
    /// True iff <paramref name="line"/> can be reversed: an unstruck, reimbursable unit-priced
    /// cost or credit line with a non-zero qty. Reversing a reversal or a non-cost line is
    /// refused here, before the store is asked.
    /// </summary>
    public static bool Reversible(CostLine? line)
        => line is { Struck: false, NonReimbursable: false, UnitPrice: not null }
            and { Kind: "cost" or "credit" } && line.Qty != 0m;

    /// <summary>
    /// The adjustment draft that negates <paramref name="line"/> exactly (Inv Pass 4 item 2.10):
    /// same category, supplier, payment method, phase pin and owner-direct bit, qty negated,
    /// unit and unit price copied. Invoice number and payment reference never travel.
    /// → renderer <c>reverseCostLine()</c>.
    /// </summary>
    public static CostLineDraft? Reversal(CostLine line, DateTimeOffset day)
    {
        ArgumentNullException.ThrowIfNull(line);
        // Struck, non-reimbursable, lump-less, zero-qty, adjustment and other non-cost lines
        // return null here, so callers can treat null as "not offered".
        if (!Reversible(line)) return null;
        return new CostLineDraft(line.CategoryId, day,
            C.T("shell:r4.cost.reverseDesc", ("n", line.No.ToString(CultureInfo.InvariantCulture))),
            -line.Qty, line.Unit, line.UnitPrice!.Value)
        {
            // Marked as an adjustment rather than cost or credit, so Reversible refuses it and a
            // reversal can never itself be reversed.
            Kind = "adjustment",
            CorrectsLineId = line.Id,
            Supplier = line.Supplier.Length > 0 ? line.Supplier : null,
            PaymentMethod = line.PaymentMethod.Length > 0 ? line.PaymentMethod : null,
            WbsNodeId = line.WbsNodeId,
            OwnerDirectFee = line.OwnerDirectFee,
        };
    }

    /// <summary>→ <c>CP_STMT_COLS</c>.</summary>
    public static IReadOnlyList<StatementColumn> Columns(CostStatementTotals t)
    {
        ArgumentNullException.ThrowIfNull(t);
        return
        [
            new(C.T("shell:r4.cost.rowCost"), t.PayableCost, null),
            new(C.T("shell:r4.cost.rowBase"), t.BasePeriod, t.BaseCumulative),
            new(C.T("shell:r4.cost.rowFee"), t.PeriodFee, t.FeeToDate),
            new(C.T("shell:r4.cost.rowDue"), t.TotalDue, t.LiabilityToDate),
        ];
    }

    /// <summary>
    /// The tile's Ours (costplus:kpi.ours.drift): the period's fee against the fee's MOVEMENT
    /// to date. → CP_OURS_DRIFT/<c>oursDrift()</c>.
    /// </summary>
    public static decimal Drift(CostStatementTotals t)
    {
        ArgumentNullException.ThrowIfNull(t);
        // Passing the previous fee to date lets the calculation compare the period fee with the
        // fee's movement, not with the cumulative total.
        return CostPlusCalc.OursDrift(t.FeeToDate, t.PrevFeeToDate, t.PeriodFee);
    }

    /// <summary>
    /// The cap a budget row's element is drawn to, and whether the Actual has passed it
    /// (Inv Pass 4 item 2.7). → CP_BUD_ROWS/<c>budRow()</c>.
    /// </summary>
    public static (decimal Cap, decimal? Overrun) Overrun(CostBudgetRow row)
    {
        ArgumentNullException.ThrowIfNull(row);
        // Overrun is null unless the Actual passes the row's Amount; the Cap is returned either
        // way for drawing.
        return CostPlusCalc.BudgetOverrun(row.Actual, row.Amount);
    }

    // ── funding-card settlement (Inv Pass 4 item 2.5.2) ─────────────────────────────────────────

    /// <summary>
    /// The statements a pay draft may settle (Inv Pass 4 item 2.5.2): APPROVED only, newest
    /// number first.
    /// → CP_FUND_SETTLE_OPTS/@03.
    /// </summary>
    public static IReadOnlyList<CostStatementSummary> Payable(IReadOnlyList<CostStatementSummary> statements)
    {
        ArgumentNullException.ThrowIfNull(statements);
        // Only the exact status "approved" qualifies; locked, submitted or questioned statements
        // are never offered. An empty input yields an empty list.
        return [.. statements.Where(static s => s.Status == "approved")
            .OrderByDescending(static s => s.No)];
    }

    /// <summary>
    /// A settlement-FOR entry against a statement — "تسوية" for the Liability, "دفعة" for a
    /// reimbursable statement's Collected (Inv Pass 4 item 2.5.2). Positive
    /// amount; the caller names the kind only when the separation carries the distinction.
    /// → CP_FUND_PAY_AGAINST/@01,@03.
    /// </summary>
    public static OwnerFundingDraft PayAgainst(CostStatementSummary statement, decimal amount,
        DateTimeOffset day, string kind = "settlement")
    {
        ArgumentNullException.ThrowIfNull(statement);
        // The amount is passed through unchanged; nothing here enforces the positive amount the
        // summary asks for.
        return new OwnerFundingDraft(kind, amount, day,
            C.T("shell:r4.cost.payRef", ("n", statement.No.ToString(CultureInfo.InvariantCulture))));
    }

    // ── reverse-the-wrong-way (Inv Pass 4 item 2.11) ────────────────────────────────────────────

    /// <summary>
    /// The negating entry for a FLOAT movement (Inv Pass 4 item 2.11): the same kind and
    /// amount with sign flipped and <c>reverses</c> pointing at the original. Null when the
    /// entry is already reversed or is itself a reversal. The caller waits for the
    /// question — there is no undo.
    /// </summary>
    public static OwnerFundingDraft? ReverseFunding(OwnerFundingEntry entry, DateTimeOffset day)
    {
        ArgumentNullException.ThrowIfNull(entry);
        // Both checks keep a movement from being negated twice: an original already reversed, and
        // a reversal entry pointing at its original, each return null.
        if (entry.Reversed || entry.Reverses != null) return null;
        // The amount is negated, so a funding of 1,000,000 yields a draft of -1,000,000 of the
        // same kind, linked back through the original's id.
        return new OwnerFundingDraft(entry.Kind, -entry.Iqd, day,
            C.T("costplus:float.reversal"), entry.Id);
    }

    /// <summary>
    /// A statement row's STATUS→state tone (Inv Pass 4 item 2.3 table reading): approved or
    /// locked → ok, questioned → warn, submitted or in-statement → info, everything else → neutral.
    /// → CP_STMT_TONE.
    /// </summary>
    public static string Tone(string status) => status switch
    {
        "approved" or "locked" => "ok",
        "questioned" => "warn",
        "submitted" or "in-statement" => "info",
        _ => "neutral",
    };
}

/// <summary>
/// A line's authority marker in the ledger table: key, label, tone and glyph, the statement
/// number it reads, an optional suffix and an optional mark drawn beside it.
/// </summary>
public sealed record CostLineMark(string Key, string Label, string Tone, string? Glyph = null,
    int? StatementNo = null)
{
    /// <summary>
    /// Optional; left null when the mark has nothing to add after its label.
    /// </summary>
    public string? Suffix { get; init; }

    /// <summary>
    /// Lets one mark carry a second beside it; set through init only, so a mark is fixed once
    /// built.
    /// </summary>
    public CostLineMark? Beside { get; init; }
}

/// <summary>
/// The banner's "DUE TO ENGINEER" row (Inv Pass 4 item 2.3 titleplate): what the current
/// statement's DUE would leave with, truthfully named — a submission is not an approval.
/// → CP_DUE_BANNER.
/// </summary>
/// <param name="Amount">the amount due.</param>
/// <param name="Label">the statement's number, STORED (<c>costplus:statement.no.label</c>).</param>
/// <param name="Text">the status label, STORED (<c>costplus:statement.status.text.*</c>).</param>
public sealed record DueToEngineerNote(decimal Amount, string Label, string Text);

/// <summary>
/// The banner's unreviewed-lines note detail (Inv Pass 4 item 2.10.d): the count and the prose
/// ride the note paragraph; the LINES name themselves in their own block below it.
/// → CP_STATEMENT_STRIPES/@04, @05, @06.
/// </summary>
/// <param name="Count">lines whose review mark is unset or a question.</param>
/// <param name="Text">STORED — "{n} lines due a statement have no review mark"
/// (costplus:statement.unreviewed); "n" is the count itself.</param>
/// <param name="Lines">those lines themselves — <c>queryCostStatementDraftUnreviewed</c>'s
/// rows.</param>
public sealed record UnreviewedNote(int Count, string Text, IReadOnlyList<CpDraftUnreviewedLine> Lines);
