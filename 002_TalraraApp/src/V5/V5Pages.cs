using Microsoft.UI.Xaml;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>Maps a route to its page; a destination without a screen of its own falls back to PendingPage.</summary>
public static class V5Pages
{
    public static V5Page For(V5Route route, V5Context ctx)
    {
        ArgumentNullException.ThrowIfNull(route);
        // Only the destination and the presence of SheetId, No and Review choose the page; every
        // page gets the same context and reads the rest of the route itself.
        return route.Dest switch
        {
            Dest.Today => new TodayPage(ctx),
            Dest.Inbox => new V5InboxPage(ctx),
            Dest.Projects => new ProjectsPage(ctx),
            Dest.Overview => new OverviewPage(ctx),
            Dest.Measure => route.SheetId is null ? new MeasureListPage(ctx) : new V5SheetPage(ctx),
            Dest.Journal => new JournalPage(ctx),
            Dest.Boq => new BoqPage(ctx),
            Dest.Wbs => new WbsPage(ctx),
            Dest.Variations => new VariationsPage(ctx),
            Dest.Rates => new RatesPage(ctx),
            Dest.Prices => new PricesPage(ctx),
            Dest.Mix => new MixPage(ctx),
            // A cost-plus project bills by statement, not certificate: its money routes open the cost-plus area.
            Dest.Ipc when CostPlus.Is(ctx.Project?.ContractBasis) => new CostPlusPage(ctx),
            Dest.Ipc => route.No is not null && route.Review ? new IpcReviewPage(ctx) : route.No is not null ? new IpcDetailPage(ctx) : new IpcListPage(ctx),
            Dest.Payments => new PaymentsPage(ctx),
            Dest.Closeout => new CloseoutPage(ctx),
            Dest.Reports => new ReportsPage(ctx),
            Dest.Settings or Dest.Members => new SettingsPage(ctx),
            Dest.Sync => new SyncPage(ctx),
            Dest.Cost => new CostPlusPage(ctx),
            _ => new PendingPage(ctx),
        };
    }
}

/// <summary>Honest placeholder for a destination whose screen has not landed.</summary>
public sealed class PendingPage : V5Page
{
    public PendingPage(V5Context ctx) : base(ctx) { }

    protected override Task<FrameworkElement> BuildAsync() => Task.FromResult<FrameworkElement>(Ui.Stack(24,
        Header(V5Nav.Destinations[Route.Dest].Label),
        V5Parts.Skeleton(200)));
}

/// <summary>One inline-edit surface: a title, an optional lead line, the entry form, the Save callback with an optional label, an optional dirty check for discarding on mid-edit navigation, and the control to focus.</summary>
public sealed record EditPanel(string Title, FrameworkElement Body, Func<Task<bool>> Save, string? Lead = null, string? SaveLabel = null, Func<bool>? Dirty = null, Microsoft.UI.Xaml.Controls.Control? Focus = null);

/// <summary>A consequence action for a detail page's footer: a label, the action to run, an optional gate and whether it is destructive. Go is required for a real row and ignored on a separator.</summary>
public sealed record CrudAction(string Label, Action? Go, Data.Gate? Gate = null, bool Danger = false)
{
    /// <summary>The non-clickable separator between the footer's reversible consequences and its close-bound commitment.</summary>
    public static CrudAction Separator { get; } = new(string.Empty, null);
}
