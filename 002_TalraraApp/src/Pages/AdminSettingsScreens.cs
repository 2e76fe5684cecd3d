/*
 * Two pages each load their data through Client in LoadAsync and pass the outcome to Render, along
 * with selectors for its lock and breach fields and a builder that returns the page content. The
 * admin page turns the organisation record into a people table, a person-to-project matrix, an
 * approval chain and a seat-usage bar, and puts the table and matrix inside a gated region. The
 * settings page builds segmented controls whose handlers change density, numerals, theme or design
 * mode as soon as the selection changes. A tab control swaps its panel among a personal stack, a
 * gated organisation region and a fixed export note. Components are rendered before they are
 * placed in the scrolling layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrara.App.Data;
using Talrara.App.V5;
using Talrara.Design;
using Microsoft.UI.Xaml;

namespace Talrara.App.Pages;

/// <summary>
/// The administration console — one page, four concerns: the people and who
/// is seated, the projects they sit in, the approval chain, and the seats
/// themselves.
/// </summary>
public sealed class AdminScreen : TalraraPage
{
    public AdminScreen() : base("admin") { }

    protected override async Task LoadAsync()
    {
        // The organisation and the project list are awaited one after the other; only the
        // organisation outcome goes to Render, and the project outcome is checked inside the
        // builder.
        var org = await Client.OrgAsync();
        var projects = await Client.ProjectsAsync();

        Render(
            org,
            o => o.Lock,
            o => o.Breach,
            o =>
            {
                // The seat chip reads "approved" only when the cell holds boolean true, so a false
                // or null value gives "draft". Rows without a seat also get the "warn" state, and
                // every row is keyed by the person's id.
                var people = new DataTable
                {
                    Columns = new[]
                    {
                        new TableColumn("name", "الاسم"),
                        new TableColumn("role", "الدور"),
                        new TableColumn("seat", "مقعد", ColumnKind.Status, Width: 120.0, Render: v => new StatusChip
                        {
                            Status = Equals(v["seat"], true) ? "approved" : "draft",
                        }),
                        new TableColumn("projects", "المشاريع", ColumnKind.Number, Numeric: true),
                    },
                    Rows = o.People.Select(p => new TableRow(
                        new Dictionary<string, object?>
                        {
                            ["name"] = p.Name,
                            ["role"] = p.Role,
                            ["seat"] = p.HasSeat,
                            ["projects"] = p.Projects.Count,
                        },
                        State: p.HasSeat ? null : "warn",
                        Id: p.Id)).ToList(),
                };
                people.Render();

                // A person is flagged as owner only when the role is exactly "owner". If the
                // project fetch did not return Ok, the matrix gets an empty project list rather
                // than failing the page. ToDictionary throws if two people share an id under
                // ordinal comparison.
                var matrix = new AssignmentMatrix
                {
                    People = o.People.Select(p => (p.Id, p.Name, p.Role == "owner")).ToList(),
                    Projects = projects is ReadOutcome<IReadOnlyList<ProjectSummary>>.Ok ok
                        ? ok.Value.Select(p => (p.Id, p.Name)).ToList() : Array.Empty<(string, string)>(),
                    Assignments = o.People.ToDictionary(p => p.Id, p => p.Projects, StringComparer.Ordinal),
                };
                matrix.Render();

                // Steps keep the order in which the organisation lists them, each carrying its id
                // and delegate.
                var chain = new ApprovalChain
                {
                    Steps = o.ApprovalChain.Select(c => new ChainStep(c.Id, c.Delegate)).ToList(),
                };
                chain.Render();

                // Shows used seats against the subscription total as whole numbers, for example 7
                // of 10.
                var seats = new ProgressBar
                {
                    Label = "المقاعد المستخدمة",
                    Value = o.SeatsUsed,
                    Max = o.SeatsTotal,
                    Decimals = 0,
                };
                seats.Render();

                // Only the people table and the matrix sit behind the "seatadmin" gate; the tiles,
                // the seat bar and the approval chain stay outside it.
                var seatArea = new GateRegion
                {
                    Region = "seatadmin",
                    Title = "إدارة المقاعد والأدوار",
                    Gate = Gate,
                    Body = Kit.Stack(12, people, matrix),
                };
                seatArea.Render();

                return Scroll(Kit.Stack(20,
                    Tiles(
                        new StatTile
                        {
                            Label = "المؤسسة",
                            Figure = Kit.Prose(o.Name, Tokens.Type.Heading, "TalraraInkPrimaryBrush", strong: true),
                        },
                        new StatTile
                        {
                            Label = "مقاعد مستخدمة",
                            Figure = new Num { Value = o.SeatsUsed, Size = NumSize.Sm, Strong = true },
                        },
                        new StatTile
                        {
                            Label = "في الاشتراك",
                            Figure = new Num { Value = o.SeatsTotal, Size = NumSize.Sm },
                        }),
                    seats,
                    seatArea,
                    Kit.Text("سلسلة الاعتماد", Tokens.Type.Subheading, "TalraraInkPrimaryBrush", strong: true),
                    chain));
            });
    }
}

/// <summary>
/// Personal preferences, the organisation's enforced settings and the export
/// templates, each behind its own tab.
/// </summary>
public sealed class SettingsScreen : TalraraPage
{
    public SettingsScreen() : base("settings") { }

    protected override async Task LoadAsync()
    {
        // One settings fetch feeds the whole page, including the company header and the enforced
        // list.
        var s = await Client.SettingsAsync();

        Render(
            s,
            x => x.Lock,
            x => x.Breach,
            x =>
            {
                var density = new SegmentedControl();
                // The starting selection comes from the saved density, but a change is applied to
                // the window only and is not written back here.
                density.SetOptions(new[] { ("field", "موقع", "ruler"), ("office", "مكتب", "sheet") }, x.Density);
                // The window's root carries the density, so every screen built after this reads it.
                density.SelectionChanged += (_, v) =>
                {
                    // If the page has no XamlRoot yet, the change is ignored. "field" maps to
                    // Density.Field and any other id maps to Office.
                    if (XamlRoot?.Content is FrameworkElement root)
                        TalraraTheme.SetDensity(root, v == "field" ? Density.Field : Density.Office);
                };
                var numerals = new SegmentedControl();
                // The tuple array is typed explicitly because a bare null icon has no type for
                // inference to use.
                numerals.SetOptions(new (string, string, string?)[] { ("western", "١٢٣ غربية", null), ("eastern", "١٢٣ شرقية", null) }, x.Numerals);
                // Figures drawn after the choice take its digits.
                numerals.SelectionChanged += (_, v) =>
                    NumFormat.Numerals = v == "eastern" ? Talrara.Calc.Numerals.Eastern : Talrara.Calc.Numerals.Western;
                var theme = new SegmentedControl();
                // The starting selection follows the theme that is active now, not the saved
                // settings. Any theme other than Field shows as "light", and choosing "light"
                // applies Paper.
                theme.SetOptions(new (string, string, string?)[] { ("light", "ورقة", null), ("field", "موقع", null) },
                    TalraraTheme.ActiveTheme == TalraraThemeId.Field ? "field" : "light");
                theme.SelectionChanged += (_, v) => TalraraTheme.Apply(
                    Application.Current, v == "field" ? TalraraThemeId.Field : TalraraThemeId.Paper);

                var enforced = Kit.Stack(8);
                // Each enforced setting becomes a surface row: a lock icon, its label over its
                // value, a spacer, then its reason.
                foreach (var e in x.Enforced)
                {
                    enforced.Children.Add(Kit.Surface(Kit.Row(
                        12,
                        TalraraIcon.Of("lock"),
                        Kit.Stack(4,
                            Kit.Text(e.Label, Tokens.Type.Label, "TalraraInkSecondaryBrush"),
                            Kit.Prose(e.Value, Tokens.Type.BodySm, "TalraraInkPrimaryBrush")),
                        Kit.Spacer(),
                        Kit.Prose(e.Reason, Tokens.Type.LabelSm, "TalraraInkMutedBrush"))));
                }

                // This region is built once and reused as the "org" tab's panel, so its gate state
                // carries across tab switches.
                var region = new GateRegion
                {
                    Region = "orgsettings",
                    Title = "إعدادات المؤسسة",
                    Gate = Gate,
                    Body = Kit.Stack(8,
                        Kit.Text("إعدادات المؤسسة", Tokens.Type.Subheading,
                            "TalraraInkPrimaryBrush", strong: true),
                        enforced),
                };
                region.Render();

                var tabs = new Tabs();
                // "personal" is selected at the start, which matches the panel assigned below.
                tabs.SetTabs(
                    new (string, string, int?)[]
                    {
                        ("personal", "إعداداتي", null),
                        ("org", "المؤسسة", null),
                        ("export", "التصدير", null),
                    },
                    "personal");

                var design = new SegmentedControl();
                // The control always starts on "classic", whatever mode is active. A selection
                // that cannot be parsed falls back to V6, and nothing happens if no Request
                // handler is set.
                design.SetOptions(DesignPreference.Segments().Select(e => (e.Key, e.Text, (string?)null)), "classic");

                design.SelectionChanged += (_, v) =>
                    DesignSwitch.Request?.Invoke(DesignPreference.ParseMode(v) ?? DesignMode.V6);

                // This first panel groups each control with its label; the panel itself is kept and
                // shown again by the tab handler below.
                var personal = Kit.Stack(16,
                    Kit.Stack(4,
                        Kit.Text(C.T("shell:design.title"), Tokens.Type.Label, "TalraraInkSecondaryBrush"),
                        design,
                        Kit.Text(C.T("shell:design.hint"), Tokens.Type.LabelSm, "TalraraInkMutedBrush")),

                    Kit.Stack(4,
                        Kit.Text("الكثافة", Tokens.Type.Label, "TalraraInkSecondaryBrush"),
                        density),

                    Kit.Stack(4,
                        Kit.Text("الأرقام", Tokens.Type.Label, "TalraraInkSecondaryBrush"),
                        numerals),

                    Kit.Stack(4,
                        Kit.Text("السمة", Tokens.Type.Label, "TalraraInkSecondaryBrush"),
                        theme));
                tabs.Panel = personal;

                // Switching back to "personal" (or any unknown id) shows the first panel again,
                // with its labels and hints.
                tabs.SelectionChanged += (_, id) =>
                {
                    // The export note is created fresh on each switch, while the org and personal
                    // panels are the same instances each time.
                    tabs.Panel = id switch
                    {
                        "org" => region,
                        "export" => Kit.Prose(
                            "قوالب التصدير تُحفظ مع ترويسة المؤسسة وترتيب الأعمدة وصيغة التوقيع.",
                            Tokens.Type.Body, "TalraraInkSecondaryBrush"),
                        _ => personal,
                    };
                };

                // The company name and its line stay above the tabs, so they remain visible on
                // every tab.
                return Scroll(Kit.Stack(20,
                    Kit.Prose(x.Company, Tokens.Type.Heading, "TalraraInkPrimaryBrush", strong: true),
                    Kit.Prose(x.CompanyLine, Tokens.Type.BodySm, "TalraraInkMutedBrush"),
                    tabs));
            });
    }
}
