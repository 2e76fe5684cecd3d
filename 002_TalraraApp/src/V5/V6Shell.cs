using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.V5;

namespace Talrara.App.V6;

/// <summary>
/// The V6 window's shell: its own title row (the drag region the window is given), the project
/// in scope and the account, over the same page host the V5 shell runs — the pages, routes and
/// context are shared, only the chrome differs.
/// </summary>
public sealed class V6Shell : UserControl, IAppShell
{
    private readonly V5Shell _body;
    private readonly TextBlock _project = new() { VerticalAlignment = VerticalAlignment.Center, Opacity = 0.8 };

    public V6Shell(V5Context ctx, Window window)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        ArgumentNullException.ThrowIfNull(window);
        _body = new V5Shell(ctx);

        var title = new Grid { Height = 40, Padding = new Thickness(16, 0, 16, 0), ColumnSpacing = 16 };
        title.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        title.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        title.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        title.Children.Add(new TextBlock { Text = C.T("shell:brand.name"), VerticalAlignment = VerticalAlignment.Center, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        Grid.SetColumn(_project, 1);
        title.Children.Add(_project);
        var account = new TextBlock { Text = ctx.AccountName ?? string.Empty, VerticalAlignment = VerticalAlignment.Center, Opacity = 0.7 };
        Grid.SetColumn(account, 2);
        title.Children.Add(account);
        TitleBar = title;

        var root = new Grid { FlowDirection = FlowDirection.RightToLeft };
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        root.Children.Add(title);
        Grid.SetRow(_body, 1);
        root.Children.Add(_body);
        Content = root;

        // The title row follows the project in scope as the context navigates.
        var go = ctx.GoTo;
        ctx.GoTo = route => { go?.Invoke(route); ShowProject(); };
        Loaded += (_, _) => ShowProject();
    }

    /// <summary>The row the window takes as its drag region.</summary>
    public UIElement TitleBar { get; }

    public V5Context Ctx => _body.Ctx;

    public void Go(V5Route route) => _body.Go(route);

    public void SetInboxCount(int count) => _body.SetInboxCount(count);

    public void Notified() => _body.Notified();

    private void ShowProject() => _project.Text = Ctx.ProjectName() ?? string.Empty;
}
