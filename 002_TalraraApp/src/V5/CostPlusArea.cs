/*
 * Builds the WinUI views for one project's cost-plus area. The static Overview turns a
 * CostPlusDashboard into a ledger of figures (spent, fee, float, pending, and cost per m² when
 * known). Each of the first four figures navigates through Drill to a tab of the area. An instance
 * keeps the host context, the project id, the cost-plus data client and the host's panel and add
 * callbacks. Its helpers draw read outcomes, label templates, meta rows and section heads, and
 * report writes. Done shows a toast after a write and redraws the area on success.
 */
using Talrara.App.Data;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.Design.V5;

namespace Talrara.App.V5;

public sealed partial class CostPlusArea
{
    // -- Cost overview ---------------------------------------------------
    public static FrameworkElement Overview(V5Context ctx, CostPlusDashboard d, string? projectId)
    {
        // Both guards run before anything is read from the dashboard, so a null argument fails
        // here rather than partway through building the layout.
        ArgumentNullException.ThrowIfNull(ctx);
        ArgumentNullException.ThrowIfNull(d);

        // A viewer who may not see money gets only a quiet owner note, and none of the figures or
        // drill actions are built.
        if (!d.SeeMoney)
            return V5Parts.Quiet(T("owner.lead"));

        // The budget row appears only when Budget has a value, and its percentage only when
        // BudgetUsedRatio does. A ratio of 1.05 shows as 105.0 in the danger brush because it is
        // over 1. The float figure is shown as an absolute value, so -5000 reads as 5000, and the
        // label switches to "due to engineer" instead. The cost-per-m² entry is spread in only
        // when CostPerM2 has a value. The warning note is added only for non-empty LowFloatText.
        return Ui.Stack(12,
            Ui.Text(C.T("shell:r12.cost.overview"), V5Style.Caption, "TalraraV5Ink2Brush", true, true),
            V5Parts.Ledger(
            [
                new LedgerItem(StatLabel(ctx, d, "spent"),
                    Ui.Money(d.SpentToDate, V5Style.Figure, null, true, 0, "د.ع", false),
                    d.Budget is { } budget
                        ? Ui.Row(4,
                            Ui.Text(C.T("shell:r12.cost.ofBudget"), V5Style.Small, "TalraraV5Ink2Brush", false, true),
                            Ui.Money(budget, V5Style.Small, "TalraraV5Ink2Brush", false, 0, "د.ع", false),
                            d.BudgetUsedRatio is { } used
                                ? Ui.Pct(used * 100, 1, V5Style.Small,
                                    used > 1 ? "TalraraV5DangerBrush" : "TalraraV5Ink2Brush", false, false)
                                : null)
                        : null,
                    () => DrillSpent(ctx, d, projectId), false),
                new LedgerItem(StatLabel(ctx, d, "fee"),
                    Ui.Money(d.FeeToDate, V5Style.Figure, null, false, 0, "د.ع", false),
                    null,
                    () => DrillFee(ctx, d, projectId), false),
                new LedgerItem(d.DueToEngineer ? T("home.dueToEngineer") : StatLabel(ctx, d, "float"),
                    Ui.Money(d.Float is { } f ? Math.Abs(f) : (decimal?)null, V5Style.Figure,
                        d.LowFloat || d.DueToEngineer ? "TalraraV5WarnBrush" : null, false, 0, "د.ع", false),
                    null,
                    () => DrillFloat(ctx, d, projectId), false),
                new LedgerItem(StatLabel(ctx, d, "pending"),
                    Ui.Figure(d.PendingApprovals, 0, V5Style.Figure,
                        d.PendingApprovals > 0 ? "TalraraV5WarnBrush" : null, true, false, true),
                    null,
                    () => DrillPending(ctx, d, projectId), false),
                .. (d.CostPerM2 is { } cpm
                    ? new[]
                    {
                        new LedgerItem(C.T("shell:r12.cost.perM2"),
                            Ui.Money(cpm, V5Style.Figure, null, false, 0, "د.ع", false),
                            d.ForecastAtCompletion is { } fc
                                ? Ui.Row(4,
                                    Ui.Text(C.T("shell:r12.cost.forecast"), V5Style.Small, "TalraraV5Ink2Brush", false, true),
                                    Ui.Money(fc, V5Style.Small, "TalraraV5Ink2Brush", false, 0, "د.ع", false))
                                : null,
                            null, false),
                    }
                    : Array.Empty<LedgerItem>()),
            ], null),
            d.LowFloatText is { Length: > 0 } floatWarn ? Ui.Why(V5Tone.Warn, floatWarn) : null);
    }

