/*
 * Decodes JSON into read models for navigation targets, work queues, the inbox, the project
 * portfolio, search, activity, certificate readiness, payments, price history and measurement
 * sheets. Every pointer in a work item, search hit, activity entry or readiness check goes through
 * Target, so they all share one fallback to Sync. Several decoders build on others: MyWork and
 * InboxPage use WorkItem, PaymentLedger uses Payment, and SheetPage uses SheetSummary. Extra
 * fields from the same element are added through WireR12.CpItems and WireV6.AllowedOf. Nothing is
 * cached between calls.
 */
using System.Linq;

namespace Talrara.App.Data;

/// <summary>The v5 decoders. A pointer is never invented: an absent target
/// becomes <see cref="NavTarget.Sync"/>.</summary>
public static class WireV5
{
    /// <summary>A navigation pointer. Sync when absent — or when it is not an object:
    /// there is nothing to point at.</summary>
    public static NavTarget Target(System.Text.Json.JsonElement? e)
    {
        // A null element, an array, a string or any other non-object kind all return Sync and read
        // no fields.
        if (e is not { ValueKind: System.Text.Json.JsonValueKind.Object } v)
        {
            return NavTarget.Sync;
        }

        var screen = Wire.Str(v, "screen");
        // An explicit decimal-to-int cast truncates toward zero, so 3.9 becomes 3, and it throws
        // OverflowException for values outside the Int32 range. If "no" is absent, the result is
        // null.
        var no = Wire.Prop(v, "no") is { } n ? new int?((int)Wire.Dec(n)) : null;
        // An empty screen name becomes "sync", so an object with no screen still points at the
        // sync screen while keeping its other ids.
        var screen2 = screen.Length > 0 ? screen : "sync";
        return new NavTarget(
            screen2,
            Wire.StrOrNull(v, "projectId"),
            Wire.StrOrNull(v, "code"),
            Wire.StrOrNull(v, "sheetId"),
            no,
            Wire.StrOrNull(v, "variationId"),
            Wire.StrOrNull(v, "priceId"),
            Wire.StrOrNull(v, "personId"),
            Wire.StrOrNull(v, "entryId"),
            Wire.StrOrNull(v, "jobId")) { StatementId = Wire.StrOrNull(v, "statementId") };
    }

    /// <summary>WorkItem.</summary>
    public static WorkItem WorkItem(System.Text.Json.JsonElement e)
    {
        // Target receives the raw optional property, so a work item without a usable target gets
        // Sync instead of failing.
        return new WorkItem(
            Wire.Str(e, "id"),
            Wire.Str(e, "kind"),
            Wire.StrOrNull(e, "projectId"),
            Wire.StrOrNull(e, "projectName"),
            Wire.Str(e, "ref"),
            Wire.StrOrNull(e, "detail"),
            Wire.Stamp(e, "at"),
            Wire.Int(e, "daysWaiting"),
            Wire.Flag(e, "actionable"),
            Wire.DecOrNull(e, "amount"),
            Wire.DecOrNull(e, "qty"),
            Wire.StrOrNull(e, "unit"),
            Target(Wire.Prop(e, "target")));
    }

    /// <summary>My Work.</summary>
    public static MyWork MyWork(System.Text.Json.JsonElement e)
    {
        // CpItems is read from the same root element after construction through WireR12. The
        // counts are decoded inline as kind and count pairs.
        return new MyWork(
            Wire.Str(e, "role"),
            Wire.Stamp(e, "asOf"),
            Wire.List(e, "counts", c => new WorkCount(Wire.Str(c, "kind"), Wire.Int(c, "count"))),
            Wire.List(e, "items", WorkItem),
            Wire.Int(e, "measuredToday"),
            Wire.Int(e, "linesToday")) { CpItems = WireR12.CpItems(e) };
    }

    /// <summary>Inbox page.</summary>
    public static InboxPage InboxPage(System.Text.Json.JsonElement e)
    {
        // nextCursor is passed through as given, and CpItems is filled in the same way as in
        // MyWork.
        return new InboxPage(
            Wire.Stamp(e, "asOf"),
            Wire.List(e, "items", WorkItem),
            Wire.StrOrNull(e, "nextCursor")) { CpItems = WireR12.CpItems(e) };
    }

