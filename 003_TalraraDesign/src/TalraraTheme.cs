using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Talrara.Design
{
    /// <summary>
    /// Theme is data, not code — WinUI's own theme dictionaries. Apply() swaps a complete
    /// theme by swapping the dictionary, so no component needs to know which theme is live;
    /// they all read the shared Generated/Tokens.xaml brush keys.
    /// </summary>
    public static class TalraraTheme
    {
        public const string TokensUri = "ms-appx:///Talrara.Design/Generated/Tokens.xaml";
        public const string IconsUri = "ms-appx:///Talrara.Design/Generated/Icons.xaml";

        public static TalraraThemeId ActiveTheme { get; private set; } = TalraraThemeId.Light;

        // Raised after Apply has swapped the theme dictionary.
        private static event Action? ThemeApplied;

        public const double BreakpointCompact = 600;
        public const double BreakpointMedium = 840;
        public const double BreakpointLarge = 1200;

        /// <summary>
        /// Field density below the medium breakpoint, Office density from there on.
        /// </summary>
        public static Density DensityFor(double windowWidthEpx)
        {
            // 839.9 gives Field and 840 gives Office.
            return windowWidthEpx < BreakpointMedium ? Density.Field : Density.Office;
        }

        public static readonly DependencyProperty DensityProperty = DependencyProperty.RegisterAttached(
            "Density", typeof(Density), typeof(TalraraTheme), new PropertyMetadata(Density.Office));

        public static Density GetDensity(DependencyObject element)
        {
            ArgumentNullException.ThrowIfNull(element);
            return (Density)element.GetValue(DensityProperty);
        }

        public static void SetDensity(DependencyObject element, Density value)
        {
            ArgumentNullException.ThrowIfNull(element);
            element.SetValue(DensityProperty, value);
        }

        public static Density GetEffectiveDensity(FrameworkElement element)
        {
            // Walks the logical Parent chain, and the nearest explicit local value wins. Values
            // from styles or defaults are not counted.
            for (var current = element; current != null; current = current.Parent as FrameworkElement)
            {
                if (current.ReadLocalValue(DensityProperty) != DependencyProperty.UnsetValue)
                    return GetDensity(current);
            }
            // Nothing set up the chain gives the same Office value as the property's default
            // metadata.
            return Density.Office;
        }

        /// <summary>Adds the tokens/icons resource dictionaries to the Application tree once.</summary>
        public static void EnsureTokens(Application app)
        {
            ArgumentNullException.ThrowIfNull(app);

            // Only the tokens URI is checked. This method adds both dictionaries together, so one
            // check covers both when they were installed here.
            foreach (var merged in app.Resources.MergedDictionaries)
            {
                if (merged.Source != null && string.Equals(merged.Source.ToString(), TokensUri, StringComparison.OrdinalIgnoreCase))
                    return;
            }

            app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(TokensUri) });
            app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(IconsUri) });
        }

        /// <summary>
        /// Swaps the active theme's brush dictionary into the Application tree, replacing the
        /// one installed by a previous call to Apply.
        /// </summary>
        public static void Apply(Application app, TalraraThemeId theme)
        {
            ArgumentNullException.ThrowIfNull(app);
            EnsureTokens(app);

            // A fresh load of the tokens file is used only to read its theme dictionaries.
            var generated = new ResourceDictionary { Source = new Uri(TokensUri) };
            // The enum name is the dictionary key, so TalraraThemeId.Light looks up "Light".
            var themeKey = theme.ToString();
            if (!generated.ThemeDictionaries.TryGetValue(themeKey, out var raw) || raw is not ResourceDictionary source)
                throw new InvalidOperationException($"Generated/Tokens.xaml has no theme dictionary '{themeKey}'. Re-run Talrara.Design/scripts/gen-tokens.mjs.");

            // Walk backwards so RemoveAt does not shift entries not yet visited. Only dictionaries
            // without a Source that hold the page brush key are removed, so the Tokens and Icons
            // dictionaries, which carry a Source, stay in place.
            for (var i = app.Resources.MergedDictionaries.Count - 1; i >= 0; i--)
            {
                var merged = app.Resources.MergedDictionaries[i];
                if (merged is { Source: null } && merged.ContainsKey("TalraraSurfacePageBrush"))
                    app.Resources.MergedDictionaries.RemoveAt(i);
            }

            // The copy has no Source, which lets the next Apply find and remove it.
            var themeDictionary = new ResourceDictionary();
            foreach (var entry in source)
                themeDictionary[entry.Key] = entry.Value;
            app.Resources.MergedDictionaries.Add(themeDictionary);
            // Set only after the swap, so an unknown theme throws above and leaves ActiveTheme as
            // it was.
            ActiveTheme = theme;
            ThemeApplied?.Invoke();
        }

        /// <summary>
        /// Prepares a page root: right-to-left flow, the given density and, for a panel,
        /// the page surface brush.
        /// </summary>
        public static void ApplyRoot(FrameworkElement root, Density density)
        {
            ArgumentNullException.ThrowIfNull(root);

            root.FlowDirection = FlowDirection.RightToLeft;
            SetDensity(root, density);

            // The surface brush is read again whenever the root's theme changes or Apply swaps
            // the theme.
            if (root is Panel panel)
            {
                root.ActualThemeChanged += (_, _) => ApplySurfaceBackground();
                ThemeApplied += ApplySurfaceBackground;
                root.Unloaded += (_, _) => ThemeApplied -= ApplySurfaceBackground;
                root.Loaded += (_, _) =>
                {
                    ThemeApplied -= ApplySurfaceBackground;
                    ThemeApplied += ApplySurfaceBackground;
                    ApplySurfaceBackground();
                };
                ApplySurfaceBackground();
            }

            void ApplySurfaceBackground()
            {
                // If the key is missing, the background is left as it was.
                if (Brush(root, "TalraraSurfacePageBrush") is { } brush)
                    panel.Background = brush;
            }
        }

        /// <summary>
        /// Looks a brush up in the element's own resources first, then in the application's.
        /// </summary>
        public static Brush? Brush(FrameworkElement element, string brushKey) => Resource<Brush>(element, brushKey);

        public static FontFamily? Font(FrameworkElement element, int weight) => Resource<FontFamily>(element, Tokens.FontFamilyKey(weight));

        public static Geometry? Geometry(FrameworkElement element, string iconName)
        {
            // Unknown icon names return null before any resource lookup.
            if (!Icons.Has(iconName))
                return null;
            // A resource entry for the icon overrides the built-in path data.
            var data = Resource<string>(element, Icons.PathKey(iconName)) ?? Icons.Data[iconName];

            // The path data is parsed through a Path element; the geometry is detached from it
            // before it is handed out.
            var path = (Microsoft.UI.Xaml.Shapes.Path)Microsoft.UI.Xaml.Markup.XamlReader.Load(
                $"<Path xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Data=\"{data}\" />");
            var result = path.Data;
            path.Data = null;
            return result;
        }

        private static T? Resource<T>(FrameworkElement element, string key) where T : class
        {
            ArgumentNullException.ThrowIfNull(element);

            // Only the element's own resources are searched, not its ancestors'. A value of
            // another type there falls through to the application.
            if (element.Resources.TryGetValue(key, out var raw) && raw is T cached)
                return cached;

            // If there is no current Application, this returns null.
            return Application.Current?.Resources.TryGetValue(key, out var fallback) == true ? fallback as T : null;
        }

        // Signal brushes per tone; any other tone falls back to the primary ink.
        public static string BrushKeyFor(Tone tone) => tone switch
        {
            Tone.Ok => "TalraraSignalOkBrush",
            Tone.Warn => "TalraraSignalWarnBrush",
            Tone.Danger => "TalraraSignalDangerBrush",
            Tone.Info => "TalraraSignalInfoBrush",
            Tone.Muted => "TalraraInkMutedBrush",
            _ => "TalraraInkPrimaryBrush",
        };

        /// <summary>
        /// Muted, like any tone not listed, gets the sunken surface. Default gets the accent quiet
        /// brush.
        /// </summary>
        public static string QuietKeyFor(Tone tone) => tone switch
        {
            Tone.Ok => "TalraraSignalOkQuietBrush",
            Tone.Warn => "TalraraSignalWarnQuietBrush",
            Tone.Danger => "TalraraSignalDangerQuietBrush",
            Tone.Info => "TalraraSignalInfoQuietBrush",
            Tone.Default => "TalraraAccentQuietBrush",
            _ => "TalraraSurfaceSunkenBrush",
        };
    }
}
