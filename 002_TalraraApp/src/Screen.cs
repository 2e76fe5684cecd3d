using Windows.Foundation;

namespace Talrara.App;

/// <summary>A screen with its navigation group.</summary>
public sealed record Screen(string Id, string Label, string Group);

public static class Screens
{
    /// <summary>
    /// Group values are the Arabic labels themselves, compared as plain strings.
    /// </summary>
    public const string Field = "الميدان";
    public const string Office = "المكتب";
    public const string Admin = "الإدارة";

    /// <summary>
    /// Ids match ordinally and case-sensitively. An unknown id throws rather than returning null.
    /// </summary>
    public static Screen ById(string id) => All.FirstOrDefault(s => string.Equals(s.Id, id, StringComparison.Ordinal))
        ?? throw new KeyNotFoundException($"'{id}' is not one of the thirteen ScreenIds (docs/RULINGS.md R10).");

    /// <summary>The thirteen screens, in navigation order.</summary>
    public static IReadOnlyList<Screen> All { get; } =
    [
        new Screen("shell",    "الهيكل العام",          Office),
        new Screen("dashboard","لوحة المشروع",       Office),
        new Screen("projects", "المشاريع وشجرة الأعمال", Admin),
        new Screen("boq",      "الكشف",                  Office),
        new Screen("ipc",      "المستخلصات",        Office),
        new Screen("prices",   "دفتر الأسعار",        Office),
        new Screen("mix",      "حاسبة الخلطة",      Office),
        new Screen("admin",    "المؤسسة والمقاعد",   Admin),
        new Screen("settings", "الإعدادات",            Admin),
        new Screen("measure",  "دفتر الذرعات",      Field),
        new Screen("rate",     "تحليل السعر",     Office),
        new Screen("makebuy",  "التصنيع أم الشراء",  Office),
        new Screen("journal",  "السجل والتقارير",    Field),
    ];
}

/// <summary>
/// Places a view in the window, scaled onto the design canvas when one is set,
/// and remembers which view it last placed.
/// </summary>
public static class WindowHost
{
    public static Microsoft.UI.Xaml.UIElement? Current { get; private set; }

    /// <summary>
    /// The design canvas. When present, it is scaled to fit the window —
    /// whole content, never a wrapped layout.
    /// </summary>
    public static Windows.Foundation.Size? Frame { get; set; }

    public static void Set(Microsoft.UI.Xaml.Window window, Microsoft.UI.Xaml.UIElement content)
    {
        ArgumentNullException.ThrowIfNull(window);
        ArgumentNullException.ThrowIfNull(content);
        // Current is recorded before the content is wrapped, so it always holds the caller's
        // element, never the Viewbox.
        Current = content;
        if (Frame is not { } f) { window.Content = content; return; }
        // The grid is fixed to the canvas size so the Viewbox scales the design as a whole instead
        // of letting the content reflow to the window.
        var canvas = new Microsoft.UI.Xaml.Controls.Grid { Width = f.Width, Height = f.Height };
        Talrara.Design.Kit.Detach(content);
        canvas.Children.Add(content);
        // The whole design, scaled uniformly and centred (viewBox semantics).
        window.Content = new Microsoft.UI.Xaml.Controls.Viewbox
        {
            Child = canvas,
            Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform,
        };
    }

    /// <summary>
    /// Matches by reference, so a newly built view of the same screen never counts as shown.
    /// </summary>
    public static bool Shows(Microsoft.UI.Xaml.UIElement content) => ReferenceEquals(Current, content);

    /// <summary>
    /// The uniform scale applied to the design canvas (1.0 when there is no canvas
    /// or no sized root), so viewport placement can be expressed back in canvas units.
    /// </summary>
    public static double Zoom(Microsoft.UI.Xaml.XamlRoot? root)
    {
        // An unsized root reports zero width or height, so the scale falls back to 1 rather than
        // 0, which would collapse the canvas.
        if (Frame is not { } f || root is null || root.Size.Width <= 0 || root.Size.Height <= 0) return 1;
        // Uniform fit takes the smaller axis ratio so the whole canvas stays visible. Example: a
        // 1920×1080 canvas in a 960×720 root gives min(0.5, 0.667) = 0.5, leaving bands above and
        // below.
        return Math.Min(root.Size.Width / f.Width, root.Size.Height / f.Height);
    }
}
