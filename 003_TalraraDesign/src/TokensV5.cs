/*
 * Declares the V5 design tokens as compile-time data: string keys naming brush and color
 * resources, pixel breakpoints and gaps, millisecond durations, density scales, corner radii and
 * type ramps, plus shared enums for tones, column kinds, button and card variants, themes,
 * connection states, density and number sizes. Brush and Color list the same role names, and each
 * key differs only in its Brush or Color suffix, so a role added to one family needs its twin in
 * the other. Radius is the only family whose values come from a method call on every read. The
 * other families are consts, or readonly statics built once when their class is initialized.
 * Several enums carry alias members that reuse a base member's value rather than adding new
 * values.
 */
using System;
using Microsoft.UI.Xaml;

namespace Talrara.Design;

/// <summary>
/// مرآة typed للـ token names التي تُكتب في ResourceDictionaries
/// (`TalraraV5*Brush`, `TalraraV5*Color`).
/// <para>
/// Value-less constants here are resource KEYS. Use the <c>Brush</c>/<c>Color</c>
/// families below when code needs the resource key of a brush or a color.
/// </para>
/// </summary>
public static class TokensV5
{
    /// <summary>مفاتيح أسطح الطبقات (brushes).</summary>
    public static class Brush
    {
        /// <summary>
        /// The compiler cannot check that a key exists in any dictionary, so a mismatch shows up
        /// only when the resource is looked up. Because these are const, code in other assemblies
        /// compiles the string into itself, so renaming a key needs those callers rebuilt.
        /// </summary>
        public const string Canvas       = "TalraraV5CanvasBrush";
        public const string Panel        = "TalraraV5PanelBrush";
        public const string Sunken       = "TalraraV5SunkenBrush";
        public const string Line         = "TalraraV5LineBrush";
        public const string LineStrong   = "TalraraV5LineStrongBrush";
        public const string LineRaised   = "TalraraV5LineRaisedBrush";
        public const string Ink          = "TalraraV5InkBrush";
        public const string Ink2         = "TalraraV5Ink2Brush";
        public const string Ink3         = "TalraraV5Ink3Brush";
        public const string InkInverse   = "TalraraV5InkInverseBrush";
        public const string Action       = "TalraraV5ActionBrush";
        public const string ActionHover  = "TalraraV5ActionHoverBrush";
        /// <summary>Route role for strong action/selection surfaces; not semantic warning.</summary>
        public const string ActionStrong = "TalraraV5ActionStrongBrush";
        public const string ActionQuiet  = "TalraraV5ActionQuietBrush";
        public const string ActionOn     = "TalraraV5ActionOnBrush";
        public const string Focus        = "TalraraV5FocusBrush";
        /// <summary>الحلقة الداخلية للـ focus.</summary>
        public const string FocusInner   = "TalraraV5FocusInnerBrush";
        public const string Hover        = "TalraraV5HoverBrush";
        public const string Press        = "TalraraV5PressBrush";
        public const string Scrim        = "TalraraV5ScrimBrush";
        public const string NavBg        = "TalraraV5NavBgBrush";
        public const string NavInk       = "TalraraV5NavInkBrush";
        public const string NavInkActive = "TalraraV5NavInkActiveBrush";
        public const string NavActive    = "TalraraV5NavActiveBrush";
        public const string NavHover     = "TalraraV5NavHoverBrush";
        public const string NavTick      = "TalraraV5NavTickBrush";
        public const string Ok           = "TalraraV5OkBrush";
        public const string Warn         = "TalraraV5WarnBrush";
        public const string Danger       = "TalraraV5DangerBrush";
        public const string DangerOn     = "TalraraV5DangerOnBrush";
        public const string WarnQuiet    = "TalraraV5WarnQuietBrush";
        public const string OkQuiet      = "TalraraV5OkQuietBrush";
        public const string DangerQuiet  = "TalraraV5DangerQuietBrush";
        public const string Info         = "TalraraV5InfoBrush";
        public const string InfoQuiet    = "TalraraV5InfoQuietBrush";
        public const string TapeTrack    = "TalraraV5TapeTrackBrush";
        public const string TapeContract = "TalraraV5TapeContractBrush";
        public const string TapeVar      = "TalraraV5TapeVarBrush";
        public const string TapeExec     = "TalraraV5TapeExecBrush";
        public const string TapeOver     = "TalraraV5TapeOverBrush";
        public const string Chart1        = "TalraraV5Chart1Brush";
        public const string Chart2        = "TalraraV5Chart2Brush";
        public const string Chart3        = "TalraraV5Chart3Brush";
        public const string DataChanged   = "TalraraV5DataChangedBrush";
        public const string RowDirty      = "TalraraV5RowDirtyBrush";
    }

