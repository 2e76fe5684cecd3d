namespace Talrara.App.Services.Notify;

/// <summary>
/// The toast's words, worked out once: the kind is looked up as a catalog key and the
/// reference is shown beside it, never concatenated into the words themselves — a word
/// sent is a word shown.
/// </summary>
public static class NotifyText
{
    /// <summary>The kind key for a rain warning.</summary>
    public const string WeatherKind = "weather-rain";

    /// <summary>
    /// kinds[cost-statement-questioned]; when the catalog lacks it, the shell's own
    /// costQuestioned sentence stands in.
    /// </summary>
    public const string CostQuestionedKind = "cost-statement-questioned";
    /// <summary>
    /// Shown in the shared NotifyText surface as the application's capability name.
    /// </summary>
    public const string AppCaps = "costplus";

    /// <summary>
    /// RLM + LRE…PDF + RLM: a business reference embedded in running banner text cannot
    /// take on the surface's direction or reorder around it.
    /// </summary>
    private const string Rlm = "\u200F";
    /// <summary>
    /// LRE opens an embedded left-to-right run that PDF closes; the RLM marks outside anchor it to
    /// the surrounding right-to-left text.
    /// </summary>
    private const string Lre = "\u202A";
    private const string Pdf = "\u202C";

    /// <summary>Wraps <paramref name="s"/> in the directional marks.</summary>
    public static string Isolate(string s) => Rlm + Lre + s + Pdf + Rlm;

    /// <summary>
    /// The toast's title and reference. The kind is a catalog key and the argument is every
    /// server-supplied value, transported separately and never concatenated into the key.
    /// </summary>
    public static (string Title, string Reference) Kind(string kind, string? reference, Words t)
    {
        ArgumentNullException.ThrowIfNull(kind);
        ArgumentNullException.ThrowIfNull(t);
        // A compiled catalog always has these keys. Missing only happens when the caller
        // built Words.Null or a test double that did not provide the key set.
        string title = kind == CostQuestionedKind && t("notify:kinds." + kind) == "notify:kinds." + kind
            ? t("shell:r12.notify.costQuestioned")
            : t("notify:kinds." + kind);
        // A null reference is treated as empty, which yields an empty reference line for every
        // kind.
        string r = reference ?? "";
        string id = r.Length == 0 ? ""
            : kind is "ipc-submitted" or "ipc-certified" or "ipc-returned"
                or "payment-recorded"
                   // A reference rides inside the directional mark pair so it keeps
                   // its own direction in the banner.
                   ? t("notify:refs.ipc") + " " + Isolate(r)
                : kind == "final-prepared"
                   ? t("notify:refs.revision") + " " + Isolate(r)
                : kind == "final-agreed"
                   ? t("closeout:checks.party." + r)
                : kind == "retention-released"
                   ? t("notify:refs." + r)
                   // A test notification shows no reference.
                   : kind == "test" ? ""
                   // An unknown kind's reference is shown as it came.
                   : Isolate(r);
        return (title, id);
    }

    /// <summary>
    /// Kinds this build's own tables cover locally.
    /// </summary>
    public static bool Known(string kind, Words t)
    {
        ArgumentNullException.ThrowIfNull(t);
        string missing = "notify:kinds." + kind;
        // A key that looks up to itself is missing; cost-statement-questioned counts as known
        // through its fallback sentence.
        return t(missing) != missing
            || kind == CostQuestionedKind;
    }
}
