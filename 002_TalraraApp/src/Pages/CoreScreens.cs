/*
 * Four screens each load data through Client in LoadAsync and pass the read outcome to the
 * inherited Render, together with a builder that turns the loaded value into a scrolled layout.
 * Each builder creates its widgets, calls Render on each one and then places it in a Kit stack.
 * Secondary reads are checked by matching ReadOutcome.Ok, and an empty list or zeroed totals are
 * used when that read is not Ok. Every await uses ConfigureAwait(true), so each continuation,
 * including the UI building, resumes on the captured context.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.App.V5;
using Talrara.Calc;
using Talrara.Design;
using Type = Talrara.Design.Tokens.Type;
using BoqTotals = Talrara.App.Data.BoqTotals;
using WbsNode = Talrara.App.Data.WbsNode;

namespace Talrara.App.Pages;

/// <summary>
/// Lists the user's projects in a table, one row per item returned by Client.ProjectsAsync, with
/// each row keyed by the project Id.
/// </summary>
public sealed class ShellScreen : TalraraPage
{
    public ShellScreen() : base("shell") { }

    protected override async Task LoadAsync()
    {
        var list = await Client.ProjectsAsync().ConfigureAwait(true);
        // Unlike the other screens, this call passes no breach selector; the builder receives the
        // unwrapped project list as items.
        Render(list, items =>
        {
            // The value column is a custom cell that converts the row's boxed value with
            // DataTable.Dec and shows it through Cash; rows with Attention above zero get the
            // "warn" tone, so Attention 3 gives "warn" and 0 gives null.
            var table = new DataTable
            {
                Columns = new[]
                {
                    new TableColumn("name",   "المشروع"),
                    new TableColumn("no",  "رقم العقد"),
                    new TableColumn("kind",   "النوع"),
                    new TableColumn("value",  "القيمة التعاقدية", ColumnKind.Custom, null, null, true, false, null,
                        v => Cash(DataTable.Dec(v["value"]), "د.ع", true)),
                    new TableColumn("role",   "دورك"),
                    new TableColumn("attention", "يحتاج انتباهك", ColumnKind.Count, null, null, true),
                },
                Rows = items.Select(p => new TableRow(new Dictionary<string, object?>
                {
                    ["name"]    = p.Name,
                    ["no"] = p.ContractNo,
                    ["kind"]    = p.Kind,
                    ["value"]   = V5.ContractValues.Shown(p),
                    ["role"]    = p.Role,
                    ["attention"] = p.Attention,
                }, p.Attention > 0 ? "warn" : null, p.Id)).ToList(),
            };
            // As with every widget in this file, the table is rendered before it is added to the
            // stack.
            table.Render();

            return Scroll(Kit.Stack(20,
                Kit.Text("المشاريع المفتوحة", Type.Subheading, "TalraraInkPrimaryBrush", true),
                table));
        });
    }
}

/// <summary>
/// Shows a project's headline figures, its planned and actual progress curves, the split of
/// certified value and the alerts that need attention.
/// </summary>
public sealed class DashboardScreen : TalraraPage
{
    public DashboardScreen() : base("dashboard") { }

    protected override async Task LoadAsync()
    {
        // The dashboard and the alerts are awaited one after the other, and only the dashboard
        // outcome drives Render; alerts are checked inside the builder.
        var d = await Client.DashboardAsync(ProjectId).ConfigureAwait(true);
        var alerts = await Client.AttentionAsync(ProjectId).ConfigureAwait(true);
        // The second argument returns null for every value, and the third takes x.Breach from the
        // loaded dashboard.
        Render(d, _ => null, x => x.Breach, x =>
        {
            var scurve = new SCurveChart
            {
                Planned = x.PlannedCurve,
                Actual = x.ActualCurve,
                Labels = x.CurveLabels,
            };
            scurve.Render();
            // A failed alerts read gives an empty list rather than failing the screen; each
            // alert's tone goes through ScreenFrame.ToneOf and its meta row comes from
            // StaleMeta.Row.
            var attention = new AttentionList
            {
                Items = alerts is ReadOutcome<IReadOnlyList<Alert>>.Ok ok
                    ? ok.Value.Select(a => new AttentionList.Item(
                        ScreenFrame.ToneOf(a.Tone), a.Icon, a.Text, StaleMeta.Row(a), a.Go)).ToList()
                    : Array.Empty<AttentionList.Item>(),
            };
            attention.Render();
            // The collected, outstanding and retention segments are drawn against CertifiedValue
            // as the total.
            var mix = new SegmentBar
            {
                Total = x.CertifiedValue,
                Segments = new[]
                {
                    ("المُحصَّل",    x.Collected,   Tone.Success),
                    ("المستحق",       x.Outstanding, Tone.Teal),
                    ("المحتجزات",     x.Retention,   Tone.Amber),
                },
            };
            mix.Render();

            // The progress delta is ProgressPct minus PlannedPct: 42.5 against 45.0 gives -2.5 in
            // Danger, and equal values count as Success. The margin tone follows the sign of
            // MarginValue, not MarginPct.
            return Scroll(Kit.Stack(20,
                Tiles(
                    new StatTile { Label = "القيمة المصدَّقة", Figure = Cash(x.CertifiedValue, "د.ع", true, NumSize.Hero) },
                    new StatTile { Label = "نسبة الإنجاز", Figure = new Num { Value = x.ProgressPct, Decimals = 1, Size = NumSize.Hero, Strong = true },
                        Delta = x.ProgressPct - x.PlannedPct, DeltaDecimals = 1,
                        DeltaTone = x.ProgressPct >= x.PlannedPct ? Tone.Success : Tone.Danger,
                        Foot = "مقابل المخطط" },
                    new StatTile { Label = "الهامش", Figure = Cash(x.MarginValue, "د.ع", true, NumSize.Hero),
                        Delta = x.MarginPct, DeltaDecimals = 2,
                        DeltaTone = x.MarginValue >= 0 ? Tone.Success : Tone.Danger,
                        Foot = "هامش العطاء " + NumberFormat.FormatNumber(x.BidMarginPct, 2) + "٪" },
                    new StatTile { Label = "المستحق غير المُحصَّل", Figure = Cash(x.Outstanding, "د.ع", true, NumSize.Hero) }),
                scurve,
                mix,
                Kit.Text("يحتاج انتباهك", Type.Subheading, "TalraraInkPrimaryBrush", true),
                attention));
        });
    }
}

/// <summary>
/// Places a card list of all projects beside the current project's work-breakdown tree.
/// </summary>
public sealed class ProjectsScreen : TalraraPage
{
    public ProjectsScreen() : base("projects") { }

    protected override async Task LoadAsync()
    {
        // If the project list read is not Ok, the list pane holds only its heading; the WBS
        // outcome is the one passed to Render.
        var projects = await Client.ProjectsAsync().ConfigureAwait(true);
        var wbs = await Client.WbsAsync(ProjectId).ConfigureAwait(true);
        // The root's children form the top level of the tree, and the root itself appears only as
        // the rolled-up total in the header.
        Render(wbs, _ => null, x => x.Breach, root =>
        {
            // شجرة البنود لا بلاطات. الأب يُطوى فيه الأبناء.
            var tree = new TalraraTreeView
            {
                Nodes = root.Children.Select(Node).ToList(),
                // العقدة الأولى مُحدَّدة افتراضياً.
                SelectedId = root.Children.FirstOrDefault()?.Id,
            };
            tree.Render();

            // Each project becomes a raised surface with an icon, name, contract number, role and
            // the amount from V5.ContractValues.Shown.
            var list = Kit.Stack(8, Kit.Text("المشاريع", Type.Subheading, "TalraraInkPrimaryBrush", true));
            if (projects is ReadOutcome<IReadOnlyList<ProjectSummary>>.Ok ok)
                foreach (var pr in ok.Value)
                    list.Children.Add(Kit.Surface(Kit.Row(12,
                        TalraraIcon.Of("building", 20, "TalraraInkSecondaryBrush"),
                        Kit.Stack(4,
                            Kit.Prose(pr.Name, Type.BodySm, "TalraraInkPrimaryBrush", true),
                            Kit.Row(8, new Num { Token = pr.ContractNo, Size = NumSize.Micro },
                                Kit.Text(pr.Role, Type.LabelSm, "TalraraInkMutedBrush"))),
                        Kit.Spacer(),
                        Cash(V5.ContractValues.Shown(pr), "د.ع", true)),
                        "TalraraSurfaceRaisedBrush", "TalraraRuleSoftBrush", 4));

            // The header row places root.Rolled beside the tree title; DualPane receives the list
            // first, then the tree stack, then 1 and 2.
            return Scroll(DualPane(list,
                Kit.Stack(12,
                    Kit.Row(12, Kit.Text("شجرة الأعمال", Type.Subheading, "TalraraInkPrimaryBrush", true),
                        Kit.Spacer(), Kit.Text("المجموع صعوداً", Type.Label, "TalraraInkSecondaryBrush"),
                        Cash(root.Rolled, "د.ع", true)), tree),
                1, 2));
        });
    }

    /// <summary>
    /// Converts a WbsNode recursively, and only leaves carry their own Rolled amount: a node with
    /// two children gets null, while each childless child keeps its Rolled value.
    /// </summary>
    static TreeNode Node(WbsNode n) => new(n.Id, n.Type, n.Name,
        n.Children.Select(Node).ToList(), n.Repeat,
        n.Children.Count == 0 ? n.Rolled : null, true);
}

/// <summary>
/// Shows the bill of quantities as a table below four total tiles and the filter field.
/// </summary>
public sealed class BoqScreen : TalraraPage
{
    /// <summary>
    /// A single TextField instance serves both the Filter override, which hands its Box to the base
    /// page, and the layout built below.
    /// </summary>
    readonly TextField _filter = new() { Label = "تصفية", Placeholder = "كود أو وصف", Glyph = "filter" };

    protected override Microsoft.UI.Xaml.Controls.Control? Filter => _filter.Box;

    public BoqScreen() : base("boq") { }

    protected override async Task LoadAsync()
    {
        var boq = await Client.BoqAsync(ProjectId).ConfigureAwait(true);
        var totals = await Client.BoqTotalsAsync(ProjectId).ConfigureAwait(true);
        // The breach for the whole list is the first non-null line Breach: breaches null, B, C
        // give B, and a list with no breaches gives null.
        Render(boq, _ => null,
            lines => lines.Select(l => l.Breach).FirstOrDefault(b => b != null),
            lines =>
        {
            // Quantity columns show three decimals, and rate and amount go through Cash with an
            // empty unit. Any line with a breach gets the "danger" tone, and rows are keyed by
            // Code.
            var tb = new DataTable
            {
                Columns = new[]
                {
                    new TableColumn("code", "الكود", ColumnKind.Custom, null, null, false, false, 72,
                        v => new Num { Token = v["code"]?.ToString(),
                            Size = NumSize.Sm }),
                    new TableColumn("desc", "الوصف"),
                    new TableColumn("unit", "الوحدة", ColumnKind.Text, null, null, false, false, 64),
                    new TableColumn("contract", "كمية العقد", ColumnKind.Quantity, null, 3, true, false),
                    new TableColumn("variation", "التغيير", ColumnKind.Quantity, null, 3, true, false),
                    new TableColumn("effective", "الكمية النافذة", ColumnKind.Quantity, null, 3, true, true),
                    new TableColumn("executed", "المنفَّذ", ColumnKind.Quantity, null, 3, true, true),
                    new TableColumn("rate", "السعر", ColumnKind.Custom, null, null, true, false, null,
                        v => Cash(DataTable.Dec(v["rate"]), "", false)),
                    new TableColumn("amount", "المبلغ", ColumnKind.Custom, null, null, true, true, null,
                        v => Cash(DataTable.Dec(v["amount"]), "", true)),
                },
                Rows = lines.Select(l => new TableRow(new Dictionary<string, object?>
                {
                    ["code"] = l.Code,
                    ["desc"] = l.Desc,
                    ["unit"] = l.UnitText,
                    ["contract"] = l.Contract,
                    ["variation"] = l.Variation,
                    ["effective"] = l.Effective,
                    ["executed"] = l.Executed,
                    ["rate"] = l.Rate,
                    ["amount"] = l.Amount,
                }, l.Breach is null ? null : "danger", l.Code)).ToList(),
            };

            // If the totals read is not Ok, the tiles show zeros and UnixEpoch is used as the
            // timestamp, so the table still appears when only the totals read fails.
            var t = (totals as ReadOutcome<BoqTotals>.Ok)?.Value
                ?? new BoqTotals(0, 0, 0, 0, DateTimeOffset.UnixEpoch);
            tb.Render();

            return Scroll(Kit.Stack(20,
                Tiles(
                    new StatTile { Label = "قيمة العقد", Figure = Cash(t.ContractValue, "د.ع", true, NumSize.Lg) },
                    new StatTile { Label = "قيمة التغييرات", Figure = Cash(t.VariationValue, "د.ع", true, NumSize.Lg) },
                    new StatTile { Label = "القيمة النافذة", Figure = Cash(t.EffectiveValue, "د.ع", true, NumSize.Lg) },
                    new StatTile { Label = "المنفَّذ", Figure = Cash(t.ExecutedValue, "د.ع", true, NumSize.Lg) }),
                _filter,
                tb));
        });
    }
}
