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
        var head = Header(C.T(HomeModel.GreetingKey(now.Hour)) + (Ctx.AccountName is { Length: > 0 } n ? " " + n : string.Empty),
            Meta(now, Ctx.RoleWords));
        var read = await Ctx.V5Client.MyWorkAsync(V5Nav.TenantRoleOf(Ctx.Role)).ConfigureAwait(true);
        if (Ok(read) is not { } work)
            return Stack(head, StateOf(read, C.T("home:today.emptyTitle"), C.T("home:today.emptyText")));

        var counts = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 24 };
        foreach (var c in HomeModel.LeadingCounts(Ctx.Role, work.Counts))
        {
            var tile = new StackPanel { Spacing = 2 };
            tile.Children.Add(new TextBlock { Text = c.Count.ToString(CultureInfo.InvariantCulture), FontSize = 28, Foreground = HomeModel.Danger(c.Kind) ? Brush("TalraraV5DangerBrush") : null });
            tile.Children.Add(new TextBlock { Text = C.T("home:inbox.kinds." + c.Kind), Opacity = 0.7 });
            counts.Children.Add(tile);
        }

        var list = new StackPanel { Spacing = 4 };
        foreach (var item in work.Items.Where(i => i.Actionable).Concat(work.Items.Where(i => !i.Actionable)))
        {
            var row = new Button { HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch };
            var text = new StackPanel { Spacing = 2 };
            text.Children.Add(new TextBlock { Text = C.T("home:inbox.kinds." + item.Kind) + " · " + item.Ref, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            text.Children.Add(new TextBlock { Text = item.ProjectName + " — " + item.Detail, TextWrapping = TextWrapping.Wrap, Opacity = 0.8 });
            row.Content = text;
            var target = item.Target;
            var kind = item.Kind;
            row.Click += (_, _) => Ctx.Navigate(V5Route.FromTarget(target, kind, Ctx.ProjectId));
            list.Children.Add(row);
        }
        if (work.Items.Count == 0)
            list.Children.Add(new TextBlock { Text = C.T("home:today.clear"), Opacity = 0.7 });
        return Stack(head, counts, list);
    }

    /// <summary>The portfolio's cost-plus figure — what was spent and the fee on it — or null when
    /// no project is cost-plus.</summary>
    public static LedgerItem? CostPlusFigure(PortfolioTotals t)
    {
        ArgumentNullException.ThrowIfNull(t);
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
        if (ordered.Count == 0) return null;
        var list = new StackPanel { Spacing = 4 };
        list.Children.Add(new TextBlock { Text = C.T("costplus:work.title"), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        foreach (var item in ordered)
        {
            var row = new Button { HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Left };
            row.Content = new TextBlock { Text = item.ProjectName + " — " + item.Text, TextWrapping = TextWrapping.Wrap, Opacity = item.Actionable ? 1 : 0.7 };
            var route = CpWork.Route(item);
            row.Click += (_, _) => ctx.Navigate(route);
            list.Children.Add(row);
        }
        return list;
    }

    internal static StackPanel Stack(params UIElement?[] children)
    {
        var s = new StackPanel { Spacing = 24 };
        foreach (var c in children) if (c is not null) s.Children.Add(c);
        return s;
    }

    internal static Microsoft.UI.Xaml.Media.Brush? Brush(string key)
        => Application.Current.Resources.TryGetValue(key, out var b) ? b as Microsoft.UI.Xaml.Media.Brush : null;
}
