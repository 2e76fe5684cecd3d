/*
 * Builds the home screen from the viewer's work list: a greeting header, tiles for the role's
 * leading counts, and every work item as a button that navigates to its target. Then come the
 * blocks for the project in scope and the portfolio. If the work read fails or comes back empty,
 * the page is only the header and a state with the empty copy. The project block makes its reads
 * one after another: certificates, then the next certificate's detail, then the BoQ, then one
 * sheets read per line code. Stack and Brush are internal helpers that the overview page uses too.
 */
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// Today: the greeting, the role's leading counts and the work waiting on this seat
/// (<c>MyWorkAsync</c>), each row opening the exact screen it names.
/// </summary>
public sealed class TodayPage(V5Context ctx) : V5Page(ctx)
{
    protected override async Task<FrameworkElement> BuildAsync()
    {
        var now = Ctx.Now;
        // The account name is appended only when it is non-empty. The greeting key is chosen from
        // the current hour.
        var head = Header(C.T(HomeModel.GreetingKey(now.Hour)) + (Ctx.AccountName is { Length: > 0 } n ? " " + n : string.Empty),
            Meta(now, Ctx.RoleWords));
        // Work is requested for the tenant role mapped from the viewer's role.
        var read = await Ctx.V5Client.MyWorkAsync(V5Nav.TenantRoleOf(Ctx.Role)).ConfigureAwait(true);
        if (Ok(read) is not { } work)
            return Stack(head, StateOf(read, C.T("home:today.emptyTitle"), C.T("home:today.emptyText")));

        var counts = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 24 };
        foreach (var c in HomeModel.LeadingCounts(Ctx.Role, work.Counts))
        {
            var tile = new StackPanel { Spacing = 2 };
            // A count whose kind is flagged as danger is drawn in the danger brush; the rest take
            // the default foreground.
            tile.Children.Add(new TextBlock { Text = c.Count.ToString(CultureInfo.InvariantCulture), FontSize = 28, Foreground = HomeModel.Danger(c.Kind) ? Brush("TalraraV5DangerBrush") : null });
            tile.Children.Add(new TextBlock { Text = C.T("home:inbox.kinds." + c.Kind), Opacity = 0.7 });
            counts.Children.Add(tile);
        }

