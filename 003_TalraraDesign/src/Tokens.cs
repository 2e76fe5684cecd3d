using System;
using System.Collections.Generic;

namespace Talrara.Design;

/// <summary>
/// A complete type token: the three properties a control styles a text element
/// with, and nothing else.
/// </summary>
public readonly record struct TypeStyle(double FontSize, double LineHeight, int FontWeight);

/// <summary>A face the shell registers. <see cref="File"/> is package-root relative.</summary>
public readonly record struct FontFace(int Weight, string ResourceKey, string FamilyName, string File);

/// <summary>
/// The executable token set.
/// </summary>
public static class Tokens
{
    // ---- space -------------------------------------------------------------

    public const double Space0 = 0;
    /// <summary>
    /// Spacing runs on a 4-unit step, and the suffix counts steps rather than units: Space8 is 8 ×
    /// 4 = 32. Missing numbers (7, 9, 11 and so on) are steps that have no token.
    /// </summary>
    public const double Space1 = 4;
    public const double Space2 = 8;
    public const double Space3 = 12;
    public const double Space4 = 16;
    public const double Space5 = 20;
    public const double Space6 = 24;
    public const double Space8 = 32;
    public const double Space10 = 40;
    public const double Space12 = 48;
    public const double Space16 = 64;

    /// <summary>The spacing steps by step number: S.S2 is Space2.</summary>
    public static class S
    {
        public const double S0 = Space0;
        public const double S1 = Space1;
        public const double S2 = Space2;
        public const double S3 = Space3;
        public const double S4 = Space4;
        public const double S5 = Space5;
        public const double S6 = Space6;
        public const double S8 = Space8;
        public const double S10 = Space10;
        public const double S12 = Space12;
        public const double S16 = Space16;
    }

    // ---- shape -------------------------------------------------------------

    public const double RadiusNone = 0;
    /// <summary>
    /// The small radii step by 2 and sit below RadiusControl (8) for edges tighter than a control.
    /// </summary>
    public const double RadiusSm = 2;
    public const double RadiusMd = 4;
    public const double RadiusLg = 6;
    /// <summary>
    /// 999 is far above half of any height in this file (at most 64 / 2 = 32). It stands for fully
    /// rounded ends rather than a measured radius.
    /// </summary>
    public const double RadiusPill = 999;

    /// <summary>Controls and software fields.</summary>
    public const double RadiusControl = 8;

    /// <summary>Software cards, panels, supports.</summary>
    public const double RadiusCard = 12;

    /// <summary>Materialization surfaces: attach/detach, reveal, inventory confirmation.</summary>
    public const double RadiusClay = 16;
    /// <summary>
    /// Sheet continues the 4-unit climb Control 8 → Card 12 → Clay 16 → Sheet 20.
    /// </summary>
    public const double RadiusSheet = 20;

    // ---- density: one control / cell system, two targets -------------------

    /// <summary>Field operations: inventory, remap, received confirmation.</summary>
    public const double RowField = 56;

    /// <summary>Office work surfaces.</summary>
    public const double RowOffice = 36;

    /// <summary>
    /// Control heights equal row heights at both densities (56 / 56 and 36 / 36), so a control
    /// fills its row with no vertical inset. Change each pair together.
    /// </summary>
    public const double ControlField = 56;
    public const double ControlOffice = 36;

    // ---- touch, computation ------------------------------------------------

    public const double TapMin = 48;
    /// <summary>
    /// Keypad keys are 16 units above TapMin, the floor for a touch target.
    /// </summary>
    public const double KeypadKey = 64;

    /// <summary>
    /// Numeral size at field density.
    /// </summary>
    public const double NumField = 18;

    /// <summary>
    /// NumField and NumOffice match the font sizes of Type.NumMd (18) and Type.NumSm (14).
    /// </summary>
    public const double NumOffice = 14;

    // ---- icon optical sizes ------------------------------------------------

    public const double IconSm = 16;
    public const double IconMd = 20;
    public const double IconLg = 24;

    // ---- editorial geometry ------------------------------------------------

    public const double HeaderH = 56;
    public const double BarH = 64;
    public const double RailW = 264;

    /// <summary>Page width for preview surfaces at A4 proportions.</summary>
    public const double PageA4W = 794;

    // ---- rules / line weight -----------------------------------------------

    public const double BorderThin = 1;

    /// <summary>
    /// Line weights step by 1 from BorderThin.
    /// </summary>
    public const double BorderMedium = 2;
    public const double BorderThick = 3;

