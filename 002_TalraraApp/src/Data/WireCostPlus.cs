/*
 * Maps the cost-plus JSON wire onto the app's records and builds the request bodies sent back.
 * Each decoder takes one JsonElement and reads every field through the shared Wire helpers. It
 * fills the constructor arguments first, then the init or with-assigned properties, and swaps a
 * blank string for a fixed default where one applies. Nested shapes such as allowed actions, GMP
 * positions and breakdown rows come from private helpers shared by several records, and CostLine
 * is reused for the dashboard's last expenses. Encoders build ordinal-keyed dictionaries: required
 * keys go in first, optional keys are added only when set, and dates and decimals are written with
 * the invariant culture.
 */
using System.Globalization;
using System.Text.Json;

namespace Talrara.App.Data;

// The one place that decodes the cost-plus wire and encodes a cost-plus body.
// Reads go through Wire: every list, flag and amount is decoded with the same
// helpers the rest of the app uses.
public static class WireCostPlus
{
    // ===================================================================
    // Closed vocabularies
    // ===================================================================

    // ----- GET .../units -----

    public static UnitEntry UnitEntry(JsonElement e) =>
        new(Wire.Str(e, "unit"), Wire.Str(e, "base"), Wire.Str(e, "group"),
            Wire.Strings(e, "aliases"));

    /// <summary>
    /// Entries whose unit decodes to an empty string are dropped after decoding, so a row with no
    /// "unit" key never reaches the list, while its siblings still do.
    /// </summary>
    public static IReadOnlyList<UnitEntry> Units(JsonElement e) =>
        [.. Wire.List(e, "units", UnitEntry).Where(u => u.Unit.Length > 0)];

    // ===================================================================
    // Allocation + BOQ totals
    // ===================================================================

    // ----- GET .../wbs/allocation -----

    public static WbsAllocation Allocation(JsonElement e) => new(
        Wire.Dec(e, "referenceValue"),
        Wire.Str(e, "source"),
        Wire.Dec(e, "rolled"),
        Wire.Dec(e, "unallocated"),
        Wire.Dec(e, "unplacedValue"),
        Wire.Int(e, "unplacedLines", 0),
        Wire.StrOrNull(e, "verdict"));

    /// <summary>
    /// Counts default to 0 when "lines" is absent. The four amounts go through Wire.Dec, which
    /// never yields a null here, unlike the nullable amounts in Preview.
    /// </summary>
    public static BoqFilteredTotals Filtered(JsonElement e) => new(
        Wire.Int(e, "lines", 0),
        Wire.Dec(e, "contractValue"),
        Wire.Dec(e, "variationValue"),
        Wire.Dec(e, "effectiveValue"),
        Wire.Dec(e, "executedValue"));

    // ===================================================================
    // Variations + preview
    // ===================================================================

    // ----- POST .../variations/{id}/submit_preview -----

    public static VariationPreview Preview(JsonElement e)
    {
        // The optional "problem" object. Message and field are read from it only when Wire.Prop
        // returns a value, so both stay null together when it is absent.
        var p = Wire.Prop(e, "problem");
        // Every numeric field uses DecOrNull, so a preview that leaves out qty, rate or value
        // keeps that slot null rather than zero.
        return new VariationPreview(
            Wire.Str(e, "itemCode"),
            Wire.Str(e, "kind"),
            Wire.StrOrNull(e, "unit"),
            Wire.StrOrNull(e, "unitLabel"),
            Wire.DecOrNull(e, "qty"),
            Wire.DecOrNull(e, "rate"),
            Wire.DecOrNull(e, "newRate"),
            Wire.DecOrNull(e, "value"),
            Wire.DecOrNull(e, "effectiveBefore"),
            Wire.DecOrNull(e, "effectiveAfter"),
            p is { } v ? Wire.StrOrNull(v, "message") : null,
            p is { } f ? Wire.StrOrNull(f, "field") : null);
    }

    // ----- Date + number wire formatters -----

