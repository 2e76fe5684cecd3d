using System.Globalization;
using System.Security;
using System.Text;
using Talrara.App.Data;
using Talrara.App.V5;

namespace Talrara.App.Services.Notify;

/// <summary>
/// The app's own toast for one event, and the talrara: link it opens. The link is the notifier's
/// (<c>talrara://notify?kind=…&amp;screen=…&amp;projectId=…</c>): the kind and the target's fields
/// as query pairs, so a click on either process's toast routes the same way. <c>talrara://home</c>
/// names no place and routes nowhere.
/// </summary>
public static class NotifyToast
{
    /// <summary>The route a link names: the target and the event kind, or null for a link that names
    /// no place (the home link, another scheme, no screen).</summary>
    public static (NavTarget Target, string? Id)? Parse(string? link)
    {
        if (!Uri.TryCreate(link, UriKind.Absolute, out var uri)
            || !uri.Scheme.Equals("talrara", StringComparison.OrdinalIgnoreCase)
            || !uri.Host.Equals("notify", StringComparison.OrdinalIgnoreCase))
            return null;
        var q = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (var pair in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var kv = pair.Split('=', 2);
            // The last of a repeated name wins.
            q[Uri.UnescapeDataString(kv[0])] = kv.Length == 2 ? Uri.UnescapeDataString(kv[1]) : string.Empty;
        }
        string? Get(string name) => q.TryGetValue(name, out var v) && v.Length > 0 ? v : null;
        if (Get("screen") is not { } screen) return null;
        int? no = int.TryParse(Get("no"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : null;
        var target = new NavTarget(screen, Get("projectId"), Get("code"), Get("sheetId"), no,
            Get("variationId"), Get("priceId"), Get("personId"), Get("entryId"), Get("jobId"))
        { StatementId = Get("statementId") };
        return (target, Get("kind"));
    }

    /// <summary>The link an event's toast opens.</summary>
    public static string Link(NotifyEvent e)
    {
        ArgumentNullException.ThrowIfNull(e);
        var t = e.Target ?? NavTarget.Sync;
        var pairs = new List<(string, string?)>
        {
            ("kind", e.Kind), ("screen", t.Screen), ("projectId", t.ProjectId ?? e.ProjectId), ("code", t.Code),
            ("sheetId", t.SheetId), ("no", t.No?.ToString(CultureInfo.InvariantCulture)),
            ("variationId", t.VariationId), ("priceId", t.PriceId), ("personId", t.PersonId),
            ("entryId", t.EntryId), ("jobId", t.JobId), ("statementId", t.StatementId),
        };
        var b = new StringBuilder("talrara://notify");
        var sep = '?';
        foreach (var (name, value) in pairs)
        {
            if (string.IsNullOrEmpty(value)) continue;
            b.Append(sep).Append(name).Append('=').Append(Uri.EscapeDataString(value));
            sep = '&';
        }
        return b.ToString();
    }

    /// <summary>The toast's title and body: the kind's words, then the project's name and the
    /// reference. An unknown kind shows the brand.</summary>
    public static (string Title, string Body) Text(NotifyEvent e, string? project)
    {
        ArgumentNullException.ThrowIfNull(e);
        Words t = C.T;
        var (title, reference) = NotifyText.Known(e.Kind, t)
            ? NotifyText.Kind(e.Kind, e.Ref, t)
            : (t("shell:brand.name"), string.Empty);
        var body = project is { Length: > 0 }
            ? reference.Length > 0 ? project + " · " + reference : project
            : reference;
        return (title, body);
    }

    /// <summary>The toast's XML, opening <see cref="Link"/> in this app.</summary>
    public static string Xml(NotifyEvent e, string? project)
    {
        static string Esc(string s) => SecurityElement.Escape(s) ?? string.Empty;
        var (title, body) = Text(e, project);
        var b = new StringBuilder();
        b.Append("<toast launch=\"").Append(Esc(Link(e))).Append("\" displayTimestamp=\"")
            .Append(e.At.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture)).Append("\">");
        b.Append("<visual lang=\"ar-IQ\"><binding template=\"ToastGeneric\">");
        b.Append("<text hint-maxLines=\"2\">").Append(Esc(title)).Append("</text>");
        if (body.Length > 0) b.Append("<text>").Append(Esc(body)).Append("</text>");
        b.Append("</binding></visual>");
        b.Append("<actions><action content=\"").Append(Esc(C.T("notify:open"))).Append("\" arguments=\"")
            .Append(Esc(Link(e))).Append("\"/></actions>");
        b.Append("</toast>");
        return b.ToString();
    }
}