    /// <summary>مفاتيح ألوان الـ palette الخام.</summary>
    public static class Color
    {
        /// <summary>
        /// Each Color key is the matching Brush key with the suffix swapped, for example Canvas
        /// gives TalraraV5CanvasBrush and TalraraV5CanvasColor.
        /// </summary>
        public const string Canvas        = "TalraraV5CanvasColor";
        public const string Panel         = "TalraraV5PanelColor";
        public const string Sunken        = "TalraraV5SunkenColor";
        public const string Line          = "TalraraV5LineColor";
        public const string LineStrong    = "TalraraV5LineStrongColor";
        public const string LineRaised    = "TalraraV5LineRaisedColor";
        public const string Ink           = "TalraraV5InkColor";
        public const string Ink2          = "TalraraV5Ink2Color";
        public const string Ink3          = "TalraraV5Ink3Color";
        public const string InkInverse    = "TalraraV5InkInverseColor";
        public const string Action        = "TalraraV5ActionColor";
        public const string ActionHover   = "TalraraV5ActionHoverColor";
        /// <summary>Route role for strong action/selection surfaces; not semantic warning.</summary>
        public const string ActionStrong  = "TalraraV5ActionStrongColor";
        public const string ActionQuiet   = "TalraraV5ActionQuietColor";
        public const string ActionOn      = "TalraraV5ActionOnColor";
        public const string Focus         = "TalraraV5FocusColor";
        public const string FocusInner    = "TalraraV5FocusInnerColor";
        public const string Hover         = "TalraraV5HoverColor";
        public const string Press         = "TalraraV5PressColor";
        public const string Scrim         = "TalraraV5ScrimColor";
        public const string NavBg         = "TalraraV5NavBgColor";
        public const string NavInk        = "TalraraV5NavInkColor";
        public const string NavInkActive  = "TalraraV5NavInkActiveColor";
        public const string NavActive     = "TalraraV5NavActiveColor";
        public const string NavHover      = "TalraraV5NavHoverColor";
        public const string NavTick       = "TalraraV5NavTickColor";
        public const string Ok            = "TalraraV5OkColor";
        public const string Warn          = "TalraraV5WarnColor";
        public const string Danger        = "TalraraV5DangerColor";
        public const string DangerOn      = "TalraraV5DangerOnColor";
        public const string WarnQuiet     = "TalraraV5WarnQuietColor";
        public const string OkQuiet       = "TalraraV5OkQuietColor";
        public const string DangerQuiet   = "TalraraV5DangerQuietColor";
        public const string Info          = "TalraraV5InfoColor";
        public const string InfoQuiet     = "TalraraV5InfoQuietColor";
        public const string TapeTrack     = "TalraraV5TapeTrackColor";
        public const string TapeContract  = "TalraraV5TapeContractColor";
        public const string TapeVar       = "TalraraV5TapeVarColor";
        public const string TapeExec      = "TalraraV5TapeExecColor";
        public const string TapeOver      = "TalraraV5TapeOverColor";
        public const string Chart1        = "TalraraV5Chart1Color";
        public const string Chart2        = "TalraraV5Chart2Color";
        public const string Chart3        = "TalraraV5Chart3Color";
        public const string DataChanged   = "TalraraV5DataChangedColor";
        public const string RowDirty      = "TalraraV5RowDirtyColor";
    }

