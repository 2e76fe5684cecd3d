using System.Text;
using System.Text.Json;
using Talrara.App.V5;

namespace Talrara.App.Data;

/// <summary>حالة الوصول إلى الحساب.</summary>
public sealed record AccessState(AccessMode Mode, DateTimeOffset? Until = null, string? Words = null)
{
    /// <summary>
    /// Grace keeps write access; only read-only and suspended modes block writes.
    /// </summary>
    public bool Writable => Mode is AccessMode.Full or AccessMode.Grace;

    /// <summary>الأيام الباقية في فترة السماح، وإلا لا شيء.</summary>
    public int? DaysLeft(DateTimeOffset now)
    {
        if (Mode != AccessMode.Grace || Until is not { } u) return null;
        var days = (u - now).TotalDays;
        // Partial days round up and past deadlines clamp to zero; for example 1.2 days left gives
        // 2, and -3 gives 0.
        return days <= 0 ? 0 : (int)Math.Ceiling(days);
    }

    public static AccessState FullAccess { get; } = new(AccessMode.Full);
}

/// <summary>
/// يقرأ رأسَ الوصول من كل استجابة ويحفظ الحالة الحالية.
/// </summary>
public static class AccessTracker
{
    public const string Header = "X-Talrara-Access";
    public const string UntilHeader = "X-Talrara-Access-Until";

    private static readonly object Gate = new();
    public static AccessState Current { get; private set; } = AccessState.FullAccess;

    /// <summary>يُستدعى حين تتغير الحالة فقط، لا مع كل استجابة.</summary>
    public static event Action<AccessState>? Changed;

    /// <summary>
    /// Any unknown or missing header value maps to full access.
    /// </summary>
    public static AccessMode Parse(string? value) => value switch
    {
        "grace" => AccessMode.Grace,
        "read-only" => AccessMode.ReadOnly,
        "suspended" => AccessMode.Suspended,
        _ => AccessMode.Full,
    };

    /// <summary>
    /// يقرأ الرأس. الكلمات تبقى ما بقي الوضع نفسه، وعند 403 يُؤخذ عنوان الرفض من الجسم إن وُجد.
    /// بلا رأس، يعود الوصول كاملًا بعد ردٍّ ناجح لمستخدم مسجَّل.
    /// </summary>
    public static void Note(int status, string? header, string? until, bool signedIn,
        string? body = null)
    {
        AccessState next;
        lock (Gate)
        {
            if (header is not null)
            {
                var mode = Parse(header);
                // Words are kept only while the mode stays the same; a mode change drops them
                // unless a 403 body supplies new ones.
                var words = mode == Current.Mode ? Current.Words : null;
                if (status == 403 && ProblemTitle(body) is { } w) words = w;
                DateTimeOffset? u = null;
                // The until time is read only in grace mode and only if it parses with the
                // invariant culture; otherwise it stays null.
                if (mode == AccessMode.Grace
                    && DateTimeOffset.TryParse(until, System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.RoundtripKind, out var d))
                    u = d;
                next = new AccessState(mode, u, words);
            }
            else if (signedIn && status is >= 200 and < 300)
                next = AccessState.FullAccess;
            else
                return;
            // Records compare by value, so a response that repeats the current state raises no
            // Changed event.
            if (next == Current) return;
            Current = next;
        }
        // من خارج القفل: المشترك قد يعيد الدخول.
        Changed?.Invoke(next);
    }

    /// <summary>خروج: يُمسح ولا يبقى رأس قديم.</summary>
    public static void Reset()
    {
        lock (Gate)
        {
            // Resetting while already at full access raises no event.
            if (Current == AccessState.FullAccess) return;
            Current = AccessState.FullAccess;
        }
        Changed?.Invoke(AccessState.FullAccess);
    }

    /// <summary>
    /// عنوان الرفض من جسم المشكلة، إن كان رفضَ قراءةٍ فقط أو تعليقًا — وإلا لا شيء.
    /// </summary>
    public static string? ProblemTitle(string? body)
    {
        if (string.IsNullOrWhiteSpace(body)) return null;
        try
        {
            using var doc = JsonDocument.Parse(body);
            var r = doc.RootElement;
            if (r.ValueKind != JsonValueKind.Object) return null;
            var type = S(r, "type") ?? string.Empty;
            var detail = S(r, "detail") ?? string.Empty;
            // A title is returned only for the two read-only or suspended problems, matched on
            // detail or on the end of the type URI, and only when the title is non-empty.
            return (detail is "subscription-read-only" or "organisation-suspended"
                   || type.EndsWith("/subscription-read-only", StringComparison.Ordinal)
                   || type.EndsWith("/organisation-suspended", StringComparison.Ordinal))
                   && S(r, "title") is { Length: > 0 } text ? text : null;
        }
        catch (JsonException) { return null; }
    }