    // -- Cost lines ------------------------------------------------------
    internal static string? ReceiptWords(CostLine l) =>
        l.Receipts.Count == 0
            ? null
            : l.Receipts.All(r => r.Paper || r.Kind == "note")
                ? C.T("shell:r12.cost.paper")
                : T("owner.receipt");

    /// <summary>
    /// Returns null, so the caller draws no row, when CostAge.WaitingDays gives no value; otherwise
    /// it shows the waiting label and a plural-aware day count.
    /// </summary>
    internal static FrameworkElement? Waiting(CostLine l) =>
        CostAge.WaitingDays(l) is { } days
            ? Ui.Row(4,
                Ui.Text(C.T("shell:r12.cost.waiting"), V5Style.Small, "TalraraV5Ink2Brush", false, true),
                PluralText.Of("days", days, V5Style.Small, null, null))
            : null;

    /// <summary>
    /// Denied gets a neutral lock banner naming who can see the region and what stays visible.
    /// Error gets a danger banner with a retry button only when Retryable, and retry redraws the
    /// whole area through the context. Every other outcome falls to the empty view, titled "none"
    /// unless the caller passes its own title.
    /// </summary>
    private FrameworkElement State<TValue>(ReadOutcome<TValue> o, string? emptyTitle = null, string? emptyText = null) =>
        o switch
        {
            ReadOutcome<TValue>.Denied denied => V5Parts.Banner(V5Tone.Neutral,
                denied.Value.Region + " " + denied.Value.WhoShort,
                C.T("shell:kit.denied.visibleTo") + ": " + denied.Value.Who + " · "
                    + C.T("shell:kit.denied.stillVisible") + ": " + denied.Value.Keep,
                null, null, "lock", null),
            ReadOutcome<TValue>.Error error => V5Parts.Banner(V5Tone.Danger,
                error.Value.Title,
                error.Value.Text,
                null,
                error.Value.Retryable
                    ? [Ui.Button(C.T("shell:kit.error.retry"), V5ButtonKind.Secondary, "refresh",
                        () => _ctx.Refresh(), false)]
                    : null,
                null, null),
            _ => V5Parts.Empty(emptyTitle ?? C.T("home:common.none"), emptyText, null, null, "info"),
        };

    /// <summary>
    /// Places a figure inside a translated sentence at its {slot} marker.
    /// </summary>
    private static FrameworkElement Slot(string template, string slot, FrameworkElement figure)
    {
        var row = Ui.Row(4);
        var marker = "{" + slot + "}";
        // Without the marker, the trimmed template is shown alone and the figure is dropped.
        if (!template.Contains(marker, StringComparison.Ordinal))
        {
            row.Children.Add(Ui.Text(template.Trim(), V5Style.Caption, "TalraraV5Ink2Brush", false, false));
            return row;
        }

        // Only the first marker splits the template. With "Paid {amount} so far" and slot
        // "amount", the row becomes "Paid", the figure, then "so far"; any later "{amount}" stays
        // as literal text in the second piece.
        var pieces = template.Split(marker, 2, StringSplitOptions.None);
        // Text that is empty after trimming is skipped, so a template starting or ending with the
        // marker adds no blank text.
        if (pieces[0].Trim().Length > 0)
            row.Children.Add(Ui.Text(pieces[0].Trim(), V5Style.Caption, "TalraraV5Ink2Brush", false, false));
        row.Children.Add(figure);
        if (pieces.Length > 1 && pieces[1].Trim().Length > 0)
            row.Children.Add(Ui.Text(pieces[1].Trim(), V5Style.Caption, "TalraraV5Ink2Brush", false, false));
        return row;
    }

