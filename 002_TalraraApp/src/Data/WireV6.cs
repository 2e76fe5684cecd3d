using System.Globalization;
using System.Text.Json;
using Talrara.App.V5;

namespace Talrara.App.Data;

// THE draft → JSON-body mapping. Every V5-surface draft
// (Ipc* / Settlement / BoqLinePatch / ProjectPatch / Variation* / Journal* /
// Wbs* / RateAnalysisDraft / PaymentReversal) maps here before a body leaves —
// ONE place, so app-code never builds JSON.
public static class WireV6 {
    // An absent gate inside `allowed` reads YES; an explicit ok=FALSE reads NO
    // with its reason. No `allowed` object at all yields null.
    public static Gate Gate(JsonElement e)
        => new(Wire.Flag(e, "ok"), Wire.StrOrNull(e, "reason"),
               Wire.StrOrNull(e, "text"), Wire.StrOrNull(e, "who"));

    public static CorrectionGate Correction(JsonElement e)
        => new(Wire.Flag(e, "ok"), Wire.StrOrNull(e, "kind"),
               Wire.StrOrNull(e, "reason"), Wire.StrOrNull(e, "text"),
               Wire.StrOrNull(e, "who"));

    public static Allowed? AllowedOf(JsonElement e)
    {
        // A present but non-object "allowed" is treated like an absent one and yields null.
        if (Wire.Prop(e, "allowed") is not { ValueKind: JsonValueKind.Object } a)
            return null;
        // Each missing gate key defaults to Gate.Yes, so an older server reply that omits a gate
        // leaves the action enabled.
        var edit = Wire.Prop(a, "edit") is { } eg ? Gate(eg) : Data.Gate.Yes;
        var archive = Wire.Prop(a, "archive") is { } ar ? Gate(ar) : Data.Gate.Yes;
        var restore = Wire.Prop(a, "restore") is { } rs ? Gate(rs) : Data.Gate.Yes;
        // A missing correction gate maps to CorrectionGate.None rather than a yes.
        var correct = Wire.Prop(a, "correct") is { } c ? Correction(c) : CorrectionGate.None;
        // Convert stays null unless the server sends an object, so callers must tell "no convert
        // gate" apart from "allowed".
        return new Allowed(edit, archive, restore, correct)
        {
            Convert = Wire.Prop(a, "convert") is { ValueKind: JsonValueKind.Object } cv ? Gate(cv) : null,
        };
    }

    // Server number grammar: a leftover grouping comma would 400, so the
    // value is ALWAYS written plain with the invariant culture.
    public static string Num(decimal d) => d.ToString(CultureInfo.InvariantCulture);

    // Whole-IQD wire grammar: rounded to a whole number, midpoints away from
    // zero (ROUND_HALF_UP parity).
    public static string Iqd(decimal d) =>
        decimal.Round(d, 0, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);