    private static string? S(JsonElement r, string k) =>
        r.TryGetProperty(k, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
}

/// <summary>
/// تعطيلٌ مؤقت للنظام للصيانة، يُعرف من ردود 503.
/// </summary>
public static class MaintenanceTracker
{
    public const string Header = "X-Talrara-Maintenance";
    public const string Problem = "maintenance";

    private static readonly object Gate = new();
    public static bool On { get; private set; }
    public static string? Words { get; private set; }

    /// <summary>يُستدعى حين تتغير الحالة فقط.</summary>
    public static event Action? Changed;

    public static void Note(bool on, string? words = null)
    {
        lock (Gate)
        {
            // When turning on with blank words the previous words are kept; turning off always
            // clears them.
            var text = on ? string.IsNullOrWhiteSpace(words) ? Words : words.Trim() : null;
            if (on == On && text == Words) return;
            On = on;
            Words = text;
        }
        Changed?.Invoke();
    }

    /// <summary>
    /// أهذا الرد رفضُ صيانة؟ 503 وحده، مع الرأس أو جسم مشكلة الصيانة.
    /// </summary>
    public static (bool On, string? Words) RefusalOf(int status, string? header, string? body)
    {
        if (status != 503) return (false, null);
        // The header counts only when it equals "1"; any other value depends on the body to mark
        // maintenance.
        var marked = header == "1";
        string? words = null;
        if (!string.IsNullOrWhiteSpace(body))
        {
            try
            {
                using var doc = JsonDocument.Parse(body);
                var r = doc.RootElement;
                if (r.ValueKind == JsonValueKind.Object)
                {
                    marked |= S(r, "detail") == Problem
                        || (S(r, "type") ?? string.Empty).EndsWith("/" + Problem, StringComparison.Ordinal);
                    // The title is taken from any JSON object body, but it is returned only when
                    // the response is marked as maintenance.
                    words = S(r, "title") is { Length: > 0 } text ? text : null;
                }
            }
            catch (JsonException) { }
        }
        // An unmarked 503 yields off with no words, and the caller does not switch maintenance off
        // because of it.
        return marked ? (true, words) : (false, null);
    }

    private static string? S(JsonElement r, string k) =>
        r.TryGetProperty(k, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;

    /// <summary>خطأ الرفض: الكلمات كما جاءت، وإلا النص الاحتياطي.</summary>
    public static ReadError Refusal()
    {
        var text = Words ?? C.T("notices:banners.maintenanceFallback");
        return new ReadError(text, string.Empty, true)
        {
            Message = text,
            Kind = ErrorKind.Refused,
        };
    }

    /// <summary>خروج/حسابٌ آخر: يُمسح ولا يبقى النظام موقوفًا في الجلسة التالية.</summary>
    public static void Reset() => Note(false);
}

/// <summary>يقرأ رأسَي الوصول والصيانة من كل ردود النظام.</summary>
public sealed class AccessHandler(HttpMessageHandler inner) : DelegatingHandler(inner)
{
    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Tracker work runs after the inner send; a failed send throws before any state is noted.
        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        try
        {
            var header = response.Headers.TryGetValues(AccessTracker.Header, out var v)
                ? v.FirstOrDefault() : null;
            var until = response.Headers.TryGetValues(AccessTracker.UntilHeader, out var u)
                ? u.FirstOrDefault() : null;
            string? body = null;
            // الجسم يُقرأ لرفض الوصول (403 مع الرأس) ولرد الصيانة (503) وحدهما.
            if ((header is not null && (int)response.StatusCode == 403)
                || (int)response.StatusCode == 503)
            {
                // Buffering first lets the body be read here and read again by the caller.
                await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);
                body = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            }
            AccessTracker.Note((int)response.StatusCode, header, until,
                request.Headers.Authorization is not null, body);
            var refusal = MaintenanceTracker.RefusalOf(
                (int)response.StatusCode,
                response.Headers.TryGetValues(MaintenanceTracker.Header, out var mh) ? mh.FirstOrDefault() : null,
                body);
            if (refusal.On)
                MaintenanceTracker.Note(true, refusal.Words);
            else if ((int)response.StatusCode is >= 200 and < 300
                     && request.Method != HttpMethod.Get && MaintenanceTracker.On)
                MaintenanceTracker.Note(false);
        }
        catch (Exception e) when (e is HttpRequestException or InvalidOperationException or IOException)
        {
            // رأسٌ شاذٌّ أو جسمٌ لا يُقرأ لا يمنع تسليم الرد.
        }
        // The response is always returned, even when header or body reading fails.
        return response;
    }
}
