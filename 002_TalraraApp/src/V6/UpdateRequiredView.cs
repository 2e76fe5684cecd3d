using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Services.Update;
using Talrara.Design.V5;
using static Talrara.App.V5.C;

namespace Talrara.App.V6;

/// <summary>The full-window "you must update" screen. It owns the whole window
/// and draws its own caption bar. It repaints itself on
/// <c>UpdateService.Changed</c>, marshalled onto the view's dispatcher.</summary>
public sealed class UpdateRequiredView : Grid
{
    public Grid TitleBar { get; }
    readonly Window _window;
    /// <summary>
    /// The width starts at zero and is set once the view has loaded and its XamlRoot is known.
    /// </summary>
    readonly ColumnDefinition _captionStart = new() { Width = new GridLength(0) };

    public UpdateRequiredView(Window window, UpdateService svc)
    {
        _window = window ?? throw new ArgumentNullException(nameof(window));
        ArgumentNullException.ThrowIfNull(svc);

        // RTL is fixed.
        FlowDirection = FlowDirection.RightToLeft;
        RequestedTheme = ElementTheme.Light;
        Background = Ui.B("TalraraV6ChromeBrush");
        RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });
        RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        // ---- The 48px caption bar. The first column reserves the caption
        // buttons' inset; the brand sits in the auto-sized column after it.
        TitleBar = new Grid { Height = 48, Background = Ui.B("TalraraV6ChromeBrush") };
        TitleBar.ColumnDefinitions.Add(_captionStart);
        TitleBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        TitleBar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        var brand = Ui.Row(10, Ui.BrandTile(28, "TalraraV5ActionBrush", "TalraraV6ChromeInkBrush"), Ui.Wordmark(22, "TalraraV6ChromeInkBrush"));
        brand.Margin = new Thickness(16, 0, 16, 0);
        // The brand ignores pointer input so that clicks fall through to the title bar.
        brand.IsHitTestVisible = false;
        Grid.SetColumn(brand, 1);
        TitleBar.Children.Add(brand);
        Children.Add(TitleBar);

        var said = new StackPanel();
        var body = new Border();
        void Render()
        {
            // Each render builds a fresh content tree, but the same reason panel instance is
            // placed back in it.
            Talrara.Design.Kit.Detach(said);
            body.Child = Ui.Stack(20, new UIElement[] {
                Ui.Text(T("shell:update.requiredTitle"), V5Style.TitleLarge, "TalraraV5InkBrush", true, wrap: true),
                Ui.Text(T("shell:update.requiredBody", ("version", UpdateViews.Version(svc.Decision.Version))),
                    V5Style.BodyDefault, "TalraraV5Ink2Brush", wrap: true),
                Ui.Hairline(),
                UpdateViews.Body(svc, w => {
                    // The callback replaces the reason panel's single child, so repeated reasons
                    // never stack up.
                    said.Children.Clear();
                    said.Children.Add(Ui.Why(V5Tone.Warning, w));
                })!,
                said
            });
        }
        // Changed may be raised off the UI thread, so Render is queued on the view's dispatcher;
        // with no dispatcher, the change is dropped.
        void OnChanged() => DispatcherQueue?.TryEnqueue(Render);

        Render();

        var column = new Border { Child = body, MaxWidth = 760, Padding = new Thickness(40), HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

        // ---- Scrollable, so a narrow window grows the scroll extent instead
        // of clipping the centred column.
        var host = new ScrollViewer { Content = column, Background = Ui.B("TalraraV5CanvasBrush"), HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled };
        Grid.SetRow(host, 1);
        Children.Add(host);

        Loaded += (_, __) =>
        {
            // The handler is attached on every Loaded and removed on every Unloaded, so a view
            // that is unloaded stops repainting.
            svc.Changed += OnChanged;
            // The title bar's inset is in physical pixels; convert it to
            // the view's units using the rasterization scale and zoom.
            _captionStart.Width = new GridLength(
                _window.AppWindow.TitleBar.RightInset
                / ((XamlRoot?.RasterizationScale ?? 1.0) * WindowHost.Zoom(XamlRoot)));
        };
        Unloaded += (_, __) => svc.Changed -= OnChanged;
    }
}