    /// <summary>Portfolio Project.</summary>
    public static PortfolioProject PortfolioProject(System.Text.Json.JsonElement e)
    {
        var id = Wire.Str(e, "projectId");
        var name = Wire.Str(e, "name");
        var contract = Wire.Dec(e, "contractValue");
        var effective = Wire.Dec(e, "effectiveValue");
        var executed = Wire.Dec(e, "executedValue");
        var certified = Wire.Dec(e, "certifiedValue");
        var collected = Wire.Dec(e, "collected");
        var outstanding = Wire.Dec(e, "outstanding");
        var overdue = Wire.Dec(e, "overdue");
        var retention = Wire.Dec(e, "retentionHeld");
        var advance = Wire.Dec(e, "advanceRecovered");
        var actual = Wire.Dec(e, "actualCost");
        var margin = Wire.Dec(e, "marginValue");
        var pct = Wire.Dec(e, "marginPct");
        var progress = Wire.Dec(e, "progressPct");
        var over = Wire.Int(e, "overLimitLines");
        // openIpc is null only when the property is absent; when it is present, its decimal is
        // truncated to an int, as in Target.
        var openIpc = Wire.Prop(e, "openIpc") is { } o ? new int?((int)Wire.Dec(o)) : null;
        // The cost-plus fields are nullable and are set after construction, so projects without
        // cost-plus data keep them null.
        return new PortfolioProject(id, name, contract, effective, executed, certified, collected, outstanding, overdue, retention, advance, actual, margin, pct, progress, over, openIpc, Wire.StampOrNull(e, "nextPaymentDue"))
        {
            ContractBasis = Wire.StrOrNull(e, "contractBasis"),
            CostPlusSpent = Wire.DecOrNull(e, "costPlusSpent"),
            CostPlusFee = Wire.DecOrNull(e, "costPlusFee"),
        };
    }

    /// <summary>Portfolio.</summary>
    public static Portfolio Portfolio(System.Text.Json.JsonElement e)
    {
        // When totals is absent, a default JsonElement is used instead of null, so the same Wire
        // accessors read every total without a separate branch.
        var totals = Wire.Prop(e, "totals") ?? default;
        return new Portfolio(
            Wire.Stamp(e, "asOf"),
            Wire.List(e, "projects", PortfolioProject),
            new PortfolioTotals(
                Wire.Int(totals, "projects"),
                Wire.Dec(totals, "contractValue"),
                Wire.Dec(totals, "effectiveValue"),
                Wire.Dec(totals, "executedValue"),
                Wire.Dec(totals, "certifiedValue"),
                Wire.Dec(totals, "collected"),
                Wire.Dec(totals, "outstanding"),
                Wire.Dec(totals, "overdue"),
                Wire.Dec(totals, "retentionHeld"),
                Wire.Dec(totals, "advanceRecovered"),
                Wire.Dec(totals, "actualCost"),
                Wire.Dec(totals, "marginValue"),
                Wire.Dec(totals, "marginPct"),
                Wire.StampOrNull(totals, "nextPaymentDue"))
            {
                CostPlusSpent = Wire.DecOrNull(totals, "costPlusSpent"),
                CostPlusFee = Wire.DecOrNull(totals, "costPlusFee"),
            });
    }

    /// <summary>Search hit.</summary>
    public static SearchHit SearchHit(System.Text.Json.JsonElement e)
    {
        return new SearchHit(
            Wire.Str(e, "kind"),
            Wire.Str(e, "id"),
            Wire.Str(e, "title"),
            Wire.StrOrNull(e, "subtitle"),
            Wire.StrOrNull(e, "projectId"),
            Target(Wire.Prop(e, "target")));
    }

    /// <summary>Activity page.</summary>
    public static ActivityPage ActivityPage(System.Text.Json.JsonElement e)
    {
        // Each activity entry is decoded inline, and its target goes through Target like the other
        // pointers.
        return new ActivityPage(
            Wire.List(e, "entries", a => new ActivityEntry(
                Wire.Str(a, "id"),
                Wire.Stamp(a, "at"),
                Wire.Str(a, "actor"),
                Wire.Str(a, "action"),
                Wire.StrOrNull(a, "projectId"),
                Wire.StrOrNull(a, "ref"),
                Wire.StrOrNull(a, "from"),
                Wire.StrOrNull(a, "to"),
                Wire.DecOrNull(a, "amount"),
                Wire.DecOrNull(a, "qty"),
                Target(Wire.Prop(a, "target")))),
            Wire.StrOrNull(e, "nextCursor"));
    }

