namespace Talrara.App.Services.Notify;

/// <summary>
/// One toast's presentation — a title, a body, and the instance attribution.
/// </summary>
public sealed record ToastWords
{
    public ToastWords(string title, string body, string? attribution = null)
    {
        Title = title;
        Body = body;
        Attribution = attribution;
    }

    public string Title { get; init; }
    public string Body { get; init; }

    /// <summary>The instance attribution.</summary>
    public string? Attribution { get; init; }
}

public static class NotifyText
{
    private const string IsolateStart = "\u200F\u202A"; // RLM + LRE
    private const string IsolateEnd = "\u202C\u200F"; // PDF + RLM

    /// <summary>Wraps text in RLM+LRE … PDF+RLM.</summary>
    public static string Isolate(string text) => IsolateStart + text + IsolateEnd;

    /// <summary>Title and body for one kind; an empty reference gives an empty body.</summary>
    public static (string Title, string Body) Kind(string kind, string? reference, Words t)
    {
        ArgumentNullException.ThrowIfNull(kind);
        ArgumentNullException.ThrowIfNull(t);
        string title = kind == "cost-statement-questioned"
            && t("notify:kinds." + kind) == "notify:kinds." + kind
                ? t("shell:r12.notify.costQuestioned")
                : t("notify:kinds." + kind);
        string raw = reference ?? string.Empty;
        string body = raw.Length == 0 ? string.Empty : kind switch
        {
            "ipc-submitted" or "ipc-certified" or "ipc-returned" or "payment-recorded"
                => t("notify:refs.ipc") + " " + Isolate(raw),
            "final-prepared" => t("notify:refs.revision") + " " + Isolate(raw),
            "final-agreed" => t("closeout:checks.party." + raw),
            "retention-released" => t("notify:refs." + raw),
            "test" => string.Empty, // bodyless
            _ => Isolate(raw),
        };
        return (title, body);
    }

    /// <summary>A kind whose key falls back to itself is unknown
    /// (<c>cost-statement-questioned</c> excepted: its key is under {@c shell:}).</summary>
    public static bool Known(string kind, Words t)
    {
        ArgumentNullException.ThrowIfNull(t);
        string probe = "notify:kinds." + kind;
        return t(probe) != probe || kind == "cost-statement-questioned";
    }
}
