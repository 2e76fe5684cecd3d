/*
 * Builds the project overview from one dashboard read for project P: four money figures, progress
 * text and bar, a certified-against-collected bullet bar, and an attention list. If the dashboard
 * read fails, the page is just the header and the read's state, and the attention read is never
 * made. The bullet bar is public and static, so other screens can draw the same bar from any two
 * figures.
 */
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The project overview: its money against the contract — certified, collected, outstanding,
/// retention — progress against plan, and what needs attention.
/// </summary>
public sealed class OverviewPage(V5Context ctx) : V5Page(ctx)
{
    protected override async Task<FrameworkElement> BuildAsync()
    {
        var head = Header(Ctx.ProjectName() ?? P);
        // Continues on the captured context, because the elements below are created after this
        // await.
        var read = await Ctx.Client.DashboardAsync(P).ConfigureAwait(true);
        if (Ok(read) is not { } d) return TodayPage.Stack(head, StateOf(read));

        var figures = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 32 };
        figures.Children.Add(Figure(C.T("money:payments.certified"), d.CertifiedValue));
        figures.Children.Add(Figure(C.T("money:payments.collected"), d.Collected));
        figures.Children.Add(Figure(C.T("money:payments.outstanding"), d.Outstanding));
        figures.Children.Add(Figure(C.T("money:payments.retention"), d.Retention));

        var progress = new StackPanel { Spacing = 6 };
        progress.Children.Add(new TextBlock
        {
            Text = C.T("home:overview.progress") + " " + d.ProgressPct.ToString("0.#", CultureInfo.InvariantCulture) + "% · "
                + C.T("home:overview.planned") + " " + d.PlannedPct.ToString("0.#", CultureInfo.InvariantCulture) + "%",
        });
        // Only the bar is clamped to 0–100; the text above shows the raw figures. At 112.5 the
        // text reads 112.5% and the bar is full.
        progress.Children.Add(new ProgressBar { Maximum = 100, Value = (double)Math.Clamp(d.ProgressPct, 0m, 100m) });
        progress.Children.Add(Bullet(d.CertifiedValue, d.Collected, C.T("money:payments.certified"), C.T("money:payments.collected")));

        var attention = new StackPanel { Spacing = 4 };
        // Each attention row appends its meta after a dash only when the meta is non-empty.
        foreach (var a in List(await Ctx.Client.AttentionAsync(P).ConfigureAwait(true)))
            attention.Children.Add(new TextBlock { Text = a.Text + (string.IsNullOrEmpty(a.Meta) ? string.Empty : " — " + a.Meta), TextWrapping = TextWrapping.Wrap });
        // The breach is inserted at index 0 after the list is filled, so it always leads the
        // attention block.
        if (d.Breach is { } breach)
            attention.Children.Insert(0, new TextBlock { Text = breach.Title + " — " + breach.Text, TextWrapping = TextWrapping.Wrap, Foreground = TodayPage.Brush("TalraraV5DangerBrush") });
        return TodayPage.Stack(head, figures, progress, attention);
    }

    /// <summary>A bullet bar: how much of the first figure the second has reached, with both named.</summary>
    public static FrameworkElement Bullet(decimal whole, decimal part, string wholeLabel, string partLabel)
    {
        // The share is part over whole, clamped to 0–1, and 0 when whole is zero or negative.
        // Certified 200 and collected 50 gives 0.25; collected 300 gives 1.
        double share = whole > 0 ? (double)Math.Clamp(part / whole, 0m, 1m) : 0d;
        var box = new StackPanel { Spacing = 4 };
        var bar = new Grid { Height = 8, CornerRadius = new CornerRadius(4), Background = TodayPage.Brush("TalraraV5SunkenBrush") };
        // Both columns are star-sized from the share, and each weight is floored at 0.0001 so it
        // stays positive. At share 0.25 the columns split 0.25* to 0.75*; at share 1 they split 1*
        // to 0.0001*.
        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(share, 0.0001), GridUnitType.Star) });
        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(1 - share, 0.0001), GridUnitType.Star) });
        // The border sets no column, so it sits in column 0 and fills exactly the share's width.
        bar.Children.Add(new Border { CornerRadius = new CornerRadius(4), Background = TodayPage.Brush("TalraraV5ActionBrush") });
        box.Children.Add(bar);
        box.Children.Add(new TextBlock
        {
            Text = partLabel + " " + EntryNumbers.Group(part) + " / " + wholeLabel + " " + EntryNumbers.Group(whole),
            Opacity = 0.7,
        });
        return box;
    }

    private static FrameworkElement Figure(string label, decimal value)
    {
        var s = new StackPanel { Spacing = 2 };
        s.Children.Add(new TextBlock { Text = label, Opacity = 0.7 });
        s.Children.Add(new TextBlock { Text = EntryNumbers.Group(value), FontSize = 22 });
        return s;
    }
}