    private static string Iso(DateTimeOffset d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    /// <summary>
    /// Invariant culture keeps '.' as the separator and adds no grouping, and a decimal keeps its
    /// scale: 1234.50m is written as "1234.50", not "1234.5".
    /// </summary>
    private static string D(decimal v) => v.ToString(CultureInfo.InvariantCulture);

    // ----- Raw-string fields the backend admits as number, string or null -----

    private static string? NullableStr(JsonElement e, string name)
    {
        // Returns null only when Wire.Prop finds nothing. Whatever it does find is turned into
        // text below.
        if (Wire.Prop(e, name) is not { } v) return null;
        // A JSON string is unwrapped. Any other kind keeps its raw JSON text, so the number 21.5
        // becomes "21.5" and the caller never parses it.
        return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
    }

    /// <summary>
    /// Used for counts and numbers whose absence must stay distinguishable from 0, such as
    /// statementNo and waitingDays.
    /// </summary>
    private static int? IntOrNull(JsonElement e, string name)
    {
        // Only a JSON number is accepted. A quoted "3" yields null, not 3.
        if (Wire.Prop(e, name) is not { ValueKind: JsonValueKind.Number } v) return null;
        // GetInt32 throws if the number has a fraction or falls outside the Int32 range, so a
        // value like 3.5 does not come back as null.
        return v.GetInt32();
    }

    // ===================================================================
    // Element shapes
    // ===================================================================

    // ----- Allowed actions -----

    private static CpAllowed Allowed(JsonElement e) =>
        Wire.Prop(e, "allowed") is { ValueKind: JsonValueKind.Object } a
            ? new CpAllowed(Wire.Flag(a, "edit"), Wire.Flag(a, "archive"), Wire.Flag(a, "approve"),
                Wire.Flag(a, "question"), Wire.Flag(a, "resolve"), Wire.Flag(a, "reply"),
                Wire.Flag(a, "submit"), Wire.Flag(a, "sign"), Wire.Flag(a, "decide"))
            : CpAllowed.None;

    // ----- Gmp positions -----

    private static CpGmpPosition? Gmp(JsonElement e, string name) =>
        Wire.Prop(e, name) is { ValueKind: JsonValueKind.Object } g
            ? new CpGmpPosition(Wire.Dec(g, "gmp"), Wire.Dec(g, "usedRatio"), Wire.Int(g, "warning", 0),
                Wire.Dec(g, "over"), Wire.Flag(g, "blocked"), Wire.StrOrNull(g, "text"))
            : null;

    // ----- CpBreakdownRow -----

    private static CpBreakdownRow Breakdown(JsonElement e) =>
        new(Wire.Str(e, "key"), Wire.Str(e, "label"), Wire.Dec(e, "amount"), Wire.Flag(e, "inFeeBase"));

    // ----- GET .../v1/projects/{id}/cost/categories -----

    public static CostCategory CostCategory(JsonElement e) => new(
        Wire.Str(e, "id"),
        Wire.StrOrNull(e, "parentId"),
        Wire.Str(e, "code"),
        Wire.Str(e, "label"),
        Wire.Flag(e, "inFeeBase"),
        Wire.Flag(e, "payable"),
        Wire.Flag(e, "ownerDirect"),
        Wire.Flag(e, "noteRequired"),
        Wire.Int(e, "seq", 0))
    { ArchivedAt = Wire.StampOrNull(e, "archivedAt") };

    // ----- CostLine -----

    public static CostLine CostLine(JsonElement e)
    {
        // Built in two stages. The positional constructor takes the core fields, and the
        // with-expressions below add the later properties. Each with produces a new copy, so core
        // must be reassigned every time.
        var core = new CostLine(
            Wire.Str(e, "id"),
            Wire.Str(e, "projectId"),
            Wire.Int(e, "no", 0),
            Wire.Str(e, "categoryId"),
            Wire.Str(e, "categoryCode"),
            Wire.Str(e, "categoryLabel"),
            Wire.Flag(e, "inFeeBase"),
            Wire.Flag(e, "payable"),
            Wire.StrOrNull(e, "wbsNodeId"),
            Wire.StrOrNull(e, "wbsLabel"),
            Wire.Stamp(e, "occurredOn"),
            Wire.Str(e, "supplier"),
            Wire.Str(e, "description"),
            Wire.Dec(e, "qty"),
            Wire.Str(e, "unit"),
            Wire.DecOrNull(e, "unitPrice"),
            Wire.Str(e, "currency") is { Length: > 0 } cur ? cur : "IQD",
            Wire.DecOrNull(e, "iqd"),
            Wire.Str(e, "paymentMethod"),
            Wire.Str(e, "kind") is { Length: > 0 } kind ? kind : "cost",
            Wire.StrOrNull(e, "correctsLineId"),
            Wire.StrOrNull(e, "creditReason"),
            Wire.Str(e, "note"),
            Wire.Str(e, "enteredBy"),
            Wire.Stamp(e, "enteredAt"),
            Wire.Str(e, "status"),
            Wire.StrOrNull(e, "statementId"),
            IntOrNull(e, "statementNo"),
            Wire.Flag(e, "struck"),
            Wire.StrOrNull(e, "archivedReason"),
            Wire.Flag(e, "openQuestion"),
            Wire.List(e, "receipts", static r => new CostLineReceipt(
                Wire.Str(r, "id"),
                Wire.Str(r, "kind"),
                Wire.StrOrNull(r, "attachmentId"),
                Wire.Str(r, "note"),
                Wire.Stamp(r, "attachedAt"),
                Wire.Str(r, "attachedBy"))
            { Paper = Wire.Flag(r, "paper") }),
            Wire.List(e, "flags", static f => new CostLineFlag(
                Wire.Str(f, "kind"), Wire.Str(f, "severity"), Wire.Str(f, "text"))),
            Allowed(e));

        // Present-and-null is not false.
        core = core with { OwnerDirectFee = Wire.Prop(e, "ownerDirectFee") is { ValueKind: JsonValueKind.False or JsonValueKind.True } odf
            ? odf.GetBoolean()
            : null };
        // These assignments touch separate properties and do not depend on one another, so their
        // order does not matter. Each simply copies one more wire field onto the record.
        core = core with { CreditOf = Wire.StrOrNull(e, "creditOf") };

        // BudgetId and BudgetLabel are decoded independently. Either one may be null while the
        // other is set.
        core = core with { BudgetId = Wire.StrOrNull(e, "budgetId") };
        core = core with { BudgetLabel = Wire.StrOrNull(e, "budgetLabel") };
        // Flags default through Wire.Flag, unlike OwnerDirectFee above, which keeps a three-way
        // true, false or null.
        core = core with { NonReimbursable = Wire.Flag(e, "nonReimbursable") };
        core = core with { InvoiceNo = Wire.StrOrNull(e, "invoiceNo") };
        // DraftStatementNo and WaitingDays use IntOrNull, so a missing or non-numeric value stays
        // null and does not count as day or statement 0.
        core = core with { DraftStatementNo = IntOrNull(e, "draftStatementNo") };
        core = core with { WaitingSince = Wire.StampOrNull(e, "waitingSince") };
        core = core with { WaitingDays = IntOrNull(e, "waitingDays") };
        core = core with { Imported = Wire.Flag(e, "imported") };
        return core;
    }

    // ----- POST .../v1/projects/{id}/cost/probes/duplicate -----

    public static CpDuplicateProbe DuplicateProbe(JsonElement e) => new(
        Wire.Flag(e, "found"),
        Wire.StrOrNull(e, "lineId"),
        IntOrNull(e, "lineNo"),
        Wire.StampOrNull(e, "occurredOn"),
        Wire.DecOrNull(e, "iqd"),
        Wire.StrOrNull(e, "text"));

    // ===================================================================
    // Statements, owner float
    // ===================================================================

    // ----- Build a probe body — the optional fields are omitted when unset.

    public static Dictionary<string, object?> DuplicateCheckBody(CpDuplicateCheck c)
    {
        // Supplier and InvoiceNo are always sent, trimmed, even when they end up empty, so the
        // probe always carries both keys.
        ArgumentNullException.ThrowIfNull(c);
        // Ordinal keys match the exact casing the wire uses. No culture-sensitive comparison is
        // involved.
        var body = new Dictionary<string, object?>(StringComparer.Ordinal)
        {
            ["supplier"] = c.Supplier.Trim(),
            ["invoiceNo"] = c.InvoiceNo.Trim(),
        };
        // The date goes out as year-month-day only. The time and offset of the DateTimeOffset are
        // dropped.
        if (c.OccurredOn is { } o) body["occurredOn"] = Iso(o);
        // The amount is sent only when it is a whole number, as a string with no decimals.
        // 1500.00m passes the Truncate check and becomes "1500", while 1500.5m is left out of the
        // body entirely.
        if (c.Iqd is { } iqd && iqd == decimal.Truncate(iqd))
            body["iqd"] = iqd.ToString("0", CultureInfo.InvariantCulture);
        // The exclusion applies only when it is non-empty. An empty string is treated the same as
        // null.
        var ex = c.ExcludeLineId;
        if (!string.IsNullOrEmpty(ex)) body["excludeLineId"] = ex;
        return body;
    }

    // ----- GET .../cost/statements -----

    public static CostStatementSummary CostStatementSummary(JsonElement e) => new(
        Wire.Str(e, "id"),
        Wire.Int(e, "no", 0),
        Wire.Stamp(e, "periodFrom"),
        Wire.Stamp(e, "periodTo"),
        Wire.Str(e, "status"),
        Wire.Dec(e, "payableCost"),
        Wire.Dec(e, "periodFee"),
        Wire.Dec(e, "totalDue"),
        Wire.Int(e, "lineCount", 0),
        Wire.StampOrNull(e, "submittedAt"),
        Wire.StampOrNull(e, "approvedAt"),
        Wire.Flag(e, "locked"))
    { StatusText = Wire.StrOrNull(e, "statusText") };

    // ----- GET .../cost/statements/{sid} -----

    public static CostStatement CostStatement(JsonElement e)
    {
        // When "totals" is missing, t is a default JsonElement, and every total below is still
        // read from it through Wire.Dec.
        var t = e.TryGetProperty("totals", out var tt) ? tt : default;
        // Read ahead of the constructor because the SelfApproved fallback below compares these two
        // values.
        var submittedBy = Wire.StrOrNull(e, "submittedBy");
        var approvedBy = Wire.StrOrNull(e, "approvedBy");
        // The statement is built with its nested shapes in one expression. Lines, the breakdowns,
        // totals, GMP position, review thread and allowed actions each have their own decoder.
        var st = new CostStatement(
            Wire.Str(e, "id"),
            Wire.Str(e, "projectId"),
            Wire.Int(e, "no", 0),
            Wire.Stamp(e, "periodFrom"),
            Wire.Stamp(e, "periodTo"),
            Wire.Str(e, "status"),
            Wire.List(e, "lines", static l => new CostStatementLine(
                Wire.Str(l, "lineId"),
                Wire.Int(l, "no", 0),
                Wire.Stamp(l, "occurredOn"),
                Wire.Str(l, "categoryLabel"),
                Wire.Str(l, "description"),
                Wire.Str(l, "supplier"),
                Wire.Dec(l, "iqd"),
                Wire.Flag(l, "inFeeBase"),
                Wire.Flag(l, "payable"),
                Wire.Str(l, "kind"),
                Wire.Str(l, "wbsLabel"),
                Wire.Flag(l, "late"))),
            Wire.List(e, "byCategory", Breakdown),
            Wire.List(e, "byWbs", Breakdown),
            new CostStatementTotals(
                Wire.Dec(t, "payableCost"),
                Wire.Dec(t, "outsideBase"),
                Wire.Dec(t, "credits"),
                Wire.Dec(t, "ownerDirect"),
                Wire.Dec(t, "basePeriod"),
                Wire.Dec(t, "baseCumulative"),
                Wire.Dec(t, "feeToDate"),
                Wire.Dec(t, "prevFeeToDate"),
                Wire.Dec(t, "periodFee"),
                Wire.Dec(t, "totalDue"),
                Wire.Dec(t, "advancesPeriod"),
                Wire.Dec(t, "advancesToDate"),
                Wire.Dec(t, "floatAfter"),
                Wire.Dec(t, "liabilityToDate"),
                Wire.Dec(t, "fundingToDate"),
                Wire.Dec(t, "balanceDue"))
            { DueToEngineer = Wire.Flag(t, "dueToEngineer"),
              DueToEngineerText = Wire.StrOrNull(t, "dueToEngineerText") },
            Gmp(e, "gmp"),
            Wire.Int(e, "lateCount", 0),
            Wire.Int(e, "excludedQuestioned", 0),
            Wire.StampOrNull(e, "submittedAt"),
            submittedBy,
            Wire.StampOrNull(e, "approvedAt"),
            approvedBy,
            Wire.Flag(e, "locked"),
            Wire.List(e, "thread", static m => new CostReviewMessage(
                Wire.Str(m, "id"),
                Wire.Str(m, "author"),
                Wire.Str(m, "party"),
                Wire.StrOrNull(m, "decision"),
                Wire.Str(m, "body"),
                Wire.Stamp(m, "at"))),
            Allowed(e));

        // When the payload omits it, derive it from an approved statement
        // whose submitter is also its approver.
        st = st with { SelfApproved = e.TryGetProperty("selfApproved", out var sa)
                          && sa.ValueKind is JsonValueKind.False or JsonValueKind.True
            ? sa.GetBoolean()
            : (Wire.StampOrNull(e, "approvedAt").HasValue && submittedBy is not null
               && submittedBy == approvedBy) };
        // Set again after the constructor, because StatusText is not a positional parameter of
        // CostStatement.
        st = st with { StatusText = Wire.StrOrNull(e, "statusText") };
        // CarriedFrom stays null unless the wire sends a number.
        st = st with { CarriedFrom = IntOrNull(e, "carriedFrom") };
        // An explicit "selfApproved" boolean wins. Otherwise the flag is derived: with approvedAt
        // present and submittedBy and approvedBy both equal to the same id, it is true. It is
        // false if approvedAt is missing or submittedBy is null.
        return st;
    }

    // ----- GET .../cost/float -----

    public static CostFloat CostFloat(JsonElement e) => new(
        Wire.Dec(e, "float"),
        Wire.Flag(e, "dueToEngineer"),
        Wire.Dec(e, "advances"),
        Wire.Dec(e, "spent"),
        Wire.Dec(e, "feeToDate"),
        Wire.Dec(e, "feePaid"),
        Wire.Dec(e, "liability"),
        Wire.Dec(e, "funding"),
        Wire.Dec(e, "balanceDue"),
        Wire.Str(e, "balanceText"),
        Wire.Flag(e, "lowFloat"),
        Wire.StrOrNull(e, "lowFloatText"),
        Wire.List(e, "entries", static x => new OwnerFundingEntry(
            Wire.Str(x, "id"),
            Wire.Str(x, "kind"),
            Wire.Dec(x, "iqd"),
            Wire.Stamp(x, "receivedOn"),
            Wire.Str(x, "reference"),
            Wire.StrOrNull(x, "reverses"),
            Wire.Flag(x, "reversed"),
            Wire.Str(x, "recordedBy"),
            Wire.Stamp(x, "recordedAt"))),
        Wire.Stamp(e, "asOf"))
    {
        // These init properties sit outside the positional constructor. UnbilledSpend stays null
        // when absent, and Closed defaults through Wire.Flag.
        BasisText = Wire.StrOrNull(e, "basisText"),
        UnbilledSpend = Wire.DecOrNull(e, "unbilledSpend"),
        Closed = Wire.Flag(e, "closed"),
        ClosedText = Wire.StrOrNull(e, "closedText"),
    };

    // ===================================================================
    // Settings + dashboard
    // ===================================================================

    // ----- GET .../cost/budget -----

    public static CostBudget CostBudget(JsonElement e) => new(
        Wire.List(e, "rows", static r => new CostBudgetRow(
            Wire.Str(r, "id"),
            Wire.StrOrNull(r, "wbsNodeId"),
            Wire.StrOrNull(r, "categoryId"),
            Wire.Str(r, "label"),
            Wire.Dec(r, "amount"),
            Wire.Dec(r, "actual"),
            Wire.Dec(r, "remaining"),
            Wire.Dec(r, "forecast"),
            Wire.Flag(r, "overBudget"))),
        Wire.Dec(e, "total"),
        Wire.Dec(e, "actual"),
        Wire.Dec(e, "forecast"),
        Wire.Dec(e, "unbudgetedActual"));

    // Amounts that are absent stay null — never defaulted to zero.
    public static CostPlusDashboard CostPlusDashboard(JsonElement e) => new(
        Wire.Str(e, "projectId"),
        (Wire.Str(e, "viewerParty") is { Length: > 0 } vp ? vp : "contractor"),
        Wire.Flag(e, "seeMoney"),
        Wire.DecOrNull(e, "spentToDate"),
        Wire.DecOrNull(e, "feeToDate"),
        Wire.DecOrNull(e, "float"),
        Wire.Flag(e, "dueToEngineer"),
        Wire.DecOrNull(e, "budget"),
        Wire.DecOrNull(e, "budgetUsedRatio"),
        Wire.Int(e, "pendingApprovals", 0),
        Wire.Int(e, "openQuestions", 0),
        Wire.Int(e, "openAnomalies", 0),
        Wire.Flag(e, "lowFloat"),
        Wire.StrOrNull(e, "lowFloatText"),
        e.TryGetProperty("statementDraft", out var sd) && sd.ValueKind == JsonValueKind.Object
            ? new CpStatementDraftPlan(
                Wire.Flag(sd, "ready"),
                Wire.Int(sd, "no", 0),
                Wire.StampOrNull(sd, "periodFrom"),
                Wire.Stamp(sd, "periodTo"),
                Wire.Int(sd, "lineCount", 0),
                Wire.Dec(sd, "payableCost"),
                Wire.Int(sd, "late", 0),
                Wire.Int(sd, "questioned", 0),
                Wire.Int(sd, "waiting", 0),
                Wire.Str(sd, "text"))
            {
                Unreviewed = Wire.Int(sd, "unreviewed", 0),
                UnreviewedLines = Wire.List(sd, "unreviewedLines", static u =>
                    new CpDraftUnreviewedLine(Wire.Str(u, "id"), Wire.Int(u, "no", 0),
                        Wire.Stamp(u, "occurredOn"), Wire.Str(u, "description"), Wire.Dec(u, "iqd"))),
                UnreviewedText = Wire.StrOrNull(sd, "unreviewedText"),
                Rebuilds = Wire.Flag(sd, "rebuilds"),
                DraftNo = IntOrNull(sd, "draftNo"),
                DraftLineCount = IntOrNull(sd, "draftLineCount"),
                NewLines = IntOrNull(sd, "newLines"),
            }
            : null,
        Wire.List(e, "lastExpenses", CostLine),
        Gmp(e, "gmp"),
        Wire.Stamp(e, "asOf"))
    {
        // Same rule as the dashboard's other amounts: a missing total stays null. Only the line
        // count falls back to 0.
        NonReimbursableTotal = Wire.DecOrNull(e, "nonReimbursableTotal"),
        CostPerM2 = Wire.DecOrNull(e, "costPerM2"),
        ForecastAtCompletion = Wire.DecOrNull(e, "forecastAtCompletion"),
        NonReimbursableLines = Wire.Int(e, "nonReimbursableLines", 0),
    };

    // ----- GET .../cost/cost_plus -----

    public static CostPlusContract CostPlusContract(JsonElement e) => CostPlusContractCore(e) with
    {
        OwnerName = Wire.StrOrNull(e, "ownerName"),
        OwnerPhone = Wire.StrOrNull(e, "ownerPhone"),
    };

    /// <summary>
    /// Kept apart from CostPlusContract so the owner contact fields can be layered on with a
    /// with-expression after the core contract is built.
    /// </summary>
    private static CostPlusContract CostPlusContractCore(JsonElement e)
    {
        // An empty or absent ownerDirectInBase becomes "no". The fee rule is built only when
        // "feeRule" is a JSON object, and is null otherwise.
        return new CostPlusContract(
            Wire.Str(e, "projectId"),
            Wire.Str(e, "contractBasis"),
            Wire.Flag(e, "configured"),
            Wire.Flag(e, "basisLocked"),
            Wire.DecOrNull(e, "receiptRequiredAbove"),
            Wire.Str(e, "ownerDirectInBase") is { Length: > 0 } odb ? odb : "no",
            Wire.Prop(e, "feeRule") is { ValueKind: JsonValueKind.Object } fr
                ? new CpFeeRule(Wire.Str(fr, "method"), Wire.DecOrNull(fr, "rate"), Wire.DecOrNull(fr, "fixedFee"))
                : null,
            Wire.Flag(e, "mayEdit"));
    }

    // ----- POST .../cost/statements/{sid}/exports + .../exports/{xid} -----

    public static CostExportJob CostExportJob(JsonElement e) => new(
        Wire.Str(e, "id"),
        Wire.Str(e, "ref"),
        Wire.Str(e, "document"),
        Wire.Str(e, "format"),
        Wire.StrOrNull(e, "statementId"),
        Wire.Str(e, "docRef"),
        Wire.Str(e, "state"),
        Wire.Stamp(e, "requestedAt"),
        Wire.StampOrNull(e, "readyAt"),
        Wire.StrOrNull(e, "failureText"),
        Wire.StrOrNull(e, "downloadUrl"));

    // ----- POST/PATCH /cost/lines — the one line body.

    public static Dictionary<string, object?> LineBody(CostLineDraft d, string clientOpId)
    {
        // Category, date, description, quantity, unit and unit price are always sent. Qty and
        // UnitPrice go out as invariant decimal strings through D.
        ArgumentNullException.ThrowIfNull(d);
        // clientOpId is passed through exactly as given. The caller supplies it alongside the
        // draft.
        var body = new Dictionary<string, object?>(StringComparer.Ordinal)
        {
            ["clientOpId"] = clientOpId,
            ["categoryId"] = d.CategoryId,
            ["occurredOn"] = Iso(d.OccurredOn),
            ["description"] = d.Description,
            ["qty"] = D(d.Qty),
            ["unit"] = d.Unit,
            ["unitPrice"] = D(d.UnitPrice),
        };
        // Each optional string is added only when it is non-empty, so clearing a field in the
        // draft removes the key rather than sending "".
        if (d.Supplier is { Length: > 0 }) body["supplier"] = d.Supplier;
        if (d.PaymentMethod is { Length: > 0 }) body["paymentMethod"] = d.PaymentMethod;
        // "cost" is the default kind, matching the fallback CostLine uses when decoding, so it is
        // left out and only other kinds are sent.
        if (d.Kind is { Length: > 0 } kind && kind != "cost") body["kind"] = kind;
        if (d.CreditReason is { Length: > 0 }) body["creditReason"] = d.CreditReason;
        if (d.CorrectsLineId is { Length: > 0 }) body["correctsLineId"] = d.CorrectsLineId;
        if (d.WbsNodeId is { Length: > 0 }) body["wbsNodeId"] = d.WbsNodeId;
        // The receipt id list is placed in the body as-is, and only when it has at least one
        // entry.
        if (d.ReceiptIds is { Count: > 0 } receipts) body["receiptIds"] = receipts;
        if (d.Note is { Length: > 0 }) body["note"] = d.Note;
        // OwnerDirectFee is a three-way value. True and false are both sent, and only null leaves
        // the key out.
        if (d.OwnerDirectFee is { } odf) body["ownerDirectFee"] = odf;

        // Budget, invoice number and variation id follow the same rule: omitted when null or
        // empty.
        if (d.BudgetId is { Length: > 0 } budgetId) body["budgetId"] = budgetId;
        if (d.InvoiceNo is { Length: > 0 } invoiceNo) body["invoiceNo"] = invoiceNo;
        if (d.CpVariationId is { Length: > 0 } cpVariationId) body["cpVariationId"] = cpVariationId;
        // receipt note is trimmed and capped at 500 chars.
        var noteText = d.ReceiptNote?.Trim();
        // The note is trimmed before the length check, so surrounding whitespace never counts
        // toward the cap. A 620-character trimmed note keeps its first 500 characters.
        if (noteText is { Length: > 0 })
            body["receiptNote"] = noteText.Length > 500 ? noteText[..500] : noteText;
        // The dictionary is returned for the caller to serialize. No JSON is written here.
        return body;
    }

    // ----- POST .../cost/funding -----

    public static Dictionary<string, object?> FundingBody(OwnerFundingDraft d)
    {
        // Kind, amount and received date are always sent. The amount goes out as an invariant
        // decimal string.
        ArgumentNullException.ThrowIfNull(d);
        var body = new Dictionary<string, object?>(StringComparer.Ordinal)
        {
            ["kind"] = d.Kind,
            ["amount"] = D(d.Amount),
            ["receivedOn"] = Iso(d.ReceivedOn),
        };
        // Reference and reverses are optional and go out only when non-empty. Reverses names the
        // entry that this funding entry undoes.
        if (d.Reference is { Length: > 0 }) body["reference"] = d.Reference;
        if (d.Reverses is { Length: > 0 }) body["reverses"] = d.Reverses;
        return body;
    }

    // ----- POST .../cost/statements/{sid}/exports -----

    public static Dictionary<string, object?> ExportBody(CostExportRequest r)
    {
        // Document and format are always sent. The statement id and ref are optional.
        ArgumentNullException.ThrowIfNull(r);
        var body = new Dictionary<string, object?>(StringComparer.Ordinal)
        {
            ["document"] = r.Document,
            ["format"] = r.Format,
        };
        // An empty statement id is left out rather than sent as "".
        if (r.StatementId is { Length: > 0 }) body["statementId"] = r.StatementId;
        if (r.Ref is { Length: > 0 }) body["ref"] = r.Ref;
        return body;
    }

    // ----- GET .../v1/projects/{id}/attachments -----

    public static AttachmentDto Attachment(JsonElement e) => new(
        Wire.Str(e, "id"),
        Wire.Str(e, "projectId"),
        Wire.Str(e, "kind"),
        Wire.Str(e, "contentType"),
        Wire.Prop(e, "bytes") is { ValueKind: JsonValueKind.Number } b ? b.GetInt64() : 0L,
        Wire.StrOrNull(e, "url"),
        Wire.Stamp(e, "createdAt"));

    // ----- GET .../daily-logs -----

    public static DailyLog DailyLog(JsonElement e) => new(
        Wire.Str(e, "id"),
        Wire.Str(e, "projectId"),
        Wire.Stamp(e, "day"),
        Wire.StrOrNull(e, "weather"),
        NullableStr(e, "tempC"),
        Wire.StrOrNull(e, "wind"),
        Wire.List(e, "manpower", static m => new DailyManpower(
            Wire.Str(m, "tradeKey"),
            Wire.Str(m, "tradeLabel"),
            Wire.Int(m, "headcount", 0),
            NullableStr(m, "hours"))),
        Wire.List(e, "equipment", static q => new DailyEquipment(
            Wire.Str(q, "name"),
            Wire.Int(q, "count", 0),
            Wire.Str(q, "state") is { Length: > 0 } state ? state : "working",
            NullableStr(q, "hours"),
            Wire.StrOrNull(q, "note"))),
        Wire.List(e, "work", static w => new DailyWork(
            Wire.StrOrNull(w, "itemCode"),
            Wire.StrOrNull(w, "nodeId"),
            NullableStr(w, "qty"),
            Wire.StrOrNull(w, "unit"),
            Wire.StrOrNull(w, "note"))),
        Wire.Str(e, "notes"),
        Wire.Int(e, "totalHeadcount", 0),
        Wire.StrOrNull(e, "preparedBy"),
        Wire.StampOrNull(e, "issuedAt"),
        Wire.Flag(e, "issued"),
        Wire.Int(e, "version", 1),
        Wire.Flag(e, "mayEdit"),
        Wire.Flag(e, "mayIssue"),
        Wire.List(e, "deliveries", static d => new DailyDelivery(
            Wire.Str(d, "material"),
            Wire.Dec(d, "qty"),
            Wire.Str(d, "unit"),
            Wire.StrOrNull(d, "supplier"),
            Wire.StrOrNull(d, "note"))),
        Wire.List(e, "pours", static p => new DailyPour(
            Wire.Str(p, "element"),
            Wire.Str(p, "grade"),
            Wire.Dec(p, "volume"),
            IntOrNull(p, "slumpMm"),
            IntOrNull(p, "cubes"),
            IntOrNull(p, "coverMm"),
            Wire.StrOrNull(p, "note"))));

    // ----- GET .../daily-logs/vocabulary -----

    public static DailyLogVocabulary DailyLogVocabulary(JsonElement e) => new(
        Wire.List(e, "trades", static t => new DailyTrade(Wire.Str(t, "key"), Wire.Str(t, "label"))),
        Wire.Strings(e, "equipment"));

    // ----- GET/PUT .../v1/projects/{id}/approval_chain -----

    public static ProjectApprovalChain ProjectApprovalChain(JsonElement e) => new(
        Wire.List(e, "steps", static s => new ProjectChainStep(
            Wire.Str(s, "key"),
            Wire.Strings(s, "roles"),
            Wire.Strings(s, "userIds"),
            Wire.Strings(s, "people"))),
        Wire.Flag(e, "isDefault"),
        Wire.StampOrNull(e, "updatedAt"));

    // ----- GET .../cost/settings -----

    public static DutySetting Duty(JsonElement e) => new(
        Wire.StrOrNull(e, "dutySeparation"),
        Wire.StrOrNull(e, "dutyRule"),
        IntOrNull(e, "activeMembers"));

    // ----- Daily log body -----

    public static Dictionary<string, object?> DailyBody(DailyLogDraft d)
    {
        // The body always carries every list, even an empty one, so the receiver gets the full set
        // of rows on each save. Version is sent as given.
        ArgumentNullException.ThrowIfNull(d);
        // Each nested list is materialized with ToList, so the body holds concrete lists of row
        // dictionaries and no lazy query.
        var body = new Dictionary<string, object?>(StringComparer.Ordinal)
        {
            ["version"] = d.Version,
            ["manpower"] = d.Manpower.Select(static m =>
            {
                // Trade key, label and headcount are always present on a manpower row. Hours is
                // added only when non-empty.
                var row = new Dictionary<string, object?>(StringComparer.Ordinal)
                {
                    ["tradeKey"] = m.TradeKey,
                    ["tradeLabel"] = m.TradeLabel,
                    ["headcount"] = m.Headcount,
                };
                // Hours is text, not a number, matching the string that NullableStr yields when
                // decoding.
                if (m.Hours is { Length: > 0 } h) row["hours"] = h;
                return row;
            }).ToList(),
            ["equipment"] = d.Equipment.Select(static q =>
            {
                // Name, count and state are always sent. Hours and note are added only when
                // non-empty.
                var row = new Dictionary<string, object?>(StringComparer.Ordinal)
                {
                    ["name"] = q.Name,
                    ["count"] = q.Count,
                    ["state"] = q.State,
                };
                // Same rule as manpower hours: an empty string leaves the key out.
                if (q.Hours is { Length: > 0 } h) row["hours"] = h;
                if (q.Note is { Length: > 0 } note) row["note"] = note;
                return row;
            }).ToList(),
            ["work"] = d.Work.Select(static w =>
            {
                // A work row has no required keys, so a row whose fields are all empty is sent as
                // an empty object.
                var row = new Dictionary<string, object?>(StringComparer.Ordinal);
                // Item code and node id are optional, independent references. Either, both or
                // neither may be present.
                if (w.ItemCode is { Length: > 0 } code) row["itemCode"] = code;
                if (w.NodeId is { Length: > 0 } node)   row["nodeId"] = node;
                // Qty stays a string here, passed through unparsed, unlike delivery quantities,
                // which are decimals formatted through D.
                if (w.Qty is { Length: > 0 } q)        row["qty"] = q;
                if (w.Unit is { Length: > 0 } u)       row["unit"] = u;
                if (w.Note is { Length: > 0 } n)       row["note"] = n;
                return row;
            }).ToList(),
            ["notes"] = d.Notes,
            ["deliveries"] = d.Deliveries.Select(static v =>
            {
                // Material, quantity and unit are always present. The quantity goes out as an
                // invariant decimal string.
                var row = new Dictionary<string, object?>(StringComparer.Ordinal)
                {
                    ["material"] = v.Material,
                    ["qty"] = D(v.Qty),
                    ["unit"] = v.Unit,
                };
                // Supplier and note are optional on deliveries.
                if (v.Supplier is { Length: > 0 } s) row["supplier"] = s;
                if (v.Note is { Length: > 0 } n) row["note"] = n;
                return row;
            }).ToList(),
            ["pours"] = d.Pours.Select(static p =>
            {
                // Element, grade and volume are required. Volume is formatted through D like every
                // other decimal.
                var row = new Dictionary<string, object?>(StringComparer.Ordinal)
                {
                    ["element"] = p.Element,
                    ["grade"] = p.Grade,
                    ["volume"] = D(p.Volume),
                };
                // The measurements are nullable ints. A zero is still sent, and only null leaves
                // the key out.
                if (p.SlumpMm is { } slump) row["slumpMm"] = slump;
                if (p.Cubes is { } cubes) row["cubes"] = cubes;
                if (p.CoverMm is { } cover) row["coverMm"] = cover;
                // The note follows the non-empty rule used throughout.
                if (p.Note is { Length: > 0 } n) row["note"] = n;
                return row;
            }).ToList(),
        };
        // Weather, temperature and wind are added after the lists, and only when non-empty.
        if (d.Weather is { Length: > 0 } w) body["weather"] = w;
        // TempC is sent as text, in the same form that DailyLog decodes it through NullableStr.
        if (d.TempC is { Length: > 0 } t) body["tempC"] = t;
        if (d.Wind is { Length: > 0 } wd) body["wind"] = wd;
        // The body holds nested dictionaries and lists ready for serialization.
        return body;
    }

    // ----- PUT .../v1/projects/{id}/approval_chain -----

    public static Dictionary<string, object?> ChainBody(IReadOnlyList<ProjectChainStep> steps)
    {
        // Each step sends its key, roles and user ids. The people list that ProjectApprovalChain
        // decodes is not written back.
        ArgumentNullException.ThrowIfNull(steps);
        // Step order is kept as given, since the steps are projected with Select and collected
        // into a list.
        return new Dictionary<string, object?>(StringComparer.Ordinal)
        {
            ["steps"] = steps.Select(static s => new Dictionary<string, object?>(StringComparer.Ordinal)
            {
                ["key"] = s.Key,
                ["roles"] = s.Roles,
                ["userIds"] = s.UserIds,
            }).ToList(),
        };
    }
}
