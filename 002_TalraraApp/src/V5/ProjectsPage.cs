/*
 * Builds the projects page. BuildAsync reads the live or archived list (through the V6 client when
 * there is one, otherwise the basic client), the portfolio and the allowance, then stacks a
 * header, either the bin note or the portfolio ledger, the lead-project card, and a search row
 * over a table host. The nested FillTable rebuilds the table from the list already in memory on
 * every search keystroke, so typing never reads again. Each row goes through WithEntry for its
 * menu, which reads the _bin flag set at the start of the build, and the static cell builders
 * shape the kind, value, margin and status columns.
 */
namespace Talrara.App.V5;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;

using Talrara.App.Data;

using Talrara.Design.V5;





using static Talrara.Design.V5.Ui;





/// <summary>
/// Projects — the firm's project list with its portfolio figures, the project that needs
/// attention most, and a searchable table of every project.
/// </summary>
public sealed partial class ProjectsPage : V5Page
{
    public ProjectsPage(V5Context ctx) : base(ctx) { }

    /// <summary>
    /// The box behind Filter. BuildAsync swaps in a new box on every build and copies the typed
    /// text across, so a rebuild keeps the query.
    /// </summary>
    TextBox _search = new();

    /// <summary>The search field, shown in the page strip's filter slot.</summary>
    public override Control? Filter => _search;

    string Noun => C.T("contract:crud.project.noun");

    /// <summary>
    /// Registers the create action with the page's add offer and returns the header's add button;
    /// both start OpenCreateAsync without awaiting it, so its task is discarded.
    /// </summary>
    Button AddButton()
    {
        OfferAdd(AddKinds.KeyOf(AddKind.Project), () => { OpenCreateAsync(); });
        return Crud.Add(Ctx, Noun, () => { OpenCreateAsync(); });
    }

    /// <summary>
    /// True only when the route filter is "archived" and a V6 client exists. It is set at each
    /// build and read by WithEntry, which gives bin rows only a restore pick.
    /// </summary>
    bool _bin;

