/*
 * Maps the portal server's JSON elements into the app's record types and builds the outgoing
 * request bodies as ordinal-keyed dictionaries. The readers pass each field to the Wire helpers
 * and call one another for nested parts: ActionGate inside Actions, and Allowed inside the
 * variation and final-account readers. The writers send numbers and dates through the private
 * formatters, so every amount goes out as an invariant-culture string. Optional draft fields are
 * left out of a body rather than sent empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>
/// The wire contract for the contractor's portal: project-console works (queries, ledger,
/// variations), piecework, the final account and the closure documents — and engineer-link entry.
/// Reads the server's JSON into records and builds the request bodies sent back.
/// </summary>
public static class WireR12
{
    /// <summary>
    /// Keeps the decimal's own scale with no rounding, so 12.50m goes out as "12.50" and 3m as "3".
    /// </summary>
    private static string D(decimal d) => d.ToString(CultureInfo.InvariantCulture);
    /// <summary>
    /// Rounds to whole IQD with halves away from zero, so 1234.5m becomes "1235" and -2.5m becomes
    /// "-3".
    /// </summary>
    private static string Iqd(decimal d) => decimal.Round(d, 0, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);
    /// <summary>
    /// Formats the date as it reads in the value's own offset, with no conversion to UTC first.
    /// </summary>
    private static string Day(DateTimeOffset d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    /// <summary>Qty wire strings: the absolute value at up to 3 decimals.</summary>
    private static string QtyIn(decimal q) => decimal.Round(Math.Abs(q), 3, MidpointRounding.AwayFromZero).ToString("0.###", CultureInfo.InvariantCulture);

    /// <summary>One irreversible-action gate of the final account.</summary>
    public static FinalActionGate ActionGate(JsonElement e) => new(
        Wire.Flag(e, "allowed"),
        Wire.Str(e, "text"),
        Wire.StrOrNull(e, "party"),
        Wire.StrOrNull(e, "settingsHint"));
    /// <summary>
    /// Returns null unless the element is an object and both "agree" and "certify" are objects, so
    /// one missing gate drops the whole pair.
    /// </summary>
    public static FinalActions? Actions(JsonElement? e) => e is { ValueKind: JsonValueKind.Object } a
        && Wire.Prop(a, "agree") is { ValueKind: JsonValueKind.Object } ag
        && Wire.Prop(a, "certify") is { ValueKind: JsonValueKind.Object } ce
        ? new(ActionGate(ag), ActionGate(ce)) : null;

    /// <summary>
    /// Reads one export job; readyAt, failureText and downloadUrl are nullable.
    /// </summary>
    public static FinalExportJob FinalExportJob(JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Str(e, "ref"), Wire.Str(e, "projectId"), Wire.Str(e, "document"),
        Wire.Str(e, "format"), Wire.Str(e, "docRef"), Wire.Str(e, "state"),
        Wire.Stamp(e, "requestedAt"), Wire.StampOrNull(e, "readyAt"),
        Wire.StrOrNull(e, "failureText"), Wire.StrOrNull(e, "downloadUrl"));

    /// <summary>The final-account export request body: the format and the fixed document <c>ref</c>.</summary>
    public static Dictionary<string, object> FinalExportBody(string format) => new(StringComparer.Ordinal)
    {
        ["format"] = format,
        ["ref"] = "الحساب الختامي",
    };

    /// <summary>
    /// daysWaiting falls back to 0, and amount and the statement and variation ids may be null.
    /// </summary>
    public static CpWorkItem CpWorkItem(JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Str(e, "kind"), Wire.Str(e, "projectId"), Wire.Str(e, "projectName"),
        Wire.Str(e, "ref"), Wire.Str(e, "text"), Wire.Stamp(e, "at"),
        Wire.Int(e, "daysWaiting", 0), Wire.Flag(e, "actionable"),
        Wire.DecOrNull(e, "amount"), Wire.StrOrNull(e, "statementId"), Wire.StrOrNull(e, "variationId"));
    /// <summary>
    /// The array check happens first, so an absent or non-array "cpItems" yields an empty list and
    /// Wire.List is never called.
    /// </summary>
    public static IReadOnlyList<CpWorkItem> CpItems(JsonElement e) =>
        Wire.Prop(e, "cpItems") is { ValueKind: JsonValueKind.Array }
            ? Wire.List(e, "cpItems", CpWorkItem) : Array.Empty<CpWorkItem>();

    public static CpLedgerColumn LedgerColumn(JsonElement e) => new(
        Wire.Str(e, "field"), Wire.Flag(e, "required"), Wire.Str(e, "label"), Wire.Strings(e, "headers"));
    public static IReadOnlyList<CpLedgerColumn> LedgerColumns(JsonElement e) => Wire.List(e, "columns", LedgerColumn);

    /// <summary>
    /// Reads nine flags from the nested "allowed" object in a fixed positional order; when that
    /// object is absent or not an object, CpAllowed.None is used.
    /// </summary>
    public static CpAllowed Allowed(JsonElement e) => Wire.Prop(e, "allowed") is { ValueKind: JsonValueKind.Object } a
        ? new(Wire.Flag(a, "edit"), Wire.Flag(a, "archive"), Wire.Flag(a, "approve"), Wire.Flag(a, "question"),
            Wire.Flag(a, "resolve"), Wire.Flag(a, "reply"), Wire.Flag(a, "submit"), Wire.Flag(a, "sign"), Wire.Flag(a, "decide"))
        : CpAllowed.None;

    /// <summary>
    /// OrderedOn and GroupRef are set in an object initializer rather than through the constructor.
    /// </summary>
    public static CpVariation CpVariation(JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Int(e, "no", 0), Wire.Str(e, "title"), Wire.Str(e, "description"),
        Wire.Dec(e, "estimatedCost"), Wire.Dec(e, "estimatedFee"), Wire.Dec(e, "gmpDelta"),
        Wire.Str(e, "status"), Wire.Str(e, "raisedBy"), Wire.Stamp(e, "raisedAt"),
        Wire.StrOrNull(e, "decidedBy"), Wire.StampOrNull(e, "decidedAt"), Wire.Str(e, "decisionNote"),
        Wire.Dec(e, "actualCost"), Wire.Dec(e, "variance"), Wire.Int(e, "lineCount", 0),
        Allowed(e))
    {
        OrderedOn = Wire.StampOrNull(e, "orderedOn"), GroupRef = Wire.StrOrNull(e, "groupRef"),
    };
    /// <summary>The variation body — whole IQD for <c>estimatedCost</c> and <c>gmpDelta</c>;
    /// <c>description</c> only when non-empty, <c>gmpDelta</c> only when given, <c>orderedOn</c> only when
    /// present, <c>groupRef</c> only when non-empty (trimmed, cut to 80).</summary>
    public static Dictionary<string, object> CpVariationBody(CpVariationDraft d)
    {
        ArgumentNullException.ThrowIfNull(d);
        // The title is trimmed and always sent, even when it ends up empty, and estimatedCost is
        // always sent as whole IQD.
        var m = new Dictionary<string, object>(StringComparer.Ordinal)
        {
            ["title"] = d.Title.Trim(),
            ["estimatedCost"] = Iqd(d.EstimatedCost),
        };
        // A description that is only whitespace trims to length 0 and is omitted.
        if (d.Description?.Trim() is { Length: > 0 } ds) m["description"] = ds;
        // Any given value is sent, including zero ("0"), and is rounded like estimatedCost.
        if (d.GmpDelta is { } gd) m["gmpDelta"] = Iqd(gd);
        if (d.OrderedOn is { } od) m["orderedOn"] = Day(od);
        // Trimming comes before the cut, so a 100-character reference padded with spaces keeps its
        // first 80 non-padding characters.
        if (d.GroupRef?.Trim() is { Length: > 0 } gr) m["groupRef"] = gr.Length > 80 ? gr[..80] : gr;
        return m;
    }

    public static PieceworkAgreement Piecework(JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Str(e, "crewName"), Wire.Str(e, "trade"), Wire.Str(e, "unit"),
        Wire.Dec(e, "rate"), Wire.Str(e, "scope"), Wire.StrOrNull(e, "itemCode"),
        Wire.Dec(e, "retentionPct"), Wire.Str(e, "status"),
        Wire.Dec(e, "measuredQty"), Wire.Dec(e, "paidQty"), Wire.Dec(e, "payableQty"),
        Wire.Dec(e, "paidNet"), Wire.Dec(e, "retentionHeld"),
        Wire.List(e, "payments", p => new PieceworkPayment(
            Wire.Str(p, "id"), Wire.Dec(p, "periodQty"), Wire.Dec(p, "gross"), Wire.Dec(p, "retention"), Wire.Dec(p, "net"), Wire.Stamp(p, "paidOn")))!)
    {
        // Manual and ManualText are set in an initializer, outside the constructor's argument
        // list.
        Manual = Wire.Flag(e, "manual"), ManualText = Wire.StrOrNull(e, "manualText"),
    };
    /// <summary>The piecework create body: scope omitted when empty; <c>itemCode</c> omitted when
    /// empty; <c>retentionPct</c> omitted when not given.</summary>
    public static Dictionary<string, object> PieceworkBody(PieceworkDraft d)
    {
        ArgumentNullException.ThrowIfNull(d);
        // The rate goes through D, so it keeps its scale unrounded rather than being rounded to
        // whole IQD.
        var m = new Dictionary<string, object>(StringComparer.Ordinal)
        {
            ["crewName"] = d.CrewName.Trim(),
            ["trade"] = d.Trade.Trim(),
            ["unit"] = d.Unit.Trim(),
            ["rate"] = D(d.Rate),
        };
        // Scope is trimmed before the emptiness check, so whitespace-only scope is omitted.
        if (d.Scope?.Trim() is { Length: > 0 } s) m["scope"] = s;
        // Unlike scope, itemCode is not trimmed, so any non-empty value is sent as it stands,
        // spaces included.
        if (d.ItemCode is { Length: > 0 } code) m["itemCode"] = code;
        // The percentage is formatted by WireMoneyTerms.Ratio, not by D, so its wire shape follows
        // that helper.
        if (d.RetentionPct is { } rp) m["retentionPct"] = WireMoneyTerms.Ratio(rp);
        return m;
    }
    /// <summary>
    /// Builds the body for recording a piecework payment.
    /// </summary>
    public static Dictionary<string, object> PayBody(DateTimeOffset paidOn, decimal? qty)
    {
        // paidOn is always present as a yyyy-MM-dd day.
        var m = new Dictionary<string, object>(StringComparer.Ordinal) { ["paidOn"] = Day(paidOn) };
        // A null qty omits the key; a given one goes out as an absolute value, so -5m is sent as
        // "5".
        if (qty is { } q) m["qty"] = QtyIn(q);
        return m;
    }

    public static CpHandoverItem HandoverItem(JsonElement e) => new(
        Wire.Str(e, "description"), Wire.DecOrNull(e, "qty"), Wire.StrOrNull(e, "unit"), Wire.DecOrNull(e, "estimatedValue"));
    /// <summary>
    /// Reads the final account; signatures and id may be null, and Allowed(e) reads its nested
    /// "allowed" object.
    /// </summary>
    public static CpFinalAccount CpFinalAccount(JsonElement e) => new(
        Wire.StrOrNull(e, "id"), Wire.Flag(e, "prepared"), Wire.StrOrNull(e, "status"),
        Wire.Dec(e, "totalCost"), Wire.Dec(e, "totalFee"), Wire.Dec(e, "credits"), Wire.Dec(e, "ownerDirect"),
        Wire.Dec(e, "advances"), Wire.Dec(e, "ownerLiability"), Wire.Dec(e, "balance"), Wire.Str(e, "balanceText"),
        Wire.Int(e, "statementsApproved", 0), Wire.List(e, "handoverItems", HandoverItem)!, Wire.Strings(e, "blockers"),
        Wire.StampOrNull(e, "engineerSignedAt"), Wire.StrOrNull(e, "engineerSignedBy"),
        Wire.StampOrNull(e, "ownerSignedAt"), Wire.StrOrNull(e, "ownerSignedBy"),
        Wire.Flag(e, "closed"), Allowed(e));
    /// <summary>The final-account prepare body — only the edited manifest:
    /// <c>handoverItems</c> rows with non-empty description, qty as its absolute value at 3 decimals,
    /// unit when non-empty, estimatedValue in whole IQD.</summary>
    public static Dictionary<string, object> PrepareBody(IReadOnlyList<CpHandoverItem> items)
    {
        ArgumentNullException.ThrowIfNull(items);
        // The handoverItems key is always sent, as an empty list when every row is filtered out;
        // the rows keep their input order.
        return new(StringComparer.Ordinal)
        {
            ["handoverItems"] = items.Where(i => i.Description.Trim().Length > 0).Select(i =>
            {
                // The same trimmed description that passed the filter is the one sent.
                var row = new Dictionary<string, object>(StringComparer.Ordinal) { ["description"] = i.Description.Trim() };
                // For example, -1.2345m becomes 1.2345, then rounds to 1.235 and is sent as
                // "1.235"; 3.100m is sent as "3.1".
                if (i.Qty is { } q) row["qty"] = QtyIn(q);
                if (i.Unit?.Trim() is { Length: > 0 } u) row["unit"] = u;
                if (i.EstimatedValue is { } v) row["estimatedValue"] = Iqd(v);
                return row;
            }).ToList(),
        };
    }

    /// <summary>
    /// Reads what an engineer link offers before entry, including its purpose, the inviting org,
    /// the projects, the role and the seat texts.
    /// </summary>
    public static LinkInfo LinkInfo(JsonElement e) => new(
        Wire.Str(e, "purpose"), Wire.Str(e, "name"), Wire.Str(e, "org"), Wire.StrOrNull(e, "inviter"),
        Wire.Strings(e, "projects"), Wire.StrOrNull(e, "role"), Wire.StrOrNull(e, "roleText"),
        Wire.Str(e, "seat"), Wire.Str(e, "seatText"), Wire.Str(e, "welcomeText"), Wire.Flag(e, "hasPassword"));
    /// <summary>
    /// Reads the result after landing through a link; all three fields are nullable.
    /// </summary>
    public static LinkLanded Landed(JsonElement e) => new(
        Wire.StrOrNull(e, "seat"), Wire.StrOrNull(e, "seatText"), Wire.StrOrNull(e, "org"));
}
