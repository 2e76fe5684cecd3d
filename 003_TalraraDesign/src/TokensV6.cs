using System.Collections.Generic;

namespace Talrara.Design;

/// <summary>Spacing that follows density, read by a control rather than by <see cref="Tokens"/>.</summary>
/// <param name="Row">Tappable row height.</param>
/// <param name="Control">Field / toggle / stepper height.</param>
/// <param name="CellPx">Grid cell.</param>
/// <param name="Gap">Padding inside a control, between targets.</param>
/// <param name="Target">Smallest invocation surface.</param>
/// <param name="TargetMin">Never below on either density.</param>
public readonly record struct DensityScale(
    double Row, double Control, double CellPx, double Gap, double Target, double TargetMin, double KeypadKey);

/// <summary>The v6 token set.</summary>
public static class TokensV6
{
    /// <summary>
    /// Every v6 brush and color key is this prefix plus a stem, joined as compile-time constants,
    /// so changing the prefix renames every v6 key at once. No key in Tokens.Brush starts with
    /// "TalraraV6", so the two sets share no key.
    /// </summary>
    public const string KeyPrefix = "TalraraV6";

    /// <summary>
    /// These are bare names with no prefix or suffix. There are 45 of them, with no repeats.
    /// </summary>
    public static IReadOnlyList<string> V5Names { get; } =
    [
        "Canvas", "Panel", "Sunken", "Line", "LineStrong", "LineRaised",
        "Ink", "Ink2", "Ink3", "InkInverse",
        "Action", "ActionHover", "ActionStrong", "ActionQuiet", "ActionOn", "Focus", "FocusInner", "Hover", "Press", "Scrim",
        "NavBg", "NavInk", "NavInkActive", "NavActive", "NavHover", "NavTick",
        "Ok", "OkQuiet", "Warn", "WarnQuiet", "Danger", "DangerQuiet", "DangerOn", "Info", "InfoQuiet",
        "TapeTrack", "TapeContract", "TapeVar", "TapeExec", "TapeOver",
        "Chart1", "Chart2", "Chart3", "DataChanged", "RowDirty",
    ];

    /// <summary>
    /// Indexing a name that is not present throws KeyNotFoundException, and names are
    /// case-sensitive. These radii are tighter than those in Tokens (Control 6 vs 8, Card 8 vs 12).
    /// </summary>
    public static IReadOnlyDictionary<string, double> Radius { get; } =
        new Dictionary<string, double> { ["Control"] = 6, ["Card"] = 8, ["Overlay"] = 10, ["Sheet"] = 14 };

    /// <summary>
    /// Line heights here are whole numbers rather than ratios: Body is 15 / 24, a 1.6 ratio. All
    /// weights are ones that FontFamilyKey accepts.
    /// </summary>
    public static IReadOnlyDictionary<string, TypeStyle> OfficeType { get; } =
        new Dictionary<string, TypeStyle>
        {
            ["FigureHero"] = new(34, 40, 600),
            ["FigureKpi"] = new(20, 28, 600),
            ["Title1"] = new(22, 32, 600),
            ["Title2"] = new(17, 26, 600),
            ["Title3"] = new(15, 24, 600),
            ["Body"] = new(15, 24, 400),
            ["BodyStrong"] = new(15, 24, 500),
            ["Label"] = new(13, 20, 500),
            ["NumCell"] = new(14, 20, 500),
        };

    /// <summary>
    /// This holds only three of the DensityScale fields. Row matches Tokens.RowOffice (36), but
    /// Control is 32 rather than ControlOffice's 36, which leaves 4 units of row around a v6
    /// control.
    /// </summary>
    public static IReadOnlyDictionary<string, double> OfficeDensity { get; } =
        new Dictionary<string, double> { ["Row"] = 36, ["Control"] = 32, ["CellPx"] = 10 };

    /// <summary>
    /// Brush and Color share the same eight stems and differ only in suffix. For example,
    /// ChromeInk2 is "TalraraV6ChromeInk2Brush" here and "TalraraV6ChromeInk2Color" in Color.
    /// </summary>
    public static class Brush
    {
        public const string Chrome = KeyPrefix + "ChromeBrush";
        public const string ChromeRaised = KeyPrefix + "ChromeRaisedBrush";
        public const string ChromeActive = KeyPrefix + "ChromeActiveBrush";
        public const string ChromeLine = KeyPrefix + "ChromeLineBrush";
        public const string ChromeInk = KeyPrefix + "ChromeInkBrush";
        public const string ChromeInk2 = KeyPrefix + "ChromeInk2Brush";
        public const string ChromeAccent = KeyPrefix + "ChromeAccentBrush";
        public const string ChromeOnAccent = KeyPrefix + "ChromeOnAccentBrush";
    }

    public static class Color
    {
        public const string Chrome = KeyPrefix + "ChromeColor";
        public const string ChromeRaised = KeyPrefix + "ChromeRaisedColor";
        public const string ChromeActive = KeyPrefix + "ChromeActiveColor";
        public const string ChromeLine = KeyPrefix + "ChromeLineColor";
        public const string ChromeInk = KeyPrefix + "ChromeInkColor";
        public const string ChromeInk2 = KeyPrefix + "ChromeInk2Color";
        public const string ChromeAccent = KeyPrefix + "ChromeAccentColor";
        public const string ChromeOnAccent = KeyPrefix + "ChromeOnAccentColor";
    }
}