    protected override async System.Threading.Tasks.Task<FrameworkElement> BuildAsync()
    {
        // A fresh box per build, so this build's TextChanged handler is not stacked on the box an
        // earlier build wired to its own table.
        _search = new TextBox { Text = _search.Text };
        // Without a V6 client the "archived" filter is ignored and the live list shows.
        _bin = Route.Filter == "archived" && Ctx.V6Client is not null;
        // The bin asks for the archived rows; otherwise the live rows also feed the shell's
        // in-memory project list.
        var outcome = Ctx.V6Client is { } v6
            ? await v6.ProjectsAsync(_bin).ConfigureAwait(true)
            : await Ctx.Client.ProjectsAsync().ConfigureAwait(true);
        IReadOnlyList<ProjectSummary> projects = List(outcome);
        // Only a successful live read replaces the shell's project list; an archived read or a
        // failed read leaves that list as it was.
        if (!_bin && outcome is ReadOutcome<IReadOnlyList<ProjectSummary>>.Ok) Ctx.SetProjects(projects);

        // The firm's portfolio — figures across every project its view may read.
        Portfolio? portfolio = Ok(await Ctx.V5Client.PortfolioAsync().ConfigureAwait(true));

        // The account's project allowance; the bin shows none, because creating is not what it is for.
        ProjectAllowanceInfo? allowance = _bin ? null
            : IdentityStore.Current is { } me ? me.ProjectAllowance : await AllowanceAsync().ConfigureAwait(true);
        // The add button appears only with a V6 client, and in the bin the allowance sentence is
        // given null.
        FrameworkElement head = Header(C.T("contract:projects.title"),
            sub: AllowanceView.Sentence(allowance, V5Style.Caption, "TalraraV5Ink2Brush"), actions: Ctx.V6Client is null ? null : new[] { AddButton() });
        var stack = new List<UIElement> { head };
        // The bin shows its note, with the way back to the live list, in place of the portfolio
        // figures.
        if (_bin) stack.Add(Crud.BinNote(C.T("contract:crud.project.archivedEmptyText"), () => Ctx.Navigate(new(Dest.Projects))));
        else if (portfolio is not null)
        {
            // Four lump-sum figures; the overdue line turns to the warning brush only when the
            // overdue amount is above zero.
            PortfolioTotals t = portfolio.Totals;
            // The cost-plus figure, when there is one, follows the lump-sum figures.
            var figures = new List<LedgerItem>(4)
            {
                new(C.T("contract:portfolio.certified"), Money(t.CertifiedValue, V5Style.Display, null, true), null, null, true),
                new(C.T("contract:portfolio.outstanding"), Money(t.Outstanding, V5Style.Figure, null, true),
                    Row(4, Text(C.T("contract:portfolio.overdue"), V5Style.Tiny, t.Overdue > 0 ? "TalraraV5WarnBrush" : "TalraraV5Ink2Brush"),
                        Money(t.Overdue, V5Style.Tiny, t.Overdue > 0 ? "TalraraV5WarnBrush" : "TalraraV5Ink2Brush"))),
                new(C.T("contract:portfolio.margin"), Pct(t.MarginPct, 1, V5Style.Figure, null, true)),
                new(C.T("contract:portfolio.contract"), Money(t.ContractValue, V5Style.Figure),
                    Text(C.T("contract:portfolio.contractNote"), V5Style.Tiny, "TalraraV5Ink2Brush")),
            };
            // A cost-plus figure, when TodayPage returns one, becomes the fifth item after the
            // four above.
            LedgerItem? cost = TodayPage.CostPlusFigure(t);
            if (cost is not null) figures.Add(cost);
            stack.Add(V5Parts.Ledger(figures, C.T("contract:portfolio.label")));
        }

        // The lead project: pinned only when a project has attention to show — active,
        // attention > 0, greatest attention wins.
        ProjectSummary? lead = projects.Where(p => p.Status == "active" && p.Attention > 0).MaxBy(p => p.Attention);
        // For projects that are active with attention 2 and 5, the one with 5 is pinned; with none
        // active above zero, the "no lead" card shows. The bin gets no lead card at all.
        if (!_bin) stack.Add(lead is null
            ? V5Parts.Lead(C.T("contract:projects.leadKicker"), Text(C.T("contract:projects.leadNone"), V5Style.Label),
                Text(C.T("contract:projects.leadNoneHint"), V5Style.Small, "TalraraV5Ink2Brush"))
            : V5Parts.Lead(C.T("contract:projects.leadKicker"), Prose(lead.Name, V5Style.Subhead, null, true), Row(10,
                        Figure(lead.Attention, 0, V5Style.Figure, "TalraraV5WarnBrush", true),
                        Text(C.T("contract:projects.leadAttention"), V5Style.Small, "TalraraV5Ink2Brush"),
                        Text("·", V5Style.Small, "TalraraV5Ink3Brush"),
                        Token(lead.ContractNo, V5Style.Caption, "TalraraV5Ink2Brush", false),
                        Text(lead.Role, V5Style.Caption, "TalraraV5Ink2Brush")),
                    (IReadOnlyList<FrameworkElement>)new[] {
                        Button(C.T("contract:projects.boq"), V5ButtonKind.Quiet, "boq",
                            () => { Ctx.SwitchProject(lead.Id); Ctx.Navigate(new(Dest.Boq, ProjectId: lead.Id)); }),
                        Button(C.T("contract:projects.open"), V5ButtonKind.Primary, "overview",
                            () => _ = Ctx.OpenProjectAsync(lead.Id, lead.Name)),
                    },
                    V5Tone.Warn));

        // Placeholder, width and alignment are set on each build's fresh box, since none of them
        // are copied from the old one.
        _search.PlaceholderText = C.T("contract:projects.searchPlaceholder");
        _search.MaxWidth = 360;            // a field, not a page-wide strip
        _search.HorizontalAlignment = HorizontalAlignment.Left;
        // The one child slot that FillTable empties and refills.
        Grid tableHost = new();
        // Wired before the first fill, so every change to the text re-filters the list already
        // loaded.
        _search.TextChanged += (_, _) => FillTable();
        FillTable();
        // The bin chip rides beside the search wherever projects can be archived.
        UIElement searchRow = Ctx.V6Client is not null
            ? Row(12, _search, Crud.BinChip(_bin, on => Ctx.Navigate(new(Dest.Projects, Filter: on ? "archived" : null))))
            : _search;
        // The search row and the table share one stack, keeping the table directly under the field
        // that filters it.
        stack.Add(Stack(12, searchRow, tableHost));
        return Stack(32, stack.ToArray());

        // The query and each row's name, contract number and kind, joined by spaces, go through
        // the same normalization and are matched as an ordinal substring; an empty query keeps
        // every row. Because of the joining, a query can match across the end of the name and the
        // start of the contract number.
        void FillTable()
        {
            string q = PaletteSearch.Normalize(_search.Text);
            var rows = projects.Where(p => q.Length == 0 ||
                PaletteSearch.Normalize(p.Name + " " + p.ContractNo + " " + p.Kind).Contains(q, StringComparison.Ordinal)).ToList();

            // Cleared first, so the host always holds exactly one element: a table or an empty
            // state.
            tableHost.Children.Clear();
            // No matching rows gives the bin's archived-empty state in the bin, or the no-match
            // state on the live list.
            tableHost.Children.Add(rows.Count == 0
                ? (_bin
                    ? V5Parts.Empty(C.T("contract:crud.project.archivedEmptyTitle"), C.T("contract:crud.project.archivedEmptyText"),
                        icon: "undo")
                    : V5Parts.Empty(C.T("contract:projects.noMatchTitle"), null, icon: "info"))
                : V5Parts.Table(
                    new[]
                    {
                        new V5Column(C.T("contract:projects.col.name"), 0, grow: 1.3),
                        new V5Column(C.T("contract:projects.col.contractNo"), 128),
                        new V5Column(C.T("contract:projects.col.kind"), 96),
                        new V5Column(C.T("contract:projects.col.value"), 150, end: true),
                        new V5Column(C.T("contract:projects.col.role"), 112),
                        new V5Column(C.T("contract:portfolio.colMargin"), 80, end: true),
                        new V5Column(C.T("contract:projects.col.attention"), 96, end: true),
                        new V5Column(C.T("contract:projects.col.status"), 100),
                    },
                    rows.Select(p =>
                    {
                        // The margin cell matches the portfolio row by project id. With no
                        // matching row it shows a dash. With a certified value above zero it shows
                        // the margin. Otherwise it shows the cost-plus spend if there is one, else
                        // a dash. For example, certified 0 with spent 12,000 shows the cost-plus
                        // cell.
                        PortfolioProject? pp = portfolio?.Projects.FirstOrDefault(x => x.ProjectId == p.Id);
                        // A project whose basis shows a budget gets the budget cell in the value
                        // column, others the contract value. Opening the row opens the project,
                        // current marks the page's current project, and WithEntry adds the menu.
                        return WithEntry(new V5Row(
                            new[]
                            {
                                Prose(p.Name, V5Style.Body, null, true), Token(p.ContractNo, V5Style.Caption, "TalraraV5Ink2Brush", false),
                                BasisCell(p),
                                ProjectBasis.ShowsBudget(p) ? BudgetCell(p) : ValueCell(p),
                                Text(p.Role, V5Style.Caption, "TalraraV5Ink2Brush"), pp is null ? (FrameworkElement)Text("—", V5Style.Cell, "TalraraV5Ink3Brush")
                                    : (pp.CertifiedValue > 0 ? Pct(pp.MarginPct)
                                        : pp.CostPlusSpent is { } cp ? CostPlusCell(cp) : (FrameworkElement)Text("—", V5Style.Cell, "TalraraV5Ink3Brush")),
                                p.Attention <= 0
                                    ? Text(C.T("contract:projects.attentionNone"), V5Style.Caption, "TalraraV5Ink3Brush")
                                    : Row(6, new Border { Width = 6, Height = 6, CornerRadius = new(3), Background = B("TalraraV5WarnBrush") },
                                        Figure(p.Attention, 0, V5Style.Cell, "TalraraV5WarnBrush", bold: true)),
                                ProjectChip(p),
                            },
                            onOpen: () => Ctx.OpenProjectAsync(p.Id, p.Name), current: p.Id == P), p);
                    }).ToList(), null, C.T("contract:projects.tableLabel")));
        }
    }

