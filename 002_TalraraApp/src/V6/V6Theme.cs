/*
 * Switches the app to the 6.0 look while the 5.0 resource names keep working. Apply first removes
 * any earlier overlay so repeated calls don't stack. It then applies the base theme and copies its
 * V6 brushes and colors under their V5 names into a new marked dictionary, which it appends last.
 * It also sets the global flags and overrides the system accent keys with the action color. Color
 * reads a resource and falls back to transparent. The title-bar methods use Color to paint the
 * window chrome and reset it.
 */
using Microsoft.UI.Xaml;
using Talrara.Design;

namespace Talrara.App.V6;

/// <summary>
/// طبقة 6.0: أسماء 5.0 فوق الألوان الجديدة، في قاموس يُضاف فوق القاموس الأساس ويحمل علامة تُزال بها.
/// </summary>
public static class V6Theme
{
    /// <summary>
    /// Remove matches any merged dictionary that holds this key, whatever its value.
    /// </summary>
    private const string OverlayMarker = "TalraraV6Overlay";

    public static void Apply(bool field)
    {
        Microsoft.UI.Xaml.Application Application = Microsoft.UI.Xaml.Application.Current;

        // V6-in-V6 لا يتراكم
        Remove(Application);

        // This must run before the read below, because the overlay copies from whatever dictionary
        // is last in the merged list at that point.
        Talrara.Design.TalraraTheme.Apply(Application, field ? TalraraThemeId.Field : TalraraThemeId.V6);
        Talrara.Design.V5.Ui.FieldTheme = field;

        // في الأعلى: يغلب كل ما أسجل قبله
        ResourceDictionary Base = Application.Resources.MergedDictionaries[^1];
        ResourceDictionary Overlay = new() { [OverlayMarker] = true };
        // For a name X, TalraraV6XBrush becomes TalraraV5XBrush and TalraraV6XColor becomes
        // TalraraV5XColor. A key that is missing is skipped.
        foreach (string V5Name in TokensV6.V5Names)
        {
            if (Base.TryGetValue(key: $"TalraraV6{V5Name}Brush", out object? Brush))
                Overlay[key: $"TalraraV5{V5Name}Brush"] = Brush;
            if (Base.TryGetValue(key: $"TalraraV6{V5Name}Color", out object? Color))
                Overlay[key: $"TalraraV5{V5Name}Color"] = Color;
        }
        // It is appended last, so lookups find these V5 names before any earlier entries.
        Application.Resources.MergedDictionaries.Add(Overlay);

        DesignLayer.V6 = true;
        // The accent keys change only if the overlay received TalraraV5ActionColor and that value
        // is a Color.
        if (Overlay.TryGetValue(key: "TalraraV5ActionColor", out object? Action) && Action is Windows.UI.Color ActionColor)
            foreach (string AccentKey in AccentKeys)
                Application.Resources[key: AccentKey] = ActionColor;
    }

    /// <summary>
    /// أزل طبقة 6.
    /// </summary>
    public static void Remove(Microsoft.UI.Xaml.Application app)
    {
        ArgumentNullException.ThrowIfNull(app);

        // The flag is cleared even when no overlay is present.
        DesignLayer.V6 = false;

        // Walking backwards keeps RemoveAt from shifting the indices not yet visited, so every
        // marked dictionary is removed.
        for (int i = app.Resources.MergedDictionaries.Count - 1; i >= 0; i--)
            if (app.Resources.MergedDictionaries[i].ContainsKey(OverlayMarker))
                app.Resources.MergedDictionaries.RemoveAt(i);
    }

    // إن لم يجد المفتاح جواباً، يُعاد الشفاف.
    public static Windows.UI.Color Color(string key) =>
        Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out object? value) && value is Windows.UI.Color Ink
            ? Ink : Microsoft.UI.Colors.Transparent;

    /// <summary>
    /// Each chrome key that is not in resources falls back to transparent through Color.
    /// </summary>
    public static void ConfigureTitleBar(Microsoft.UI.Xaml.Window window)
    {
        ArgumentNullException.ThrowIfNull(window);

        // Content is extended into the title bar on both the window and its AppWindow title bar.
        window.ExtendsContentIntoTitleBar = true;
        window.SystemBackdrop = null;

        Microsoft.UI.Windowing.AppWindowTitleBar Chrome = window.AppWindow.TitleBar;
        Chrome.ExtendsContentIntoTitleBar = true;
        Chrome.PreferredHeightOption = Microsoft.UI.Windowing.TitleBarHeightOption.Tall;
        Windows.UI.Color Transparent = Microsoft.UI.Colors.Transparent;
        // Chained assignment gives active and inactive states the same color.
        Chrome.BackgroundColor = Chrome.InactiveBackgroundColor = Color("TalraraV6ChromeColor");
        Chrome.ButtonBackgroundColor = Chrome.ButtonInactiveBackgroundColor = Transparent;
        Chrome.ButtonForegroundColor = Color("TalraraV6ChromeInk2Color");
        Chrome.ButtonInactiveForegroundColor = Color("TalraraV6ChromeLineColor");
        Chrome.ButtonHoverBackgroundColor = Color("TalraraV6ChromeRaisedColor");
        Chrome.ButtonHoverForegroundColor = Color("TalraraV6ChromeInkColor");
        Chrome.ButtonPressedBackgroundColor = Color("TalraraV6ChromeActiveColor");
        Chrome.ButtonPressedForegroundColor = Color("TalraraV6ChromeInkColor");
        Chrome.IconShowOptions = Microsoft.UI.Windowing.IconShowOptions.HideIconAndSystemMenu;
    }

    public static void ResetTitleBar(Microsoft.UI.Xaml.Window window)
    {
        ArgumentNullException.ThrowIfNull(window);

        // Undoes ConfigureTitleBar on the AppWindow, then returns the title bar to the window.
        window.AppWindow.TitleBar.ResetToDefault();
        window.ExtendsContentIntoTitleBar = false;
    }

    private static readonly string[] AccentKeys =
    {
        "SystemAccentColor", "SystemAccentColorDark1", "SystemAccentColorDark2",
        "SystemAccentColorDark3", "SystemAccentColorLight1", "SystemAccentColorLight2", "SystemAccentColorLight3",
    };
}
