using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Talrara.App.Services;
using Talrara.App.V5;
using Talrara.Calc;

namespace Talrara.App.Data;

/// <summary>مصدر الحقيقة — خادم المؤسسة عبر HTTPS صادر. لا خادم داخل العميل.</summary>
public sealed partial class LiveDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, ISyncSource,
    IDisposable, IR12DataClient, IContractClient, IMixClient, IMoneyTermsClient, ICostImportClient,
    ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>يسحب الأمر اعتماداً على معرّفه. لا يرمز للحالة المحلية: السحب صار
    /// حدثاً في السجل الثابت، والخادم يردّ اسمها في حقل <c>state</c> حدّ الإقلاع نفسه.
    /// كان الرمز عرضاً يدوياً يحدّث الباقي عند الإعادة، فصار قولان عن الأمر نفسه كلما
    /// أعيد تعريف ما يُعرض.</summary>
    public Task<WriteOutcome<Variation>> WithdrawVariationAsync(string variationId) =>
        WriteAsync(HttpMethod.Post, $"variations/{Esc(variationId)}/withdraw",
            "variation", "withdrawVariation", null, Wire.Variation);

    /// <summary>
    /// Restore takes no body; the server decides the resulting state and returns it in the
    /// variation.
    /// </summary>
    public Task<WriteOutcome<Variation>> RestoreVariationAsync(string variationId) =>
        WriteAsync(HttpMethod.Post, $"variations/{Esc(variationId)}/restore",
            "variation", "restoreVariation", null, Wire.Variation);

    /// <summary>
    /// Empty reason or justification is passed through OrOmit before reaching the body, so a blank
    /// entry is not sent as a real value.
    /// </summary>
    public Task<WriteOutcome<Variation>> CounterVariationAsync(
        string variationId, string reason, string justification) =>
        WriteAsync(HttpMethod.Post, $"variations/{Esc(variationId)}/counter", "variation",
            "counterVariation", WireV6.Body(("reason", V5.EntryDefaults.OrOmit(reason)),
                ("justification", V5.EntryDefaults.OrOmit(justification))), Wire.Variation);

    /// <summary>التصحيحات فوق الإدخال صارت كتلة واحدة — بيان الفئة — لا ثمانية
    /// سقوفاً من الحافظة: التعديل يمرّ ثمانية امتلاك سقف من اثني عشر، والمكرّر ينسخ
    /// البيان الذي يعرضه بما فيه حتى هوية المكان فلا يصبح البند «مرجع» وحده. التغيير
    /// السطحي قبل الاعتماد طلب مرقّم واحد: وصل واحد إلى نية واحدة عند الإعادة.</summary>
    public Task<WriteOutcome<JournalEntryDto>> UpdateJournalEntryAsync(string entryId, JournalPatch patch)
    {
        // A null patch is rejected here, before any write is queued or sent, so it never becomes a
        // pending intent.
        ArgumentNullException.ThrowIfNull(patch);
        return WriteAsync(HttpMethod.Patch, $"journal/{Esc(entryId)}", "journal",
            "updateJournalEntry", WireV6.JournalPatch(patch), Wire.JournalEntry);
    }

    /// <summary>
    /// Each write names an entity kind and an intent ("journal", "archiveJournalEntry"); keep these
    /// strings unchanged for an operation, since they label the write that WriteAsync records.
    /// </summary>
    public Task<WriteOutcome<JournalEntryDto>> ArchiveJournalEntryAsync(string entryId) =>
        WriteAsync(HttpMethod.Post, $"journal/{Esc(entryId)}/archive", "journal",
            "archiveJournalEntry", null, Wire.JournalEntry);

    /// <summary>
    /// Restore mirrors ArchiveJournalEntryAsync, differing only in path and intent name.
    /// </summary>
    public Task<WriteOutcome<JournalEntryDto>> RestoreJournalEntryAsync(string entryId) =>
        WriteAsync(HttpMethod.Post, $"journal/{Esc(entryId)}/restore", "journal",
            "restoreJournalEntry", null, Wire.JournalEntry);

    /// <summary>نسخة صحيحة فوق الأصل من بيان الفئة. أصل الفئة هو ما يُقدَّر لصاحب
    /// الرخصة: يهاجَر فوق الإبدال فتُرى في الأجسام والجداول بتكلفتها العادية، وتنوب
    /// عن الأصل في المقاس وعليها رخصة الموقع.</summary>
    public Task<WriteOutcome<JournalEntryDto>> CorrectJournalEntryAsync(
        string entryId, JournalCorrection draft)
    {
        // The correction is rejected before WriteAsync when null, so no numbered request is
        // created for it.
        ArgumentNullException.ThrowIfNull(draft);
        return WriteAsync(HttpMethod.Post, $"journal/{Esc(entryId)}/correct", "journal",
            "correctJournalEntry", WireV6.JournalCorrection(draft), Wire.JournalEntry);
    }

    public Task<WriteOutcome<WbsNode>> AddWbsNodeAsync(string projectId, WbsNodeDraft draft)
    {
        // The draft is checked up front for the same reason: a null must fail in the caller, not
        // as a refused write later.
        ArgumentNullException.ThrowIfNull(draft);
        return WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/wbs/nodes",
            "wbs_node", "addWbsNode", WireV6.WbsDraft(draft), Wire.WbsNode);
    }

    /// <summary>
    /// PATCH sends only the fields the patch carries, built by WireV6.WbsPatch.
    /// </summary>
    public Task<WriteOutcome<WbsNode>> UpdateWbsNodeAsync(string projectId, string nodeId, WbsNodePatch patch)
    {
        ArgumentNullException.ThrowIfNull(patch);
        return WriteAsync(HttpMethod.Patch, $"projects/{Esc(projectId)}/wbs/nodes/{Esc(nodeId)}",
            "wbs_node", "updateWbsNode", WireV6.WbsPatch(patch), Wire.WbsNode);
    }

    /// <summary>
    /// Node archive and restore need both the project and node ids in the path; a node id alone
    /// does not address it.
    /// </summary>
    public Task<WriteOutcome<WbsNode>> ArchiveWbsNodeAsync(string projectId, string nodeId) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/wbs/nodes/{Esc(nodeId)}/archive",
            "wbs_node", "archiveWbsNode", null, Wire.WbsNode);

    /// <summary>
    /// Restore mirrors ArchiveWbsNodeAsync, differing only in path and intent name.
    /// </summary>
    public Task<WriteOutcome<WbsNode>> RestoreWbsNodeAsync(string projectId, string nodeId) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/wbs/nodes/{Esc(nodeId)}/restore",
            "wbs_node", "restoreWbsNode", null, Wire.WbsNode);

    /// <summary>تحديث واحد — الجدول وبيانه: الخادم يولّد البيان في النقطة نفسها. لم
    /// يعد التحليل يُحفظ ثم يُطلَب بيانه.</summary>
    public Task<WriteOutcome<RateAnalysis>> SaveRateAnalysisAsync(
        string projectId, string code, RateAnalysisDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // PUT to the item's rate-analysis path: saving twice with the same draft replaces the
        // analysis rather than adding a second one.
        return WriteAsync(HttpMethod.Put, $"projects/{Esc(projectId)}/items/{Esc(code)}/rate-analysis",
            "rate_analysis", "saveRateAnalysis", WireV6.RateDraft(draft), Wire.RateAnalysis);
    }

    /// <summary>
    /// Archive and restore return the full row, so the caller replaces its local copy with the
    /// server's answer instead of flipping a flag itself.
    /// </summary>
    public Task<WriteOutcome<PriceRow>> ArchivePriceAsync(string priceId) =>
        WriteAsync(HttpMethod.Post, $"prices/{Esc(priceId)}/archive", "price", "archivePrice",
            null, Wire.PriceRow);

    /// <summary>
    /// Restore mirrors ArchivePriceAsync, differing only in path and intent name.
    /// </summary>
    public Task<WriteOutcome<PriceRow>> RestorePriceAsync(string priceId) =>
        WriteAsync(HttpMethod.Post, $"prices/{Esc(priceId)}/restore", "price", "restorePrice",
            null, Wire.PriceRow);

    /// <summary>إزالة العضو — طلب معيّن لا كتابة ملف: أرشفة وسحب السقوف معاً في نقطة
    /// واحدة، ويُعاد العضو نفسه بحقل <c>archivedAt</c>.</summary>
    public Task<WriteOutcome<Person>> RemoveMemberAsync(string personId) =>
        WriteAsync(HttpMethod.Post, $"org/people/{Esc(personId)}/archive", "member", "removeMember",
            null, PersonOf);

    /// <summary>
    /// Restore is the counterpart of RemoveMemberAsync and uses the same PersonOf mapping for the
    /// returned member.
    /// </summary>
    public Task<WriteOutcome<Person>> RestoreMemberAsync(string personId) =>
        WriteAsync(HttpMethod.Post, $"org/people/{Esc(personId)}/restore", "member", "restoreMember",
            null, PersonOf);

    /// <summary>
    /// Both archive and restore map the returned member through this, so ArchivedAt is how a caller
    /// tells the two outcomes apart; it is null when the field is absent.
    /// </summary>
    private static Person PersonOf(JsonElement p) =>
        new Person(Wire.Str(p, "id"), Wire.Str(p, "name"), Wire.Str(p, "role"), Wire.Flag(p, "hasSeat"),
            Wire.Strings(p, "projects")) with
        { Allowed = WireV6.AllowedOf(p), ArchivedAt = Wire.StampOrNull(p, "archivedAt") };

    /// <summary>ترجيع موَطَّن: يسجّل قيوداً مقابلة للقيد الأصلي ويحفظ الأثر الذي كان
    /// يعدّله.</summary>
    public Task<WriteOutcome<Payment>> ReversePaymentAsync(
        string projectId, int no, string paymentId, PaymentReversal draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // The IPC number goes through No6 while the other path parts go through Esc, so it is
        // formatted as a number segment rather than escaped as free text.
        return WriteAsync(HttpMethod.Post,
            $"projects/{Esc(projectId)}/ipcs/{No6(no)}/payments/{Esc(paymentId)}/reverse",
            "payment", "reversePayment", WireV6.Reversal(draft),
            WireV5.Payment);
    }

    /// <summary>
    /// The reversal date travels as a day value from WireV6.Day, so the time-of-day part of the
    /// offset is not what the server receives.
    /// </summary>
    public Task<WriteOutcome<RetentionRelease>> ReverseRetentionReleaseAsync(
        string projectId, string releaseId, DateTimeOffset date) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/retention-releases/{Esc(releaseId)}/reverse",
            "retention_release", "reverseRetentionRelease",
            new { date = WireV6.Day(date) }, WireV51.Release);

    /// <summary>أساس العناوين — التكوين الذي عليه هذه النسخة.</summary>
    public Uri ApiBase => _http.BaseAddress!;

    /// <summary>تنبيهات الطقس المحفوظة على الخادم — بها يستدلّ جهازٌ لم يسبق أن طلبها.</summary>
    public Task<ReadOutcome<WeatherAlerts>> WeatherAlertsAsync() =>
        ReadAsync("me/weather-alerts", WireWeather.Alerts);

    /// <summary>يحفظ تفعيل التنبيه والتوقّع على الخادم، ويحتاج اتصالاً.</summary>
    public Task<WriteOutcome<WeatherAlerts>> SetWeatherAlertsAsync(bool enabled, bool outlook) =>
        WriteOnlineAsync(HttpMethod.Put, "me/weather-alerts", new { enabled, outlook },
            WireWeather.Alerts, Guid.NewGuid().ToString("N"));

    /// <summary>رمز تعريف الأحداث — يحصّله الجهاز من الخادم لا من حفظه المحلي.
    /// الجهاز بلا جلسة أو الردّ غير الصالح يردّ عدماً.</summary>
    public async Task<(string Token, DateTimeOffset ExpiresAt)?> MintNotifyTokenAsync(
        CancellationToken token = default)
    {
        // Every failure here yields null rather than an exception: no session, a non-success
        // status, a token shorter than 16 characters, an unparseable expiry, or a network,
        // cancellation or JSON fault. Callers must treat null as "no token now", not as an error
        // to surface.
        try
        {
            // The request is disposed with the method; it is built fresh on every call, never
            // reused.
            using var request = new HttpRequestMessage(HttpMethod.Post, "auth/notify-token");
            await AuthoriseAsync(request, token).ConfigureAwait(false);
            // AuthoriseAsync leaves the Authorization header unset when there is no session;
            // sending anyway would only earn a refusal, so the call stops before any network
            // traffic.
            if (request.Headers.Authorization is null) return null;  // بلا جلسة: لا نداء
            using var response = await _http.SendAsync(request, token).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode) return null;
            // The body is read fully as a string before parsing, and the document is disposed when
            // the method returns.
            using var document = JsonDocument.Parse(
                await response.Content.ReadAsStringAsync(token).ConfigureAwait(false));
            var body = document.RootElement;
            var value = Wire.Str(body, "token");
            // Both conditions must hold for a result: a token of at least 16 characters and an
            // expiry that parses. An expiry with no offset is read as UTC, and any offset is
            // normalised to UTC, so "2030-01-01T00:00:00" and "2030-01-01T03:00:00+03:00" give the
            // same instant.
            return value is { Length: >= 16 }
                && DateTimeOffset.TryParse(Wire.Str(body, "expiresAt"),
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal
                  | System.Globalization.DateTimeStyles.AssumeUniversal, out var expiry)
                ? (value, expiry) : null;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException
                                    or JsonException)
        {
            // Only these three exception kinds are swallowed; anything else still propagates.
            // OperationCanceledException that is not a TaskCanceledException is not caught here.
            return null;          // لا يُرمى إلى خيط النظام: التنبيه الرقيق ليس عطلاً
        }
    }

    // ── فئات العطل ──────────────────────────────────────────────────────────────

    /// <summary>ما لا يحتاج الخادم أصلاً — الزر، لا طلب شبكة.</summary>
    public static ReadError NeedsConnection { get; } = new(
        "يحتاج اتصالاً", "لم يُرسل شيء ولم يُحفظ على الجهاز. أعد المحاولة وأنت متصل.",
        true) { Kind = ErrorKind.Network };

    /// <summary>السبب والأثر والخطوة التالية — لا عبارة مغلقة تُرى في الميدان فلا يُعرف
    /// هل الشبكة أم الخادم أم الدخول.</summary>
    public static ReadError Unreachable { get; } = new(
        "تعذّر الوصول إلى خادم المؤسسة",
        "ما أُدخل على هذا الجهاز سليم ولم يُفقد منه شيء. " +
        "أعد المحاولة، أو تابع العمل دون اتصال — ما تسجّله الآن يُرفع من تلقائه حين تعود الخدمة.",
        true) { Kind = ErrorKind.Network };

    /// <summary>الخادم استلم الطلب وردّه.</summary>
    public static ReadError Refused { get; } = new(
        "رفض الخادم هذا الطلب",
        "وصل الطلب إلى الخادم فردّه ولم يُحفظ شيء ولم يُرسل لاحقاً. راجع ما أدخلت ثم احفظ من جديد.",
        false) { Kind = ErrorKind.Refused };

    /// <summary>الخادم عطل في وسطه.</summary>
    public static ReadError ServerFault { get; } = new(
        "تعذّر على الخادم إتمام الطلب",
        "لم يتغيّر شيء بسبب هذا الطلب. أعد المحاولة بعد قليل؛ وإن تكرّر فأرسل رقم المرجع إلى الدعم.",
        true) { Kind = ErrorKind.Server };

    /// <summary>الإصدار أقدم مما يقبله الخادم: لا يُعاد الطلب، وما أُدخل يبقى على الجهاز
    /// حتى يُحدَّث التطبيق.</summary>
    public static ReadError UpdateRequired { get; } = new(
        "حدّث التطبيق",
        "هذا الإصدار أقدم مما يقبله الخادم. ما أدخلته محفوظ على هذا الجهاز؛ " +
        "حدّث التطبيق من الإعدادات ← التحديثات ثم يُرفع.",
        false) { Kind = ErrorKind.Version };

    /// <summary>الطلب سليم في الشكل لكن لا هذا السجل — أُرشف، أو لا يخوّل الحساب
    /// وصوله.</summary>
    public static ReadError NotFound { get; } = new(
        "لا يوجد هذا السجل",
        "قد يكون أُرشف، أو لا يخصّ هذا الحساب. افتح قائمة المشاريع واختر من المُسند إليك.",
        false) { Kind = ErrorKind.NotFound };

    /// <summary>الجلسة منتهية — لا يصلح إعادة الضغط بلا عمل.</summary>
    public static ReadError Unauthorized { get; } = new(
        "انتهت الجلسة",
        "سجّل الدخول من جديد. ما أُدخل على هذا الجهاز محفوظ ولم يُفقد منه شيء.",
        false) { Kind = ErrorKind.Session };

    /// <summary>تعذّر الحفظ على الجهاز ولم يصل الطلب إلى الخادم.</summary>
    public static ReadError NotSaved { get; } = new(
        "لم يُحفظ",
        "تعذّر الحفظ على هذا الجهاز ولم يصل الطلب إلى الخادم. أعد المحاولة؛ ما كتبته ما زال في النموذج.",
        true) { Kind = ErrorKind.Network };

    /// <summary>عطل الشبكة في الاستيراد يقول الاستيراد لا الحفظ، وزرّه الإعادة.</summary>
    public static ReadError ImportNeedsConnection { get; } = new(
        "الاستيراد يحتاج اتصالاً", "لم يُرسل شيء ولم يُحفظ على الجهاز. أعد المحاولة وأنت متصل.",
        true) { Kind = ErrorKind.Network };

    /// <summary>معاينة استيراد فاشلة لانقطاع الاتصال، بزرّ «إعادة المحاولة».</summary>
    internal static PreviewOutcome<CostImportPreview> ImportOfflinePreview() =>
        new PreviewOutcome<CostImportPreview>.Failed(
            ImportNeedsConnection.Title, ImportNeedsConnection.Text, "إعادة المحاولة");
}
