using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>
/// §58 consumer (V51.3) — decoders for the Contract-V51 projection wire. Tolerant: every field has a
/// safe default, so an older or partial backend never throws; the lock-surface invariants
/// are decoded exactly, never inferred. The slice-5 surfaces (final account / retention queue /
/// notifications) build on these.
/// </summary>
public static class WireV51
{
    /// <summary>§8 one certified-value layer (units on every line).</summary>
    public static IpcLayer Layer(JsonElement? e) => Wire.IpcLayer(e);

    /// <summary>The disclosed <c>asOf</c> draft (the ONLY mutable inputs); null when the field is absent.</summary>
    public static FinalAccountDraft? Draft(JsonElement? e)
    {
        // Anything other than a JSON object, including null, an array or a missing property, gives
        // a null draft instead of an empty one. This lets callers tell an absent draft apart from
        // one whose fields are all zero.
        if (e is not { ValueKind: JsonValueKind.Object } o) return null;
        return new FinalAccountDraft(
            Wire.Stamp(o, "handoverOn"), Wire.Int(o, "dlpDays"), Wire.Dec(o, "handoverReleasePct"),
            Wire.Int(o, "delayDays"), Wire.Dec(o, "delayPerDay"), Wire.Dec(o, "delayCapPct"),
            Wire.StrOrNull(o, "note"));
    }

    /// <summary>A retention-queue row with its §31 required-evidence set (never a bare Certify).</summary>
    public static RetentionRelease Release(JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Str(e, "kind"), Wire.Dec(e, "amount"), Wire.Stamp(e, "dueOn"),
        Wire.Stamp(e, "releasedOn"), Wire.Str(e, "certifiedBy"), Wire.Stamp(e, "certifiedAt"))
        {
            Allowed = WireV6.AllowedOf(e), ArchivedAt = Wire.StampOrNull(e, "archivedAt"),
            Reverses = Wire.StrOrNull(e, "reverses"), RecordedText = Wire.StrOrNull(e, "recordedText"),
        };

    /// <summary>
    /// The §31 final account read: certified/finals/balance + the exact release split + the
    /// unified lock flags. Every <c>value</c>/<c>amount</c> is decoded verbatim — the client never
    /// re-derives the account (FinalAccountComputed / derived-total laws).
    /// </summary>
    public static FinalAccount FinalAccount(JsonElement e)
    {
        // The decoder takes every value and amount exactly as the backend sent it and never adds
        // them up itself. When rules is missing, all four rates fall back to zero so the record
        // can still be built. When next is missing or empty, it becomes the name of
        // WorkflowAction.none, so next is never an empty string.
        var fa = new FinalAccount(
            Wire.Str(e, "projectId"), Wire.Str(e, "status"), Wire.Int(e, "revision"), Wire.Stamp(e, "asOf"),
            Draft(Wire.Prop(e, "inputs")),
            Wire.Prop(e, "rules") is { } r
                ? new IpcRules(Wire.Dec(r, "retentionPct"), Wire.Dec(r, "advanceRecoveryPct"), Wire.Dec(r, "taxPct"), Wire.Dec(r, "advance"))
                : new IpcRules(0, 0, 0, 0),
            Wire.Dec(e, "contractValue"), Wire.Dec(e, "variationValue"), Wire.Dec(e, "effectiveValue"),
            Layer(Wire.Prop(e, "certified")), Layer(Wire.Prop(e, "final")), Layer(Wire.Prop(e, "balance")),
            Wire.Dec(e, "penalty"), Wire.Dec(e, "amountDue"), Wire.Dec(e, "retentionHeld"),
            Wire.Dec(e, "handoverRelease"), Wire.Dec(e, "dlpRelease"), Wire.StampOrNull(e, "dlpEndsOn"),
            Wire.List(e, "lines", l => new FinalAccountLine(
                Wire.Str(l, "code"), Wire.Str(l, "desc"), Wire.Str(l, "unit"), Wire.Dec(l, "contract"),
                Wire.Dec(l, "variation"), Wire.Dec(l, "effective"), Wire.Dec(l, "final"), Wire.Dec(l, "certified"),
                Wire.Dec(l, "rate"), Wire.Dec(l, "amount"))),
            Wire.List(e, "openIpcs", x => (int)Wire.Dec(x)),
            Wire.StrOrNull(e, "preparedBy"),
            Wire.StampOrNull(e, "preparedAt"),
            Wire.List(e, "agreements", a => new FinalAgreement(Wire.Str(a, "party"), Wire.Str(a, "by"), Wire.Stamp(a, "at"))),
            Wire.StrOrNull(e, "certifiedBy"),
            Wire.StampOrNull(e, "certifiedAt"),
            Wire.List(e, "releases", Release),
            Wire.List(e, "checks", c => new FinalAccountCheck(
                Wire.Str(c, "key"), Wire.Str(c, "state"), Wire.Int(c, "count"), Wire.Strings(c, "refs"),
                WireV5.Target(Wire.Prop(c, "target")))),
            Next: Wire.Str(e, "next") is { Length: > 0 } n ? n : "none",
            MayAct: Wire.Flag(e, "mayAct"), Lock: Wire.LockOf(e));
        // advisories — OmitWhenEmpty.
        fa = fa with { Advisories = Wire.Prop(e, "advisories") is { ValueKind: JsonValueKind.Array }
            ? new System.Collections.Generic.List<ReadinessAdvisory>(
                Wire.List(e, "advisories", a => new ReadinessAdvisory(
                    Wire.Str(a, "check"), Wire.Str(a, "state"), Wire.Str(a, "target"), Wire.Str(a, "message")))
                .Where(a => a.Message.Length > 0))
            : System.Array.Empty<ReadinessAdvisory>() };
        // V51 slice-6-back: the ledger + collections — OmitWhenNull, stated case by case.
        fa = fa with { DueNow = Wire.DecOrNull(e, "dueNow") };
        // The text and numeric forms of dueNow are read separately. One can be present while the
        // other is null, so neither is worked out from the other.
        fa = fa with { DueNowText = Wire.StrOrNull(e, "dueNowText") };
        // A null here means the backend left the field out. It does not mean zero, so it should
        // not be shown as a zero amount.
        fa = fa with { RetentionDueNow = Wire.DecOrNull(e, "retentionDueNow") };
        fa = fa with { AdvanceRemaining = Wire.DecOrNull(e, "advanceRemaining") };
        // How absent or malformed actions are handled depends on WireR12.Actions. This method does
        // not substitute a default of its own.
        fa = fa with { Actions = WireR12.Actions(Wire.Prop(e, "actions")) };
        // Flag is read without a null form, so a missing needsConsultant field comes through as
        // the flag's default value.
        fa = fa with { NeedsConsultant = Wire.Flag(e, "needsConsultant") };
        fa = fa with { NeedsConsultantText = Wire.StrOrNull(e, "needsConsultantText") };
        // Advisories and the ledger fields are set after construction. Any reader of fa must
        // therefore wait until this method returns. Advisories is always non-null: an empty array
        // is used when the field is absent or not an array, and entries with an empty message are
        // dropped.
        return fa;
    }