        var list = new StackPanel { Spacing = 4 };
        // Actionable items come first. Where keeps the source order inside each group, so the list
        // A1, N1, A2 is shown as A1, A2, N1.
        foreach (var item in work.Items.Where(i => i.Actionable).Concat(work.Items.Where(i => !i.Actionable)))
        {
            var row = new Button { HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch };
            var text = new StackPanel { Spacing = 2 };
            text.Children.Add(new TextBlock { Text = C.T("home:inbox.kinds." + item.Kind) + " · " + item.Ref, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            text.Children.Add(new TextBlock { Text = item.ProjectName + " — " + item.Detail, TextWrapping = TextWrapping.Wrap, Opacity = 0.8 });
            row.Content = text;
            // The target and kind are copied into locals, so the click navigates with the values
            // read while the page was built.
            var target = item.Target;
            var kind = item.Kind;
            row.Click += (_, _) => Ctx.Navigate(V5Route.FromTarget(target, kind, Ctx.ProjectId));
            list.Children.Add(row);
        }
        if (work.Items.Count == 0)
            list.Children.Add(new TextBlock { Text = C.T("home:today.clear"), Opacity = 0.7 });
        return Stack(head, counts, list, await ProjectAsync().ConfigureAwait(true), Portfolio());
    }

    /// <summary>The project in scope: its open certificate and since when it waits, the lines in breach or near
    /// their effective quantity, the lines that carry the most money, and the sheets still open on those lines.</summary>
    private async Task<FrameworkElement?> ProjectAsync()
    {
        // Without a project in scope there is no project block, and Stack leaves the null out.
        if (P.Length == 0) return null;
        var blocks = new StackPanel { Spacing = 24 };
        if (HomeModel.NextIpc(List(await Ctx.Client.IpcsAsync(P).ConfigureAwait(true))) is { } next)
        {
            // The waiting date comes from the certificate's detail when that read succeeds;
            // otherwise it falls back to the certificate's To date.
            var since = Ok(await Ctx.Client.IpcAsync(P, next.No).ConfigureAwait(true)) is { } detail ? HomeModel.WaitingSince(detail) : next.To;
            // TimeSpan.Days truncates, so 3 days and 20 hours counts as 3. A future date is
            // floored to 0.
            long days = Math.Max(0, (Ctx.Now - since).Days);
            // The plural word is picked for the count first, and then its {n} slot is filled with
            // the Latin-digit number.
            var waiting = C.T("home:inbox.waiting", ("days", ArabicPlural.Words("days", days).Replace("{n}", days.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal)));
            blocks.Children.Add(V5Parts.Section(C.T("home:today.nextIpc"),
                V5Parts.ListRow("ipc", IpcTitle(next.No, V5Style.Body), Status(next.Status), V5Parts.Quiet(waiting), null,
                    Ui.Money(next.Value, V5Style.Figure), () => Ctx.Navigate(new V5Route(Dest.Ipc, P, No: next.No)))));
        }

        var lines = List(await Ctx.Client.BoqAsync(P).ConfigureAwait(true));
        var near = HomeModel.NearEffective(lines);
        // Up to three lines with the largest amounts are taken.
        var top = HomeModel.TopByAmount(lines, 3);
        if (near.Count > 0)
            blocks.Children.Add(V5Parts.Section(C.T("home:today.near"), Rows(near, l => Ui.Qty(l.Executed, l.UnitText, V5Style.Figure, l.Breach is null ? null : "TalraraV5DangerBrush"))));
        if (top.Count > 0)
            blocks.Children.Add(V5Parts.Section(C.T("home:today.top"), Rows(top, l => Ui.Money(l.Amount, V5Style.Figure))));

        var sheets = new List<Sheet>();
        // Codes are deduplicated by ordinal comparison, so a line that is both near its effective
        // quantity and among the top lines is read only once.
        foreach (var code in near.Concat(top).Select(l => l.Code).Distinct(StringComparer.Ordinal))
            sheets.AddRange(List(await Ctx.Client.SheetsAsync(P, code).ConfigureAwait(true)));
        var open = HomeModel.OpenSheets(sheets);
        if (open.Count > 0)
        {
            var rows = new StackPanel();
            foreach (var s in open)
            {
                // The sheet id is copied into a local for the click closure.
                var id = s.Id;
                rows.Children.Add(V5Parts.ListRow("measure", Ui.Token(s.Ref), Status(s.Status), Meta(s.ItemDesc, s.MeasuredOn), null,
                    Ui.Qty(s.Total, s.Unit, V5Style.Figure), () => Ctx.Navigate(new V5Route(Dest.Measure, P, id))));
            }
            blocks.Children.Add(V5Parts.Section(C.T("home:today.sheets"), rows));
        }
        // When no block was added, null is returned so the project section disappears instead of
        // leaving an empty panel.
        return blocks.Children.Count > 0 ? blocks : null;
    }

    /// <summary>BoQ lines as rows, each opening its line in the BoQ.</summary>
    private StackPanel Rows(IReadOnlyList<BoqLine> lines, Func<BoqLine, FrameworkElement> figure)
    {
        var rows = new StackPanel();
        foreach (var l in lines)
        {
            var code = l.Code;
            rows.Children.Add(V5Parts.ListRow("boq", Ui.Token(l.Code), Ui.Text(l.Desc, V5Style.Body), null, null, figure(l),
                () => Ctx.Navigate(new V5Route(Dest.Boq, P, Code: code))));
        }
        return rows;
    }

    /// <summary>The active projects, the one in scope first, for the roles whose home shows the portfolio; each
    /// row opens its project.</summary>
    private FrameworkElement? Portfolio()
    {
        if (!HomeModel.SeesPortfolio(Ctx.Role)) return null;
        // The project in scope is placed first, and the portfolio is hidden when there are no
        // projects.
        var projects = HomeModel.ScopeFirst(Ctx.Projects, P);
        if (projects.Count == 0) return null;
        var rows = new StackPanel();
        foreach (var p in projects)
        {
            var (id, name) = (p.Id, p.Name);
            // The name is emphasised only for the project in scope. Opening a project is
            // fire-and-forget, so its task is discarded.
            rows.Children.Add(V5Parts.ListRow("projects", Ui.Text(p.Name, V5Style.Body, null, p.Id == P), null, Meta(p.ContractNo, p.Role), null,
                Ui.Money(p.ContractValue, V5Style.Figure), () => _ = Ctx.OpenProjectAsync(id, name)));
        }
        return V5Parts.Section(C.T("home:today.portfolio"), rows);
    }

    /// <summary>The portfolio's cost-plus figure — what was spent and the fee on it — or null when
    /// no project is cost-plus.</summary>
    public static LedgerItem? CostPlusFigure(PortfolioTotals t)
    {
        ArgumentNullException.ThrowIfNull(t);
        // There is no cost-plus figure without a spent amount. The fee line is added only when a
        // fee is present.
        if (t.CostPlusSpent is not { } spent) return null;
        return new LedgerItem(C.T("contract:portfolio.costPlus"), Ui.Money(spent, V5Style.Figure),
            t.CostPlusFee is { } fee ? new TextBlock { Text = C.T("contract:portfolio.costPlusFee") + " " + EntryNumbers.Group(fee), Opacity = 0.7 } : null);
    }

    /// <summary>The cost-plus work waiting on this seat, actionable first, each row opening its
    /// desk; null when there is none.</summary>
    public static FrameworkElement? CpWorkList(V5Context ctx, IReadOnlyList<CpWorkItem>? items)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        var ordered = CpWork.Ordered(items);
        // An empty ordered list returns null, so the caller shows nothing rather than a bare
        // title.
        if (ordered.Count == 0) return null;
        var list = new StackPanel { Spacing = 4 };
        list.Children.Add(new TextBlock { Text = C.T("costplus:work.title"), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        foreach (var item in ordered)
        {
            var row = new Button { HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Left };
            // Items that cannot be acted on are drawn at 0.7 opacity.
            row.Content = new TextBlock { Text = item.ProjectName + " — " + item.Text, TextWrapping = TextWrapping.Wrap, Opacity = item.Actionable ? 1 : 0.7 };
            var route = CpWork.Route(item);
            row.Click += (_, _) => ctx.Navigate(route);
            list.Children.Add(row);
        }
        return list;
    }

    /// <summary>
    /// Null children are skipped, so builders can pass optional blocks straight in.
    /// </summary>
    internal static StackPanel Stack(params UIElement?[] children)
    {
        var s = new StackPanel { Spacing = 24 };
        foreach (var c in children) if (c is not null) s.Children.Add(c);
        return s;
    }

    /// <summary>
    /// Returns null when the key is missing or its resource is not a brush, which leaves the
    /// element's default foreground in place.
    /// </summary>
    internal static Microsoft.UI.Xaml.Media.Brush? Brush(string key)
        => Application.Current.Resources.TryGetValue(key, out var b) ? b as Microsoft.UI.Xaml.Media.Brush : null;
}