    /// <summary>
    /// Opacities are fractions between 0 and 1.
    /// </summary>
    public const double OpacityDisabled = 0.45;
    public const double OpacityPending = 0.7;
    public const double OpacityGhost = 0.08;

    // ---- type: IBM Plex Sans Arabic families, one token set, two targets ----

    public const string FontFamilySansKey = "TalraraFontFamilySans";
    public const string FontFamilyNumKey = "TalraraFontFamilyNum";

    /// <summary>Family resource key for a weight; each weight is its own family.</summary>
    public static string FontFamilyKey(int weight) => weight switch
    {
        400 => "TalraraFontFamilyRegular",
        500 => "TalraraFontFamilyMedium",
        600 => "TalraraFontFamilySemiBold",
        700 => "TalraraFontFamilyBold",
        _ => throw new ArgumentOutOfRangeException(nameof(weight), weight, "IBM Plex Sans Arabic ships at 400, 500, 600 and 700."),
    };

    /// <summary>
    /// The faces the shell registers as app resources. The keys are the ones
    /// <see cref="FontFamilyKey"/> returns.
    /// </summary>
    public static IReadOnlyList<FontFace> FontFaces { get; } =
    [
        new(400, "TalraraFontFamilyRegular", "IBM Plex Sans Arabic", "IBMPlexSansArabic-Regular.ttf"),
        new(500, "TalraraFontFamilyMedium", "IBM Plex Sans Arabic Medm", "IBMPlexSansArabic-Medium.ttf"),
        new(600, "TalraraFontFamilySemiBold", "IBM Plex Sans Arabic SmBld", "IBMPlexSansArabic-SemiBold.ttf"),
        new(700, "TalraraFontFamilyBold", "IBM Plex Sans Arabic", "IBMPlexSansArabic-Bold.ttf"),
    ];

    /// <summary>
    /// Type styles at weights 400, 500 and 600.
    /// </summary>
    public static class Type
    {
        /// <summary>
        /// Every weight in this class must be one that FontFamilyKey accepts (400, 500, 600, 700).
        /// Any other weight throws ArgumentOutOfRangeException when its family is resolved.
        /// Headings add 8 units of leading: 36 → 44, 28 → 36, 22 → 30, 18 → 26.
        /// </summary>
        public static readonly TypeStyle Display = new(36, 44, 600);
        public static readonly TypeStyle Title = new(28, 36, 600);
        public static readonly TypeStyle Heading = new(22, 30, 600);
        public static readonly TypeStyle Subheading = new(18, 26, 600);

        /// <summary>
        /// Body line heights are 1.7 × size: 18 → 30.6, 16 → 27.2, 14 → 23.8.
        /// </summary>
        public static readonly TypeStyle BodyLg = new(18, 30.6, 400);
        public static readonly TypeStyle Body = new(16, 27.2, 400);
        public static readonly TypeStyle BodySm = new(14, 23.8, 400);
        /// <summary>
        /// BodyStrong differs from Body only in weight, so swapping the two leaves line height
        /// unchanged.
        /// </summary>
        public static readonly TypeStyle BodyStrong = new(16, 27.2, 600);

        /// <summary>Field labels. Weight 500; column heads use <see cref="LabelColumn"/>.</summary>
        public static readonly TypeStyle Label = new(14, 20, 500);

        /// <summary>
        /// Labels add 4 units of leading over their size (14 → 20, 12 → 16).
        /// </summary>
        public static readonly TypeStyle LabelSm = new(12, 16, 500);

        /// <summary>Column heads, figure headers, the anchor caption: semibold.</summary>
        public static readonly TypeStyle LabelColumn = new(12, 16, 600);

        /// <summary>Action labels: semibold on every surface.</summary>
        public static readonly TypeStyle Action = new(16, 24, 600);

        /// <summary>
        /// Action leading is 1.5 × size (16 → 24). The small variant uses 14 → 20.
        /// </summary>
        public static readonly TypeStyle ActionSm = new(14, 20, 600);

        /// <summary>
        /// Numeral styles. Weight rises with size.
        /// </summary>
        public static readonly TypeStyle NumXl = new(28, 36.4, 600);

        /// <summary>
        /// Numeral line heights are 1.3 × size (28 → 36.4, 22 → 28.6, 12 → 15.6), tighter than body
        /// text. Weight drops from 600 to 500 at 18 and below.
        /// </summary>
        public static readonly TypeStyle NumLg = new(22, 28.6, 600);
        public static readonly TypeStyle NumMd = new(18, 23.4, 500);
        public static readonly TypeStyle Num = new(16, 20.8, 500);
        public static readonly TypeStyle NumSm = new(14, 18.2, 500);
        public static readonly TypeStyle NumXs = new(12, 15.6, 500);
    }

