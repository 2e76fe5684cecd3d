/*
 * Declares the V5 component enums for tone, button kind and text style. Each has a few base
 * members numbered from 0, followed by many aliases that reuse a base value. Enum.Parse on any
 * alias name yields its base value, but turning a value back into text may return any name sharing
 * it, so compare values rather than strings.
 */
namespace Talrara.Design.V5;

/// <summary>
/// Neutral is 0 and Action is 1, so the numbers differ from Tone: Ok is 2 here but 1 there.
/// </summary>
public enum V5Tone
{
    Neutral,
    Action,
    Ok,
    Warn,
    Danger,
    Info,
    // Other names callers use for the same six tones.
    Warning = Warn, Caution = Warn, Possible = Warn, Alert = Warn,
    Bad = Danger, Error = Danger, Err = Danger, Fail = Danger, Crit = Danger, Critical = Danger,
    Negative = Danger, Blocked = Danger, Tampered = Danger,
    Success = Ok, Good = Ok, Positive = Ok, Done = Ok, Verified = Ok, Safe = Ok,
    Pending = Info, Progress = Info, Running = Info, Note = Info, Ice = Info,
    Accent = Action, Route = Action, Actual = Action, OperatorAction = Action, Poly = Action,
    Muted = Neutral, Quiet = Neutral, Offline = Neutral
}

/// <summary>
/// There are five base kinds, Primary 0 through DangerQuiet 4. Every alias resolves to Primary,
/// Secondary or Quiet, so no alias reaches a danger kind, unlike ButtonVariant.Warning.
/// </summary>
public enum V5ButtonKind
{
    Primary,
    Secondary,
    Quiet,
    Danger,
    DangerQuiet,
    // Other names callers use for the same kinds.
    Filled = Primary, Promoted = Primary, Accent = Primary,
    Outline = Secondary, Tonal = Secondary,
    Ghost = Quiet, Subtle = Quiet, Link = Quiet, Ink = Quiet
}

/// <summary>
/// The base members are FigureHero 0 through NumCell 9, in the same order as the TokensV5.Type
/// fields. For example, S11 and S12 both equal Caption (8), and S16 equals Title3 (4).
/// </summary>
public enum V5Style
{
    FigureHero,
    FigureKpi,
    Title1,
    Title2,
    Title3,
    Body,
    BodyStrong,
    Label,
    Caption,
    NumCell,
    // Other names callers use; each stands for one of the ten styles above.
    Display = FigureHero,
    Figure = FigureKpi, Stat = FigureKpi, MoneyLg = FigureKpi, FigureEmph = FigureKpi,
    Headline = Title1, TitleLarge = Title1,
    Title = Title2, H2 = Title2,
    H3 = Title3, Subtitle = Title3, Subhead = Title3, Subheadline = Title3, SectionTitle = Title3,
    TitleSmall = Title3, S16 = Title3,
    Prose = Body, Bodys = Body, BodyDefault = Body, Ui = Body, Lead = Body, Bullet = Body, Row = Body,
    Value = Body, Cell = Body, Callout = Body, Surface = Body, Short = Body, S14 = Body, S15 = Body,
    Strong = BodyStrong, Bold = BodyStrong, Emphasis = BodyStrong, BodyEmph = BodyStrong,
    BodyMedium = BodyStrong, Accent = BodyStrong,
    Overline = Label, LabelMd = Label, LabelSm = Label, SmallName = Label, SmallNameStrong = Label,
    Status = Label, Icon = Label, Button = Label, CaptionStrong = Label, MicroStrong = Label, S13 = Label,
    Small = Caption, Tiny = Caption, Footnote = Caption, Micro = Caption, Sub = Caption, Meta = Caption,
    Xs = Caption, Sm = Caption, BodySm = Caption, BodyS = Caption, BodySmall = Caption, Compact = Caption,
    Dense = Caption, S11 = Caption, S12 = Caption,
    Tabular = NumCell, Number = NumCell, Numeric = NumCell, Num = NumCell, Numeral = NumCell,
    Mono = NumCell, Money = NumCell, Amount = NumCell, Fig = NumCell, FigureSmall = NumCell, Total = NumCell
}
