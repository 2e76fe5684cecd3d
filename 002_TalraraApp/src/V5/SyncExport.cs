using System.Globalization;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Talrara.App.Data;
using Talrara.Calc;

namespace Talrara.App.V5;

/// <summary>
/// The two files the Sync page hands the person holding the pen — v4's <c>qInspect</c> «النسخ»
/// object and its <c>qSaveCSV</c>, generalised. Pure and Windows-free: they build the text the page
/// offers to <c>FileSavePicker</c>, so the byte-level shape of what leaves the device is tested
/// without opening a dialog.
/// </summary>
public static class SyncExport
{
    /// <summary>One row as text — the line the field copies ("نسخ") or e-mails, and the JSON member
    /// the export names. The outbound body is included the way v4 included it, because a failure is
    /// unreadable without knowing what was on the wire; a body that is not JSON is carried as one.</summary>
    public static string Json(QueueItem q, OutboxOp? op)
    {
        ArgumentNullException.ThrowIfNull(q);
        JsonObject o = new()
        {
            ["id"] = q.Id,
            ["label"] = q.Label,
            ["kind"] = q.Kind,
            ["state"] = q.State,
            ["reason"] = q.Detail.Length > 0 ? q.Detail : null,
            ["enteredAt"] = SiteClock.Stamp(q.At),
            ["attempts"] = q.Attempts,
            ["onThisDeviceOnly"] = q.Local,
        };
        if (op is not null)
        {
            o["operation"] = op.Operation;
            o["entity"] = op.Entity;
            o["method"] = op.Method;
            o["path"] = op.Path;
            // Body is only written when there is an outbox operation, so a row exported without
            // one carries no wire fields at all.
            o["body"] = Body(op.Payload);
        }
        return o.ToJsonString(Indented);
    }

    /// <summary>
    /// This field is initialised after Json in the text but before any call, because static
    /// initialisers run before the first member use.
    /// </summary>
    private static readonly JsonSerializerOptions Indented = new()
    {
        WriteIndented = true,
        // A body carries Arabic and a raw path; escaping them to \u00XX would make the copied text
        // unreadable to the person it is sent to.
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
    };

    private static JsonNode? Body(string? payload)
    {
        if (string.IsNullOrEmpty(payload)) return null;
        // Valid JSON is embedded as a tree; anything else falls back to a plain JSON string, so a
        // truncated body still exports.
        try { return JsonNode.Parse(payload); }
        catch (JsonException) { return JsonValue.Create(payload); }
    }

    /// <summary>The heading a spreadsheet offers, in reading order — and the order a line is laid
    /// out in, so the two cannot drift apart. «العملية» is the operation a delayed row was
    /// attempting, called by the name the office reads on a report rather than the wire path; «النوع»
    /// tells a fault from a wait without reading the reason.</summary>
    public static IReadOnlyList<string> CsvHeader { get; } =
        ["المعرّف", "العملية", "النوع", "الحالة", "السبب", "وقت الإدخال", "المحاولات"];

    /// <summary>
    /// The same rows as a UTF-8 (with BOM) CSV — Arabic survives Excel's non-UTF-8 guess only with
    /// the BOM, the same reason v4's blob carried one. Sent rows are omitted. v4 saved «أكثر الصفوف
    /// أهمية أولاً» after reordering so held came last and vanished with it; here rows keep their
    /// order, and a held row is kept rather than dropped — a spreadsheet is where a
    /// record that never saved must stay visible.
    /// </summary>
    public static string Csv(IEnumerable<QueueItem> rows)
    {
        // The BOM is the first character, before the header, because Excel only checks the start
        // of the file.
        StringBuilder sb = new("\uFEFF");
        sb.Append(string.Join(',', CsvHeader.Select(Cell))).Append("\r\n");
        // A null sequence gives a file with only the header; the only filter is the exact state
        // "sent", so every other state stays.
        foreach (QueueItem q in (rows ?? []).Where(r => r.State != "sent"))
        {
            // This array must follow CsvHeader's column order; reordering one without the other
            // shifts every column.
            sb.Append(string.Join(',', new[]
            {
                q.Id, q.Label, q.Kind, q.State, q.Detail, SiteClock.Stamp(q.At),
                q.Attempts.ToString(CultureInfo.InvariantCulture),
            }.Select(Cell)));
            sb.Append("\r\n");
        }
        return sb.ToString();
    }

    /// <summary>One cell escaped against spreadsheet formula injection: Excel evaluates a leading
    /// <c>= + - @</c> even inside quotes, and hostile request path text is imported into this CSV.
    /// A visible apostrophe forces text; RFC quoting remains for commas, quotes, and line breaks.</summary>
    public static string Cell(string? s)
    {
        string v = s ?? string.Empty;
        // The prefix goes on before quoting, so "=1,2" becomes "'=1,2" in quotes and the
        // apostrophe stays inside the cell.
        if (v.Length > 0 && v[0] is '=' or '+' or '-' or '@')
            v = "'" + v;
        // A cell without a comma, quote or line break stays unquoted; for example, a"b becomes
        // "a""b".
        if (v.IndexOfAny([',', '"', '\r', '\n']) < 0) return v;
        return "\"" + v.Replace("\"", "\"\"", StringComparison.Ordinal) + "\"";
    }

    /// <summary>«talrara-sync-&lt;id&gt;.json» — letters and digits only of the record key, a
    /// «row» fallback, so no record id can escape the downloads folder.</summary>
    public static string FileName(QueueItem q, string extension)
    {
        ArgumentNullException.ThrowIfNull(q);
        // Only ASCII letters, digits, '-' and '_' survive, so dots and slashes cannot form a path,
        // and the name is capped at 48 characters.
        string safe = new(q.Id.Where(c => char.IsAsciiLetterOrDigit(c) || c is '-' or '_').Take(48).ToArray());
        // An id with none of those characters, such as an all-Arabic one, falls back to "row".
        return $"talrara-sync-{(safe.Length > 0 ? safe : "row")}.{extension}";
    }

    /// <summary>«talrara-sync-&lt;toIsoDate(now)&gt;.csv» — v4's date name.</summary>
    public static string CsvName(DateTimeOffset now) => $"talrara-sync-{SiteClock.IsoToday(now)}.csv";

    /// <summary>The rows the office's one button re-offers: only «failed» — an operation the server
    /// refused, whatever the reason. «held» is refused for a structural reason that does not
    /// clear by being sent again; «waiting» is already its job. (v4's control was the icon-only
    /// «إعادة المحاولة».)</summary>
    public static IReadOnlyList<QueueItem> RetryAll(IEnumerable<QueueItem> rows)
        => [.. (rows ?? []).Where(r => r.State == "failed")];
}
