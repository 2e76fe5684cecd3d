using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The IPC unit's refusal SHAPES — decided in ONE place, like
/// <c>LifecycleModel.RefusalKey</c>, so the entry points' typed calls can never
/// answer the SAME server reply with different words.
/// </summary>
public enum IpcRefusal
{
    /// <summary>NO approved sheet: the probe declines silently and falls through
    /// to a normal form.</summary>
    NoApprovedSheets,

    /// <summary>The day lies outside the allowed period — an ordinary refusal,
    /// never a framed service fault; the user picks another day.</summary>
    PeriodFuture,

    /// <summary>Anything else: the server's own refusal, in the strings-only
    /// pipeline (the unit's <c>Words</c>).</summary>
    Other,
}

/// <summary>
/// The checks run in order: the sheets wording wins even when the field is also "to".
/// </summary>
public static class IpcRefusals
{
    /// <summary>The shape of one failed call: words naming the sheets mean no
    /// approved sheet; a refusal whose field is <c>to</c> is the date arm;
    /// everything else, including no error at all, is <c>Other</c>.</summary>
    public static IpcRefusal Of(ReadError? e) =>
        e is null ? IpcRefusal.Other
        : e.Words.Contains("الذرعات", StringComparison.Ordinal) ? IpcRefusal.NoApprovedSheets
        : e.Field == "to" ? IpcRefusal.PeriodFuture
        : IpcRefusal.Other;
}