    /// <summary>One §32 event (§36.1 — seq is an exact integer at projection scale).</summary>
    public static NotifyEvent Event(JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Prop(e, "seq") is { } s ? (long)Wire.Dec(s) : 0L, Wire.Str(e, "kind"),
        Wire.StrOrNull(e, "projectId"), Wire.Str(e, "ref"), WireV5.Target(Wire.Prop(e, "target")),
        Wire.Stamp(e, "at"), Wire.Flag(e, "alert"));

    /// <summary>One §32 events read (<c>{events, lastSeq}</c>).</summary>
    public static NotifyEventPage EventPage(JsonElement e) =>
        new(Wire.List(e, "events", Event), Wire.Prop(e, "lastSeq") is { } s ? (long)Wire.Dec(s) : 0L);

    /// <summary>One registered device (§34.6).</summary>
    public static NotifyDevice Device(JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Str(e, "deviceId"), Wire.Str(e, "platform"), Wire.Str(e, "channel"),
        Wire.Stamp(e, "createdAt"));

    /// <summary>The static transports config (<c>GET /v1/notify/config</c>).</summary>
    public static NotifyConfig Config(JsonElement e) => new(
        Wire.Flag(e, "sse"), Wire.Flag(e, "webPush"), Wire.Flag(e, "apns"), Wire.Flag(e, "wns"),
        Wire.Int(e, "heartbeatSec", 20), Wire.Int(e, "maxStreamSec", 900), Wire.Int(e, "replayLimit", 200));

    /// <summary>§32.3 preferences (nothing is silently dropped).</summary>
    public static System.Collections.Generic.IReadOnlyList<NotifyPref> Prefs(JsonElement e) =>
        Wire.List(e, "kinds", k => new NotifyPref(Wire.Str(k, "kind"), Wire.Flag(k, "alert")));

    /// <summary>
    /// DateOnly wire form = invariant <c>yyyy-MM-dd</c> — never locale-formatted before
    /// sending.
    /// </summary>
    public static string Day(System.DateTimeOffset d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
}