    // Date wire grammar (validWhen): a calendar DAY as yyyy-MM-dd.
    public static string Day(DateTimeOffset d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    // Null fields OMITTED (absent = server default / unchanged — the V5 idiom
    // everywhere else); ordinal keys in given order, so the wire body is a
    // deterministic snapshot target.
    public static Dictionary<string, object?> Body(params (string Key, object? Value)[] fields)
    {
        // Ordinal comparer keeps key matching culture-independent; the dictionary preserves the
        // insertion order in practice for a snapshot.
        var d = new Dictionary<string, object?>(StringComparer.Ordinal);
        foreach (var (k, v) in fields)
            if (v is not null) d[k] = v;
        return d;
    }

    // Phase dates: both optional — absent when not set.
    public static Dictionary<string, object?> IpcCreate(IpcCreateDraft? d) => Body(
        ("to", d?.To is { } to ? Day(to) : null),
        ("from", d?.From is { } from ? Day(from) : null),
        // No rules, no key: the defaults are applied server-side.
        ("rules", (Dictionary<string, object?>?)(d?.Rules is { } r
            ? new Dictionary<string, object?>(StringComparer.Ordinal)
                {
                    ["retentionPct"] = r.RetentionPct,
                    ["advanceRecoveryPct"] = r.AdvanceRecoveryPct,
                    ["taxPct"] = r.TaxPct,
                    ["advance"] = Iqd(r.Advance),
                }
            : null)));

    /// <summary>
    /// Each line drops a null qty but always keeps its code; an empty list sends an empty
    /// taxable_lines array.
    /// </summary>
    public static object Settlement(IReadOnlyList<SettlementLineDraft> lines) =>
        new { taxable_lines = lines.Select(l => Body(
                ("code", l.Code), ("qty", l.Qty is { } q ? (object)Num(q) : null)))
            .ToArray() };

    /// <summary>
    /// Unit is trimmed before sending; an all-space unit goes as an empty string, not omitted.
    /// </summary>
    public static Dictionary<string, object?> BoqPatch(BoqLinePatch p) => Body(
        ("desc", p.Desc), ("unitLabel", p.Unit?.Trim()),
        ("contract", p.Contract is { } c ? (object)Num(c) : null),
        ("rate", p.Rate is { } r ? (object)Num(r) : null));

    /// <summary>
    /// Contract value is rounded to whole IQD, e.g. 1500.5 goes as "1501".
    /// </summary>
    public static Dictionary<string, object?> ProjectPatch(ProjectPatch p) => Body(
        ("name", p.Name), ("contractNo", p.ContractNo),
        ("contractValue", p.ContractValue is { } v ? (object)Iqd(v) : null));

    /// <summary>
    /// Reason and justification pass through EntryDefaults.OrOmit before Body drops nulls.
    /// </summary>
    public static Dictionary<string, object?> Raise(VariationRaise d) => Body(
        ("kind", d.Kind), ("itemCode", d.ItemCode),
        ("reason", EntryDefaults.OrOmit(d.Reason)), ("justification", EntryDefaults.OrOmit(d.Justification)),
        ("qty", d.Qty is { } q ? (object)Num(q) : null),
        ("newRate", d.NewRate is { } nr ? (object)Num(nr) : null),
        ("newItem", d.NewItem is { } n ? Body(
            ("desc", n.Desc), ("unit", V5.UnitWords.Base(n.Unit)),
            ("unitLabel", !V5.UnitWords.Nine.Contains(n.Unit.Trim()) ? n.Unit.Trim() : null),
            ("rate", Num(n.Rate))) : null),
        ("orderedOn", d.OrderedOn is { } od ? Day(od) : null),
        // client key groupRef; blank or absent = server mints one
        ("groupRef", d.GroupRef?.Trim() is { Length: > 0 } g ? g[..Math.Min(80, g.Length)] : null));

    // Fields only when present.
    public static Dictionary<string, object?> Amend(VariationPatch p) => Body(
        ("qty", p.Qty is { } q ? (object)Num(q) : null),
        ("newRate", p.NewRate is { } nr ? (object)Num(nr) : null),
        ("reason", p.Reason), ("justification", p.Justification));

    /// <summary>
    /// Money uses whole-IQD rounding while qty keeps its full decimal precision.
    /// </summary>
    public static Dictionary<string, object?> JournalPatch(JournalPatch p) => Body(
        ("kind", p.Kind), ("label", p.Label), ("text", p.Text),
        ("qty", p.Qty is { } q ? (object)Num(q) : null),
        ("unit", p.Unit),
        ("money", p.Money is { } m ? (object)Iqd(m) : null),
        ("codeRef", p.CodeRef));

    /// <summary>
    /// Same field grammar as JournalPatch: qty as plain decimal, money as whole IQD.
    /// </summary>
    public static Dictionary<string, object?> JournalCorrection(JournalCorrection d) => Body(
        ("text", d.Text), ("kind", d.Kind),
        ("qty", d.Qty is { } q ? (object)Num(q) : null),
        ("unit", d.Unit),
        ("money", d.Money is { } m ? (object)Iqd(m) : null));

    /// <summary>
    /// ParentId is omitted when null, leaving placement to the server.
    /// </summary>
    public static Dictionary<string, object?> WbsDraft(WbsNodeDraft d) => Body(
        ("parentId", d.ParentId), ("type", d.Type), ("name", d.Name),
        ("repeat", d.Repeat),
        ("unitValue", d.UnitValue is { } u ? (object)Num(u) : null));

    /// <summary>
    /// A null parentId is omitted rather than sent, so this patch cannot express "move to root"
    /// with null.
    /// </summary>
    public static Dictionary<string, object?> WbsPatch(WbsNodePatch p) => Body(
        ("name", p.Name), ("repeat", p.Repeat),
        ("unitValue", p.UnitValue is { } u ? (object)Num(u) : null),
        ("parentId", p.ParentId));

    // id = price linkage, mapped to the API's priceId.
    public static object RateDraft(RateAnalysisDraft d)
    {
        // Qty and rate are always sent; optional figures drop out when null, and noWaste goes only
        // when true.
        object?[] Lines(IReadOnlyList<BuildupLine> ls) => ls.Select(l => Body(
            ("name", l.Name), ("unit", l.Unit), ("qty", Num(l.Qty)),
            ("rate", Num(l.Rate)), ("priceId", l.PriceId),
            ("count", l.Count is { } c ? (object)Num(c) : null),
            ("duration", l.Duration is { } du ? (object)Num(du) : null),
            ("productivity", l.Productivity is { } pr ? (object)Num(pr) : null),
            ("basis", l.Basis),
            ("noWaste", l.NoWaste ? (bool?)true : null))).ToArray();
        // The three line arrays and pct are always present, even when empty; only mix may be
        // omitted.
        return Body(
            ("materials", Lines(d.Materials)), ("labour", Lines(d.Labour)), ("plant", Lines(d.Plant)),
            ("pct", new { waste = d.Pct.WastePct, overhead = d.Pct.OverheadPct, profit = d.Pct.ProfitPct }),
            ("mix", d.Mix is { } m ? Body(
                ("grade", m.Grade), ("exposure", m.Exposure),
                // Bare words — the server rejects any other value for this key.
                ("method", MixMethods.Parse(m.Method))) : null));
    }

    // paidOn required; reference and note ride only when present.
    public static Dictionary<string, object?> Reversal(PaymentReversal d) => Body(
        ("paidOn", Day(d.PaidOn)), ("reference", EntryDefaults.OrOmit(d.Reference)), ("note", d.Note));
}