    /// <summary>
    /// Joins mixed parts into one row with a dot between them. Non-empty strings become prose,
    /// DateTimeOffset values become days, and elements are used as they are.
    /// </summary>
    private static FrameworkElement Meta(params object?[] parts)
    {
        var row = Ui.Row(6);
        foreach (var part in parts)
        {
            // Nulls, empty strings and values of any other type map to null and are skipped.
            FrameworkElement? piece = part switch
            {
                string { Length: > 0 } s => Ui.Prose(s, V5Style.Small, "TalraraV5Ink2Brush", false),
                DateTimeOffset day => Ui.Day(day, V5Style.Small, null),
                FrameworkElement element => element,
                _ => null,
            };
            if (piece is null)
                continue;
            // The separator is added only before the second and later pieces. So ("Receipt", null,
            // "", day) gives "Receipt · day" with no leading or doubled dot.
            if (row.Children.Count > 0)
                row.Children.Add(Ui.Text("·", V5Style.Small, "TalraraV5Ink3Brush", false, true));
            row.Children.Add(piece);
        }
        return row;
    }

    private static FrameworkElement Pair(string label, FrameworkElement figure) =>
        Ui.Row(8, Ui.Text(label, V5Style.Caption, "TalraraV5Ink2Brush", false, true), figure);

    /// <summary>
    /// A warning-toned chip with a check icon, built from the r4 cost words.
    /// </summary>
    public static FrameworkElement SelfApprovedChip() =>
        Ui.Chip(C.T("shell:r4.cost.selfApproved"), V5Tone.Warn, "check", true);

    // -- The area's core: what it is built over and the words it reads ------

    private readonly V5Context _ctx;
    /// <summary>
    /// The project every instance call works on; the constructor guarantees it is never null.
    /// </summary>
    private readonly string _p;
    /// <summary>
    /// Taken from the context's client at construction, so every cost-plus call goes through the
    /// same client.
    /// </summary>
    private readonly ICostPlusDataClient _cp;
    /// <summary>
    /// Host callback that opens an edit panel on the page.
    /// </summary>
    private readonly Action<EditPanel> _openPanel;
    /// <summary>
    /// Host callback that offers an add verb under a key, with the action to run.
    /// </summary>
    private readonly Action<string, Action> _offerAdd;

    /// <summary>The area's add verb takes the host screen's add slot (the certificates' screen hosts it).</summary>
    private static readonly string AddKey = AddKinds.KeyOf(AddKind.Ipc);

    /// <summary>The cost-plus area of one project, on a host page that opens its edit panels and
    /// offers its add verb; the data client must serve the cost-plus calls.</summary>
    public CostPlusArea(V5Context ctx, string projectId, Action<EditPanel> openPanel, Action<string, Action> offerAdd)
    {
        // Each callback and the project id is checked up front, so later handlers can call them
        // without null checks.
        _ctx = ctx ?? throw new ArgumentNullException(nameof(ctx));
        _p = projectId ?? throw new ArgumentNullException(nameof(projectId));
        _openPanel = openPanel ?? throw new ArgumentNullException(nameof(openPanel));
        _offerAdd = offerAdd ?? throw new ArgumentNullException(nameof(offerAdd));
        // A direct cast, not "as". A context whose client does not implement ICostPlusDataClient
        // makes construction throw InvalidCastException, while the R12 calls below only come back
        // null.
        _cp = (ICostPlusDataClient)ctx.Client;
    }

    /// <summary>The R12 calls (orders, crews, the cost-plus final account), where the client serves them.</summary>
    private IR12DataClient? R12 => _ctx.Client as IR12DataClient;

    /// <summary>The project's cost dashboard as last read; it says which party is looking.</summary>
    private CostPlusDashboard? _dash;

    /// <summary>The client (owner) party reads the area; it raises and pays nothing here.</summary>
    private bool IsClient => _dash?.IsClient == true;

    /// <summary>The projects whose next ledger import counts paper receipts as receipts.</summary>
    private static readonly HashSet<string> PaperReceipts = new(StringComparer.Ordinal);