    /// <summary>نقاط الانكسار (px).</summary>
    public static class Layout
    {
        /// <summary>
        /// The breakpoints ascend, 600 &lt; 840 &lt; 1200 &lt; 1536. They are doubles, so they
        /// compare with double widths such as FrameworkElement.ActualWidth without a cast.
        /// </summary>
        public const double Sm = 600;
        public const double Md = 840;
        public const double Lg = 1200;
        public const double Xl = 1536;
        /// <summary>
        /// Column is defined as Xl instead of repeating 1536, so changing Xl moves Column with it
        /// at compile time.
        /// </summary>
        public const double Column    = Xl;
        public const double Reading   = 760;
        public const double GutterBase = 16;
        public const double GutterSm  = 24;
        public const double GutterLg  = 32;
    }

    /// <summary>Gaps between stacked items (px).</summary>
    public static class Space
    {
        /// <summary>
        /// The steps are doubles in the same pixel unit as Layout, so they can be passed to a
        /// Thickness directly.
        /// </summary>
        public const double XS = 4;
        public const double SM = 8;
    }

    /// <summary>الإيقاع الزمني (ms).</summary>
    public static class Motion
    {
        /// <summary>state change (hover, selection, focus).</summary>
        public const int Instant = 80;
        /// <summary>tooltip, menu dismiss, ripple microstep.</summary>
        public const int Fast    = 140;
        /// <summary>drawer/popover/sidebar reveal.</summary>
        public const int Base    = 200;
        /// <summary>كشف المحتوى، progress.</summary>
        public const int Slow    = 280;
        /// <summary>one-shot feedback must stay visible enough for adult users.</summary>
        public const int Changed = 600;
        /// <summary>shimmer loop.</summary>
        public const int Shimmer = 1500;

        /// <summary>تأخير ظهور الـ tooltip عند الـ hover.</summary>
        public const int TooltipDelay = 400;
        /// <summary>reduce override ceiling.</summary>
        public const int ReducedCap   = 120;
    }

    /// <summary>مقاييس الكثافة.</summary>
    public static class Density
    {
        /// <summary>
        /// Each scale passes seven numbers to DensityScale by position, so their order must match
        /// its constructor. TouchOffice and Field raise several of Office's values, Field lowers
        /// the fourth from 16 to 12, and all three share 64 last. Inside TokensV5 the name Density
        /// means this class, not the Density enum below, which must be written
        /// Talrara.Design.Density here.
        /// </summary>
        public static readonly DensityScale Office       = new(40, 36, 12, 16, 32, 24, 64);
        public static readonly DensityScale TouchOffice  = new(44, 44, 12, 16, 44, 44, 64);
        public static readonly DensityScale Field        = new(56, 52, 16, 12, 48, 48, 64);
    }

    /// <summary>سلم الانحناء — Pill هو الاستثناء للدائرات/الشرائح فقط.</summary>
    public static class Radius
    {
        /// <summary>
        /// These are properties, not constants, so each read calls DesignLayer.Radius again with
        /// the role name and a number. They cannot appear where a compile-time constant is
        /// required, such as attribute arguments or switch case labels.
        /// </summary>
        public static double None    => DesignLayer.Radius("None", 0);
        public static double Control => DesignLayer.Radius("Control", 8);
        public static double Card    => DesignLayer.Radius("Card", 12);
        public static double Overlay => DesignLayer.Radius("Overlay", 16);
        public static double Sheet   => DesignLayer.Radius("Sheet", 20);
        public static double Pill    => DesignLayer.Radius("Pill", 9999);
    }