    // The kind cell: the project's kind, and under it a basis chip when its basis has one.
    internal static Border BasisChip(string key)
    {
        Border chip = Ui.Chip(C.T(key), V5Tone.Neutral);
        // Left alignment keeps the chip at its content width instead of stretching across the
        // cell.
        chip.HorizontalAlignment = HorizontalAlignment.Left;   // sized to its content, so it stays whole
        return chip;
    }

    /// <summary>
    /// The kind alone, or the kind above a basis chip. The Viewbox only shrinks the chip when the
    /// column is narrower than the chip, and never enlarges it.
    /// </summary>
    internal static FrameworkElement BasisCell(ProjectSummary p)
    {
        TextBlock kind = Text(p.Kind, V5Style.Small, "TalraraV5Ink2Brush");
        string? chipKey = ProjectBasis.ChipKey(p);
        if (chipKey is null) return kind;
        var chip = new Viewbox
        {
            Child = BasisChip(chipKey), Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform,
            StretchDirection = StretchDirection.DownOnly, HorizontalAlignment = HorizontalAlignment.Left,
        };
        return Stack(4, kind, chip);
    }

    // The contract value, with the value entered at creation beneath it when the two differ.
    static FrameworkElement ValueCell(ProjectSummary p)
    {
        (decimal figure, decimal? entered) = ProjectWords.ContractValue(p.ContractValue, p.BoqValue);
        // With no entered value, only the contract figure is shown, with no second line.
        if (entered is not { } original) return Money(figure);
        return Stack(0, Money(figure),
            Row(4, Text(C.T("shell:r12.project.entered"), V5Style.Tiny, "TalraraV5Ink3Brush"),
                Money(original, V5Style.Tiny, "TalraraV5Ink3Brush")));
    }