    /// <summary>A number as the area writes it in a sentence: Latin digits, no grouping.</summary>
    private static string No(int n) => n.ToString(System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>One labelled entry of a form: the label over its control.</summary>
    private static FrameworkElement Kv(string label, FrameworkElement value)
        => Ui.Stack(4, Ui.Text(label, V5Style.Caption, "TalraraV5Ink2Brush", false, true), value);

    /// <summary>A section's head: its title and, at the end, its actions.</summary>
    private static FrameworkElement Head(string title, IReadOnlyList<FrameworkElement>? actions = null)
    {
        // Two columns: the star column gives the title all spare width, and the auto column keeps
        // the actions at the far end.
        var row = new Grid { ColumnSpacing = 12 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.Children.Add(Ui.Text(title, V5Style.Title, null, true, true));
        // With null or empty actions, no second child is added, so the head is the title alone.
        if (actions is { Count: > 0 })
        {
            var acts = Ui.Row(8, [.. actions]);
            Grid.SetColumn(acts, 1);
            row.Children.Add(acts);
        }
        return row;
    }

    /// <summary>Say how a write went: its own words when it landed (or waits in the queue), the
    /// refusal otherwise; a landed write redraws the area.</summary>
    private bool Done<TValue>(WriteOutcome<TValue> outcome, string done)
    {
        // A queued write counts as a success, so the user sees the success words even though the
        // write has not landed yet.
        bool ok = outcome is WriteOutcome<TValue>.Ok or WriteOutcome<TValue>.Queued;
        _ctx.Toast(ok ? done : V5Context.WriteFailure(outcome), ok ? V5Tone.Ok : V5Tone.Danger);
        // Only a successful or queued write redraws the area; a refusal leaves the current view as
        // it was.
        if (ok) _ctx.Refresh();
        return ok;
    }

    /// <summary>The cost-plus words.</summary>
    private static string T(string key) => C.T("costplus:" + key);

    /// <summary>The ledger-import words.</summary>
    private static string I(string key) => C.T("shell:r8import." + key);

    /// <summary>The cost-line words.</summary>
    private static string R(string key) => C.T("shell:r4.cost." + key);

    /// <summary>A tile's label as the viewer's party reads it: the engineer's fee is the client's
    /// cost and the contractor's earning.</summary>
    private static string StatLabel(V5Context ctx, CostPlusDashboard d, string key)
    {
        // Guards repeat here because StatLabel is reachable from the static Overview path, not
        // only from an instance.
        ArgumentNullException.ThrowIfNull(ctx);
        ArgumentNullException.ThrowIfNull(d);
        // The key ends with the viewer's party, so "fee" for a party of "client" reads
        // "costplus:kpi.fee.client". A null or empty party falls back to "contractor".
        return T("kpi." + key + "." + (string.IsNullOrEmpty(d.ViewerParty) ? "contractor" : d.ViewerParty));
    }

    // The overview's tiles open the list behind each figure, in the project's cost-plus area.
    private static void DrillSpent(V5Context ctx, CostPlusDashboard d, string? projectId) => Drill(ctx, d, projectId, "expenses", null);

    /// <summary>
    /// The fee figure opens the statements tab.
    /// </summary>
    private static void DrillFee(V5Context ctx, CostPlusDashboard d, string? projectId) => Drill(ctx, d, projectId, "statements", null);

    /// <summary>
    /// The float figure opens the funding tab.
    /// </summary>
    private static void DrillFloat(V5Context ctx, CostPlusDashboard d, string? projectId) => Drill(ctx, d, projectId, "funding", null);

    /// <summary>
    /// Pending approvals opens the expenses tab filtered to "submitted", while the spent figure
    /// opens the same tab unfiltered.
    /// </summary>
    private static void DrillPending(V5Context ctx, CostPlusDashboard d, string? projectId) => Drill(ctx, d, projectId, "expenses", "submitted");

    /// <summary>
    /// A null projectId falls back to the dashboard's own ProjectId, so the static Overview can
    /// drill even when the caller passes no id.
    /// </summary>
    private static void Drill(V5Context ctx, CostPlusDashboard d, string? projectId, string tab, string? filter)
        => ctx.Navigate(new V5Route(Dest.Ipc, projectId ?? d.ProjectId, Tab: tab, Filter: filter));
}