    /// <summary>سلم الخط (size، line height، weight) للنمطين.</summary>
    public static class Type
    {
        /// <summary>
        /// Inside TokensV5 the name Type means this nested class and hides System.Type from the
        /// using directive, so reflection code here must write System.Type.
        /// </summary>
        public static class Office
        {
            /// <summary>
            /// Office and Field use the same ten style names as the base members of V5Style. Field
            /// enlarges body text (Body 15 to 17) but shrinks figures and large titles (FigureHero
            /// 44 to 36, Title1 28 to 22), while Title3 stays 17/28 in both.
            /// </summary>
            public static readonly TypeStyle FigureHero = new(44, 52, 600);
            public static readonly TypeStyle FigureKpi  = new(24, 32, 600);
            public static readonly TypeStyle Title1     = new(28, 40, 600);
            public static readonly TypeStyle Title2     = new(20, 32, 600);
            public static readonly TypeStyle Title3     = new(17, 28, 600);
            public static readonly TypeStyle Body       = new(15, 26, 400);
            public static readonly TypeStyle BodyStrong = new(15, 26, 500);
            public static readonly TypeStyle Label      = new(13, 20, 500);
            public static readonly TypeStyle Caption    = new(12, 18, 400);
            public static readonly TypeStyle NumCell    = new(15, 20, 500);
        }
        /// <summary>
        /// Field declares the same members with the same types as Office, so code written against
        /// one compiles against the other by swapping the class name.
        /// </summary>
        public static class Field
        {
            public static readonly TypeStyle FigureHero = new(36, 44, 600);
            public static readonly TypeStyle FigureKpi  = new(22, 30, 600);
            public static readonly TypeStyle Title1     = new(22, 32, 600);
            public static readonly TypeStyle Title2     = new(19, 30, 600);
            public static readonly TypeStyle Title3     = new(17, 28, 600);
            public static readonly TypeStyle Body       = new(17, 30, 400);
            public static readonly TypeStyle BodyStrong = new(17, 30, 500);
            public static readonly TypeStyle Label      = new(15, 22, 500);
            public static readonly TypeStyle Caption    = new(13, 20, 400);
            public static readonly TypeStyle NumCell    = new(18, 24, 600);
        }
    }
}

/// <summary>
/// Members count up from 0, Default through Muted 5, so default(Tone) is Default.
/// </summary>
public enum Tone
{
    Default,
    Ok,
    Warn,
    Danger,
    Info,
    Muted,
    // Other names callers use for the same tones.
    Neutral = Default,
    /// <summary>
    /// Each alias shares a base value, so Tone.Success == Tone.Ok. A switch cannot list Ok and
    /// Success as separate cases, and ToString or Enum.GetName on a shared value may return either
    /// name.
    /// </summary>
    Success = Ok,
    Amber = Warn,
    Teal = Info
}

/// <summary>نوع العمود في جدول الحساب.</summary>
public enum ColumnKind
{
    Text,
    Number,
    Money,
    Rate,
    Quantity,
    Date,
    Status,
    Custom,
    /// <summary>A code (BoQ item, contract number) in the numeral face.</summary>
    Token,
    /// <summary>
    /// Count is Number's value 1, not a new kind, so nothing can treat Count differently from
    /// Number. Token, declared after Custom, is 8.
    /// </summary>
    Count = Number
}

public enum ButtonVariant
{
    Primary,
    Secondary,
    Quiet,
    Ghost,
    Danger,
    Filled = Primary,
    Outlined = Secondary,
    /// <summary>
    /// Warning equals Danger (4), so the two are indistinguishable once assigned; Filled is 0 and
    /// Outlined is 1.
    /// </summary>
    Warning = Danger
}

public enum CardVariant
{
    Flat,
    Raised,
    Locked
}

/// <summary>
/// Values follow declaration order, Light 0 to Paper 4, so inserting a member renumbers every
/// member after it.
/// </summary>
public enum TalraraThemeId
{
    Light,
    Field,
    V6,
    SharpPublic,
    Paper
}

public enum Connection
{
    Online,
    Offline,
    Syncing,
    Saved,
    /// <summary>Offline work waiting in the outbox to be sent.</summary>
    Queued
}

/// <summary>كثافة يختارها المستخدم وليست breakpoint.</summary>
public enum Density
{
    /// <summary>
    /// Field is 0, so an unset Density value is Field, not Office.
    /// </summary>
    Field,
    Office
}

/// <summary>رقم بسطر واحد؛ xl مقصور على الرقم القيادي (KPI/بطاقة/الإحصائية الرسمية).</summary>
public enum NumSize
{
    /// <summary>
    /// Inherit is 0, so default(NumSize) and the alias None both mean Inherit. The other sizes run
    /// Xl 1 down to Xs 6, and Hero and XLarge both equal Xl.
    /// </summary>
    Inherit,
    Xl,
    Lg,
    Md,
    Base,
    Sm,
    Xs,
    // Other names callers use for the same sizes.
    None = Inherit,
    Hero = Xl,
    XLarge = Xl,
    Body = Base,
    Compact = Sm,
    Micro = Xs
}