    /// <summary>A cost-plus project's budget, fitted to the column, with the fee beside its
    /// label when one is priced.</summary>
    internal static FrameworkElement BudgetCell(ProjectSummary p)
    {
        // The budget is scaled down to fit a narrow column, never up, and kept right-aligned to
        // match the value column's end alignment.
        var fit = new Viewbox
        {
            Child = Money(p.CostPlusBudget, V5Style.Cell),
            Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform,
            StretchDirection = StretchDirection.DownOnly,
            HorizontalAlignment = HorizontalAlignment.Right,
        };
        var fee = Row(4, Text(C.T("shell:r7w1.basis.budget"), V5Style.Tiny, "TalraraV5Ink2Brush", false, false));
        // The fee label and percentage are appended only when FeePercent yields a value, with the
        // decimal count taken from FeeDecimals for that percentage.
        if (ProjectBasis.FeePercent(p) is { } pct)
        {
            fee.Children.Add(Text("·", V5Style.Tiny, "TalraraV5Ink3Brush", false, false));
            fee.Children.Add(Text(C.T("shell:r7w1.basis.fee"), V5Style.Tiny, "TalraraV5Ink2Brush", false, false));
            fee.Children.Add(Pct(pct, ProjectBasis.FeeDecimals(pct), V5Style.Tiny, "TalraraV5Ink2Brush"));
        }
        fee.HorizontalAlignment = HorizontalAlignment.Right;
        var cell = Stack(0, fit, fee);
        // Screen readers read the whole cell by the budget label rather than piecing it together
        // from its parts.
        AutomationProperties.SetName(cell, C.T("shell:r7w1.basis.budget"));
        return cell;
    }

    /// <summary>The margin cell of a cost-plus project's portfolio row — the amount the firm
    /// has spent, shown when there is no certified value to carry a margin.</summary>
    static FrameworkElement CostPlusCell(decimal spent)
    {
        // The spent amount is scaled down to fit the column, never up.
        var fit = new Viewbox
        {
            Child = Money(spent, V5Style.Tiny),
            Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform,
            StretchDirection = StretchDirection.DownOnly,
        };
        var cell = Stack(0, Text(C.T("shell:r5.portfolio.costPlusShort"), V5Style.Tiny, "TalraraV5Ink2Brush"), fit);
        // The accessible name is the longer spent label, while the cell itself shows the short
        // one.
        AutomationProperties.SetName(cell, C.T("shell:r5.portfolio.costPlusSpent"));
        return cell;
    }

    /// <summary>One word for a project's condition. A closed project wears a stamp, with its
    /// reason as tooltip and accessible name; otherwise the chip reads active or archived.</summary>
    static FrameworkElement ProjectChip(ProjectSummary p)
    {
        // The closed check comes first, so a closed project wears the stamp whatever its status
        // says.
        if (ProjectWords.Closed(p))
        {
            Border closedChip = Ui.Chip(C.T("shell:r12.project.closed"), V5Tone.Tampered, "stamp");
            string? reason = p.ClosedText;
            // The tooltip and accessible name are set only for a non-empty reason; otherwise the
            // chip keeps its own text.
            if (reason is { Length: > 0 })
            {
                ToolTipService.SetToolTip(closedChip, reason);
                AutomationProperties.SetName(closedChip, reason);
            }
            return closedChip;
        }
        // Any status other than exactly "active" is shown as archived, with the lock icon.
        return Ui.Chip(C.T("contract:projects.status." + (p.Status == "active" ? "active" : "archived")),
            p.Status == "active" ? V5Tone.Verified : V5Tone.OperatorAction,
            p.Status == "active" ? "check" : "lock");
    }
}