    // ---- brush resource keys -----------------------------------------------

    /// <summary>
    /// Brush keys. The XAML shell and runtime code refer to brushes by these keys,
    /// not by copied color values.
    /// </summary>
    public static class Brush
    {
        // surfaces
        public const string SurfacePage = "TalraraSurfacePageBrush";

        /// <summary>
        /// Every key is "Talrara" + name + "Brush" and must equal the key of a brush resource the
        /// shell loads. Renaming on one side only leaves the lookup unresolved.
        /// </summary>
        public const string SurfaceRaised = "TalraraSurfaceRaisedBrush";
        public const string SurfaceSunken = "TalraraSurfaceSunkenBrush";
        public const string SurfaceInset = "TalraraSurfaceInsetBrush";
        public const string SurfaceSelected = "TalraraSurfaceSelectedBrush";
        public const string SurfaceOverlay = "TalraraSurfaceOverlayBrush";

        // ink
        public const string InkPrimary = "TalraraInkPrimaryBrush";

        public const string InkSecondary = "TalraraInkSecondaryBrush";
        public const string InkMuted = "TalraraInkMutedBrush";
        public const string InkInverse = "TalraraInkInverseBrush";

        // accent
        public const string Accent = "TalraraAccentBrush";
        public const string AccentStrong = "TalraraAccentStrongBrush";
        public const string AccentQuiet = "TalraraAccentQuietBrush";
        public const string AccentOn = "TalraraAccentOnBrush";

        // status signals
        public const string SignalOk = "TalraraSignalOkBrush";

        public const string SignalOkQuiet = "TalraraSignalOkQuietBrush";
        public const string SignalWarn = "TalraraSignalWarnBrush";
        public const string SignalWarnQuiet = "TalraraSignalWarnQuietBrush";
        public const string SignalDanger = "TalraraSignalDangerBrush";
        public const string SignalDangerQuiet = "TalraraSignalDangerQuietBrush";
        public const string SignalInfo = "TalraraSignalInfoBrush";
        public const string SignalInfoQuiet = "TalraraSignalInfoQuietBrush";
        public const string SignalOn = "TalraraSignalOnBrush";

        // chart series
        public const string Chart1 = "TalraraChart1Brush";

        public const string Chart2 = "TalraraChart2Brush";
        public const string Chart3 = "TalraraChart3Brush";

        // rules
        public const string RuleStrong = "TalraraRuleStrongBrush";

        public const string RuleSoft = "TalraraRuleSoftBrush";
        public const string RuleHeavy = "TalraraRuleHeavyBrush";

        // focus, state
        public const string FocusRing = "TalraraFocusRingBrush";

        public const string FocusRingInner = "TalraraFocusRingInnerBrush";
        public const string StateHover = "TalraraStateHoverBrush";
        public const string StatePress = "TalraraStatePressBrush";
        public const string StateHoverRail = "TalraraStateHoverRailBrush";
        public const string StatePressRail = "TalraraStatePressRailBrush";
        public const string AccentHover = "TalraraAccentHoverBrush";
        public const string Anchor = "TalraraAnchorBrush";

        // navigation rail (the shell chrome)
        public const string Rail = "TalraraRailBrush";

        public const string RailInk = "TalraraRailInkBrush";
        public const string RailInkMuted = "TalraraRailInkMutedBrush";
        public const string RailActive = "TalraraRailActiveBrush";
        public const string RailTick = "TalraraRailTickBrush";
        public const string RailEdge = "TalraraRailEdgeBrush";
        public const string FocusRingRail = "TalraraFocusRingRailBrush";
        public const string WashTop = "TalraraWashTopBrush";
        public const string ColumnWash = "TalraraColumnWashBrush";

        // depth
        public const string SurfaceGlass = "TalraraSurfaceGlassBrush";

        public const string GlassEdge = "TalraraGlassEdgeBrush";
        public const string ClayEdge = "TalraraClayEdgeBrush";

        // illustration channels
        public const string Illus1 = "TalraraIllus1Brush";

        public const string Illus2 = "TalraraIllus2Brush";
        public const string Illus3 = "TalraraIllus3Brush";
        public const string Illus4 = "TalraraIllus4Brush";
    }
}