    /// <summary>The certification read-model. Advisories without a message are dropped.</summary>
    public static IpcReadiness IpcReadiness(System.Text.Json.JsonElement e)
    {
        // The certificate number is truncated from a decimal, and each check carries its own list
        // of refs and its own target.
        var r = new IpcReadiness(
            Wire.Str(e, "projectId"),
            (int)Wire.Dec(e, "no"),
            Wire.Str(e, "status"),
            Wire.Stamp(e, "asOf"),
            Wire.Flag(e, "ready"),
            Wire.Str(e, "next"),
            Wire.Flag(e, "mayAct"),
            Wire.List(e, "checks", c => new ReadinessCheck(
                Wire.Str(c, "key"),
                Wire.Str(c, "state"),
                Wire.Int(c, "count"),
                Wire.Strings(c, "refs"),
                Target(Wire.Prop(c, "target")))));
        // Advisories are read only when the property is a JSON array; otherwise the list is empty.
        // Entries with an empty message are dropped, and the filtered sequence is copied into a
        // List so the filter runs only once.
        r = r with { Advisories = Wire.Prop(e, "advisories") is { ValueKind: System.Text.Json.JsonValueKind.Array }
            ? new System.Collections.Generic.List<ReadinessAdvisory>(
                Wire.List(e, "advisories", a => new ReadinessAdvisory(
                    Wire.Str(a, "check"),
                    Wire.Str(a, "state"),
                    Wire.Str(a, "target"),
                    Wire.Str(a, "message"))).Where(a => a.Message.Length > 0))
            : System.Array.Empty<ReadinessAdvisory>() };
        return r;
    }

    public static Payment Payment(System.Text.Json.JsonElement e)
    {
        // Allowed and ArchivedAt are applied with a with-expression after construction, so the
        // record's constructor does not need them. reverses stays null for a payment that reverses
        // nothing.
        return new Payment(
            Wire.Str(e, "id"),
            Wire.Str(e, "projectId"),
            (int)Wire.Dec(e, "no"),
            Wire.Dec(e, "amount"),
            Wire.Stamp(e, "paidOn"),
            Wire.Str(e, "reference"),
            Wire.StrOrNull(e, "note"),
            Wire.Str(e, "recordedBy"),
            Wire.Stamp(e, "recordedAt"),
            Wire.StrOrNull(e, "reverses")) with
            {
                Allowed = WireV6.AllowedOf(e),
                ArchivedAt = Wire.StampOrNull(e, "archivedAt"),
            };
    }

    public static PaymentLedger PaymentLedger(System.Text.Json.JsonElement e)
    {
        // As in Portfolio, an absent totals object becomes a default element before the five
        // totals are read from it.
        var totals = Wire.Prop(e, "totals") ?? default;
        return new PaymentLedger(
            Wire.Str(e, "projectId"),
            Wire.Stamp(e, "asOf"),
            Wire.Int(e, "termsDays"),
            Wire.List(e, "payments", Payment),
            Wire.List(e, "certificates", c => new IpcPaymentState(
                (int)Wire.Dec(c, "no"),
                Wire.Str(c, "status"),
                Wire.StampOrNull(c, "certifiedOn"),
                Wire.StampOrNull(c, "dueOn"),
                Wire.Dec(c, "net"),
                Wire.Dec(c, "collected"),
                Wire.Dec(c, "outstanding"),
                Wire.Int(c, "overdueDays"))),
            new PaymentTotals(
                Wire.Dec(totals, "net"),
                Wire.Dec(totals, "collected"),
                Wire.Dec(totals, "outstanding"),
                Wire.Dec(totals, "overdue"),
                Wire.Dec(totals, "retentionHeld")),
            Wire.StampOrNull(e, "nextDue"));
    }

    public static PricePoint PricePoint(System.Text.Json.JsonElement e)
    {
        return new PricePoint(
            Wire.Stamp(e, "at"),
            Wire.Str(e, "change"),
            Wire.Dec(e, "price"),
            Wire.DecOrNull(e, "previous"),
            Wire.Str(e, "by"));
    }

    // ── sheets ───────────────────────────────────────────────

    public static SheetSummary SheetSummary(System.Text.Json.JsonElement e)
    {
        // unitLabel is preferred, and the plain unit is used only when unitLabel is null.
        return new SheetSummary(
            Wire.Str(e, "id"),
            Wire.Str(e, "ref"),
            Wire.Str(e, "projectId"),
            Wire.Str(e, "itemCode"),
            Wire.Str(e, "itemDesc"),
            Wire.StrOrNull(e, "unitLabel") ?? Wire.Str(e, "unit"),
            Wire.Str(e, "node"),
            Wire.FormulaOf(e),
            Wire.Str(e, "status"),
            Wire.Str(e, "measuredBy"),
            Wire.Stamp(e, "measuredOn"),
            Wire.Int(e, "lineCount"),
            Wire.Dec(e, "total"),
            Wire.Dec(e, "amount"),
            Wire.Flag(e, "over"),
            Wire.Flag(e, "returned")) with
            {
                Allowed = WireV6.AllowedOf(e),
                ArchivedAt = Wire.StampOrNull(e, "archivedAt"),
                NodeId = Wire.StrOrNull(e, "nodeId"),
            };
    }

    public static SheetPage SheetPage(System.Text.Json.JsonElement e)
    {
        // Each item goes through SheetSummary, and nextCursor is passed through unchanged.
        return new SheetPage(
            Wire.List(e, "items", SheetSummary),
            Wire.StrOrNull(e, "nextCursor"));
    }
}
