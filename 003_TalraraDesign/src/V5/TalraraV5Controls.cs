namespace Talrara.Design.V5;

/// <summary>
/// V5Tone has Neutral and Action in place of Default and Muted, so mapping from Tone is not one to
/// one.
/// </summary>
public enum V5Tone
{
    Neutral,
    Action,
    Ok,
    Warn,
    Danger,
    Info
}

public enum V5ButtonKind
{
    Primary,
    Secondary,
    Quiet,
    Danger,
    DangerQuiet
}

/// <summary>
/// The names mirror the TypeStyle members in TokensV5.Type; keep the two lists aligned.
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
    NumCell
}
