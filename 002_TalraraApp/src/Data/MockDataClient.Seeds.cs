/*
 * Write operations for the preview data client, plus the static seed tables the rest of the class
 * reads. Each write first returns any offline outcome, then checks a role or per-record gate, then
 * changes in-memory state (drafts, archive keys, payment and release lists, the reversal set).
 * Archive and restore writes then re-read the record through the matching read method, so the
 * result carries its new state and gates. Reversals never remove an entry: they add a negated copy
 * and put the original's key into _reversed, which later blocks a second reversal.
 */
using System.Text.Json;
using Talrara.Calc;

namespace Talrara.App.Data;

/// <summary>
/// Projects the golden scenarios (<see cref="GoldenData" />) through the frozen
/// contract <c>ui-states.json</c> for the preview app. Views never see this class.
/// </summary>
public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>
    /// Maps method keys to Arabic display labels; ordinal comparison means a key must match
    /// exactly, including case.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, string> MethodWords = new Dictionary<string, string>(StringComparer.Ordinal)
    {
        ["aci211-plain"] = "ACI 211.1 دون مضافات",
        ["aci211-wr"] = "ACI 211.1 مع مخفّض ماء (النوع A)",
    };

    /// <summary>
    /// The gates run in order: offline, then role, then the current analysis must read back Ok.
    /// Only then are totals recomputed from the draft and both draft and result stored under the
    /// code.
    /// </summary>
    public async Task<WriteOutcome<RateAnalysis>> SaveRateAnalysisAsync(string projectId, string code, RateAnalysisDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // Checked before any gate, so an offline client returns its own outcome even for a role
        // that would be refused.
        if (Offline<RateAnalysis>() is { } offline) return offline;
        if (!SeesCost(Role) || !MayContract) return Refuse<RateAnalysis>(No("role", "boq"), "boq");
        // The read applies its own gates; any non-Ok outcome becomes a generic refusal. An Ok read
        // supplies the fields the draft does not replace below.
        if (await RateAnalysisAsync(projectId, code).ConfigureAwait(false) is not ReadOutcome<RateAnalysis>.Ok current) return Refused<RateAnalysis>();
        var materials = new List<RateRow>();
        // Each draft row is turned into a calculator RateRow through Rate; the lists are wrapped
        // read-only before being passed to ComputeRate.
        materials.AddRange(draft.Materials.Select(Rate));
        var materialRows = materials.AsReadOnly();
        var labour = new List<RateRow>();
        labour.AddRange(draft.Labour.Select(Rate));
        var labourRows = labour.AsReadOnly();
        var plant = new List<RateRow>();
        plant.AddRange(draft.Plant.Select(Rate));
        // Percents go in waste, overhead, profit order; the result holds every derived total
        // copied into the saved analysis.
        var median = Compute.ComputeRate(materialRows, labourRows, plant.AsReadOnly(), new RatePercents(draft.Pct.WastePct, draft.Pct.OverheadPct, draft.Pct.ProfitPct));
        _rateDrafts[code] = draft;
        // Copies the current record and overwrites rows, percents, mix and all computed totals
        // together, so the stored totals always come from the stored rows.
        var analysis = current.Value with
        {
            Materials = draft.Materials,
            Labour = draft.Labour,
            Plant = draft.Plant,
            Pct = draft.Pct,
            MaterialsTotal = median.MaterialsTotal,
            Waste = median.Waste,
            LabourTotal = median.LabourTotal,
            PlantTotal = median.PlantTotal,
            Direct = median.Direct,
            Overhead = median.Overhead,
            BeforeProfit = median.BeforeProfit,
            Profit = median.Profit,
            UnitPrice = median.UnitPrice,
            Mix = draft.Mix
        };
        // Kept alongside _rateDrafts, so both the raw draft and the computed analysis stay
        // available per code.
        _rateSaved[code] = analysis;
        return new WriteOutcome<RateAnalysis>.Ok(analysis);
    }

    // Archive/restore one library price. Reads its own gates.

    private async Task<PriceRow?> PriceOf(string priceId, bool archived)
    {
        // Reads the full price list with no filters, from either the live or the archived side. A
        // non-Ok read yields null, which callers turn into a refusal.
        if (await PricesAsync(new PriceQuery(null, false, null, null), archived).ConfigureAwait(false) is not ReadOutcome<IReadOnlyList<PriceRow>>.Ok page) return null;
        return page.Value.FirstOrDefault(r => r.Id == priceId);
    }

    /// <summary>
    /// Finds the row among live prices, checks that row's own archive gate, marks its key archived,
    /// then reads it back from the archived side. If it is not found there the caller gets a
    /// refusal instead of a stale row.
    /// </summary>
    public async Task<WriteOutcome<PriceRow>> ArchivePriceAsync(string priceId)
    {
        if (Offline<PriceRow>() is { } offline) return offline;
        var row = await PriceOf(priceId, false).ConfigureAwait(false);
        if (row is null) return Refused<PriceRow>();
        if (!row.Allowed.Archive.Ok) return Refuse<PriceRow>(row.Allowed.Archive, "price");
        Archive(Key("price", priceId));
        var back = await PriceOf(priceId, true).ConfigureAwait(false);
        return back is null ? Refused<PriceRow>() : new WriteOutcome<PriceRow>.Ok(back);
    }

    public async Task<WriteOutcome<PriceRow>> RestorePriceAsync(string priceId)
    {
        if (Offline<PriceRow>() is { } offline) return offline;
        var row = await PriceOf(priceId, true).ConfigureAwait(false);
        // A row absent from the archived side is live or unknown, so the refusal uses the "live"
        // reason rather than a generic one.
        if (row is null) return Refuse<PriceRow>(No("live", "price"), "price");
        if (!row.Allowed.Restore.Ok) return Refuse<PriceRow>(row.Allowed.Restore, "price");
        Restore(Key("price", priceId));
        var back = await PriceOf(priceId, false).ConfigureAwait(false);
        return back is null ? Refused<PriceRow>() : new WriteOutcome<PriceRow>.Ok(back);
    }

    // Archive/restore one member. Reads Org.People.

    private async Task<Person?> PersonOf(string personId, bool archived)
    {
        // Same lookup as PriceOf but over Org.People; a non-Ok org read gives null.
        if (await OrgAsync(archived).ConfigureAwait(false) is not ReadOutcome<Org>.Ok org) return null;
        return org.Value.People.FirstOrDefault(p => p.Id == personId);
    }

    /// <summary>
    /// Mirrors ArchivePriceAsync for members: the per-person archive gate decides, and the result
    /// is re-read from the archived org.
    /// </summary>
    public async Task<WriteOutcome<Person>> RemoveMemberAsync(string personId)
    {
        if (Offline<Person>() is { } offline) return offline;
        var row = await PersonOf(personId, false).ConfigureAwait(false);
        if (row is null) return Refused<Person>();
        if (!row.Allowed.Archive.Ok) return Refuse<Person>(row.Allowed.Archive, "member");
        Archive(Key("member", personId));
        var back = await PersonOf(personId, true).ConfigureAwait(false);
        return back is null ? Refused<Person>() : new WriteOutcome<Person>.Ok(back);
    }

    /// <summary>
    /// Mirrors RestorePriceAsync: a person missing from the archived org is refused with the "live"
    /// reason.
    /// </summary>
    public async Task<WriteOutcome<Person>> RestoreMemberAsync(string personId)
    {
        if (Offline<Person>() is { } offline) return offline;
        var row = await PersonOf(personId, true).ConfigureAwait(false);
        if (row is null) return Refuse<Person>(No("live", "member"), "member");
        if (!row.Allowed.Restore.Ok) return Refuse<Person>(row.Allowed.Restore, "member");
        Restore(Key("member", personId));
        var back = await PersonOf(personId, false).ConfigureAwait(false);
        return back is null ? Refused<Person>() : new WriteOutcome<Person>.Ok(back);
    }

    /// <summary>
    /// Matches on both payment id and certificate number. The reversal is a new entry with the
    /// negated amount, e.g. 250000 becomes -250000, the draft's date and trimmed reference (null
    /// becomes empty), and a link to the original's id.
    /// </summary>
    public Task<WriteOutcome<Payment>> ReversePaymentAsync(string projectId, int no, string paymentId, PaymentReversal draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        if (Offline<Payment>() is { } offline) return Task.FromResult(offline);
        var original = _payments.FirstOrDefault(x => x.Id == paymentId && x.No == no);
        if (original is null) return Task.FromResult<WriteOutcome<Payment>>(Refused<Payment>());
        // The Correct gate comes from PaymentGates on the original payment; a closed gate is
        // refused with its own reason.
        var corr = PaymentGates(original).Correct;
        if (!corr.Ok) return Task.FromResult(Refuse<Payment>(corr.AsGate, "payment"));
        var reversal = new Payment(NextId("pay"), projectId, no, -original.Amount, draft.PaidOn,
            (draft.Reference ?? string.Empty).Trim(), draft.Note, "م. سامر كريم داود", DateTimeOffset.UtcNow,
            original.Id);
        // Inserted at the front, so the list keeps newest payments first.
        _payments.Insert(0, reversal);
        _reversed.Add(Key("pay", original.Id));
        // Only a certificate marked "paid" moves back to "certified". Any other status, or a
        // missing entry, is left unchanged.
        if (_ipcStatus.TryGetValue(no, out var status) && status == "paid")
            _ipcStatus[no] = "certified";
        // Gates are computed after the insert and the _reversed entry, so the returned reversal
        // reflects the state after this write.
        return Task.FromResult<WriteOutcome<Payment>>(new WriteOutcome<Payment>.Ok(reversal with { Allowed = PaymentGates(reversal) }));
    }

    public Task<WriteOutcome<RetentionRelease>> ReverseRetentionReleaseAsync(string projectId, string releaseId,
        System.DateTimeOffset date)
    {
        if (Offline<RetentionRelease>() is { } offline) return Task.FromResult(offline);
        // Only releases that are not themselves reversals can be targeted, so a reversal entry can
        // never be reversed.
        var row = _releases.FirstOrDefault(r => r.Id == releaseId && r.Reverses is null);
        if (row is null) return Task.FromResult<WriteOutcome<RetentionRelease>>(Refused<RetentionRelease>());
        // The role check runs before the reversed check, so a role that may not decide gets the
        // role reason even for an already reversed release.
        if (!Decide.Contains(Role, StringComparer.Ordinal)) return Task.FromResult(Refuse<RetentionRelease>(No("role", "release"), "release"));
        if (_reversed.Contains(Key("rel", releaseId))) return Task.FromResult(Refuse<RetentionRelease>(No("reversed", "release"), "release"));
        // Keeps kind and due date and negates the amount. The release date comes from the argument
        // and the creation time is the fixed Now, unlike payment reversals, which use the real
        // clock.
        var reversal = new RetentionRelease(NextId("rel"), row.Kind, -row.Amount, row.DueOn, date, "المقيم", Now) { Reverses = row.Id };
        // Appended at the end, unlike payment reversals, which go first.
        _releases.Add(reversal);
        _reversed.Add(Key("rel", releaseId));
        return Task.FromResult<WriteOutcome<RetentionRelease>>(new WriteOutcome<RetentionRelease>.Ok(reversal));
    }

    public const decimal MockFeeRate = 0.10m;

    /// <summary>
    /// Ten seed categories. The id number matches both code and sort order, and none has a parent.
    /// The ids are the ones MockBudgetRows refers to.
    /// </summary>
    private static readonly CostCategory[] SeedCategories =
    [
        new CostCategory("cat-1", null, "1", "مواد إنشائية", true, true, false, false, 1),
        new CostCategory("cat-2", null, "2", "مواد إنهاء", true, true, false, false, 2),
        new CostCategory("cat-3", null, "3", "أجور يومية", true, true, false, false, 3),
        new CostCategory("cat-4", null, "4", "أعمال بالمقطوعية / بالمتر", true, true, false, false, 4),
        new CostCategory("cat-5", null, "5", "آليات ومعدات", true, true, false, false, 5),
        new CostCategory("cat-6", null, "6", "نقل وتحميل", true, true, false, false, 6),
        new CostCategory("cat-7", null, "7", "خدمات الموقع", true, true, false, false, 7),
        new CostCategory("cat-8", null, "8", "رسوم ومعاملات", false, true, false, false, 8),
        new CostCategory("cat-9", null, "9", "مشتريات صاحب العمل المباشرة", false, false, true, false, 9),
        new CostCategory("cat-10", null, "10", "طوارئ/أخرى", true, true, false, true, 10),
    ];

    /// <summary>
    /// Tuples of id, label, covered category ids and budget amount. One row may cover several
    /// categories. Each category id appears in at most one row, and cat-6 to cat-10 appear in none.
    /// </summary>
    private static readonly (string, string, string[], decimal)[] MockBudgetRows =
    [
        ("b-1", "الأسس", new[] { "cat-1" }, 900000m),
        ("b-2", "الهيكل", new[] { "cat-3", "cat-5" }, 400000m),
        ("b-3", "الإنهاء", new[] { "cat-2", "cat-4" }, 2000000m),
    ];

    /// <summary>
    /// Step keys in their fixed order; code that indexes by position depends on this order.
    /// </summary>
    private static readonly string[] ChainKeys = ["measure", "check", "approve", "value", "certify"];

    public const decimal MakeVsBuyOverQuote = 130000m;

    /// <summary>
    /// Nineteen regions, each an ASCII id with an Arabic label.
    /// </summary>
    private static readonly Region[] Regions =
    [
        new Region("baghdad", "بغداد"),
        new Region("basra", "البصرة"),
        new Region("nineveh", "نينوى"),
        new Region("erbil", "أربيل"),
        new Region("sulaymaniyah", "السليمانية"),
        new Region("duhok", "دهوك"),
        new Region("halabja", "حلبجة"),
        new Region("kirkuk", "كركوك"),
        new Region("anbar", "الأنبار"),
        new Region("diyala", "ديالى"),
        new Region("salahaddin", "صلاح الدين"),
        new Region("babil", "بابل"),
        new Region("karbala", "كربلاء"),
        new Region("najaf", "النجف"),
        new Region("wasit", "واسط"),
        new Region("qadisiyah", "القادسية"),
        new Region("maysan", "ميسان"),
        new Region("dhiqar", "ذي قار"),
        new Region("muthanna", "المثنى"),
    ];

    /// <summary>
    /// One shared empty array, reused wherever an import result has no issues.
    /// </summary>
    private static readonly CostImportIssue[] NoIssues = Array.Empty<CostImportIssue>();

    /// <summary>
    /// Arabic job titles mapped to role keys. Definite and indefinite spellings map to the same
    /// role, so either form resolves. The comparison is ordinal, so diacritics must match exactly.
    /// </summary>
    private static readonly Dictionary<string, string> RoleOfWord = new(StringComparer.Ordinal)
    {
        ["مالك الحساب"] = "owner",
        ["مدير المؤسسة"] = "admin",
        ["مدير مشروع"] = "manager",
        ["مدير المشروع"] = "manager",
        ["مهندس أقدم"] = "senior_engineer",
        ["مهندس"] = "junior_engineer",
        ["مهندس موقع"] = "site_engineer",
        ["مهندس الموقع"] = "site_engineer",
        ["ملاحظ عمال"] = "foreman",
        ["مهندس مكتب فني"] = "qs_office_engineer",
        ["مهندس المكتب الفني"] = "qs_office_engineer",
        ["مهندس استشاري"] = "consultant",
        ["محاسب"] = "accountant",
        ["مُطّلع"] = "viewer",
    };

    /// <summary>
    /// A fixed clock at UTC+3, so seeded times and retention reversals come out the same on every
    /// run.
    /// </summary>
    public static readonly DateTimeOffset Now = new(2026, 9, 18, 18, 40, 0, TimeSpan.FromHours(3));

    /// <summary>
    /// Role groups tested with Contains. Check is a subset of Measure, and Decide is a subset of
    /// Check, Finance, Prepare and Agree. ReverseRetentionReleaseAsync tests Decide.
    /// </summary>
    private static readonly string[] Measure = ["owner", "admin", "manager", "senior_engineer", "junior_engineer", "site_engineer", "foreman", "qs_office_engineer"];
    private static readonly string[] Check = ["owner", "admin", "manager", "senior_engineer", "qs_office_engineer"];
    private static readonly string[] Decide = ["owner", "admin", "manager"];
    private static readonly string[] Finance = ["owner", "admin", "manager", "accountant"];
    /// <summary>
    /// The consultant role appears only here and in Agree among these groups.
    /// </summary>
    private static readonly string[] CostBlind = ["site_engineer", "foreman", "consultant", "viewer"];
    private static readonly string[] Prepare = ["owner", "admin", "manager", "accountant"];
    private static readonly string[] Agree = ["owner", "admin", "manager", "consultant"];

    /// <summary>
    /// Thirteen notification kind keys, exposed read-only.
    /// </summary>
    public static IReadOnlyList<string> NotifyKinds { get; } =
    [
        "sheet-submitted", "sheet-returned", "sheet-approved", "ipc-submitted", "ipc-returned", "ipc-certified",
        "variation-decided", "payment-recorded", "export-ready", "final-prepared", "final-agreed", "final-certified",
        "retention-released",
    ];

    /// <summary>
    /// Keys follow "gate.&lt;reason&gt;" with an optional ".&lt;record kind&gt;" suffix for a more
    /// specific message, plus "correct.&lt;kind&gt;" labels naming the corrective entry for each
    /// record kind.
    /// </summary>
    public static IReadOnlyDictionary<string, string> GateCopy { get; } = new Dictionary<string, string>(StringComparer.Ordinal)
    {
        ["gate.role"] = "هذا الإجراء ليس من صلاحيات دورك",
        ["gate.locked"] = "السجل مقفل — لا يُعدَّل ولا يُحذف",
        ["gate.locked.sheet"] = "الذرعة معتمدة — لا تُعدَّل؛ التصحيح بورقة تصحيح",
        ["gate.locked.line"] = "الذرعة معتمدة — لا يُعدَّل السطر؛ التصحيح بسطر خصم في ورقة تصحيح",
        ["gate.locked.ipc"] = "المستخلص مصدَّق — لا يُعدَّل؛ التصحيح بمستخلص تسوية",
        ["gate.locked.variation"] = "صدر القرار في أمر التغيير — لا يُعدَّل؛ التصحيح بأمر معاكس",
        ["gate.locked.payment"] = "الدفعة قيد لا يُعدَّل ولا يُحذف؛ التصحيح بقيد عكسي",
        ["gate.locked.payment.paid"] = "المستخلص مدفوع بالكامل — تصحيح الدفعة بمستخلص تسوية",
        ["gate.locked.release"] = "الإفراج عن التأمينات قيد لا يُعدَّل ولا يُحذف؛ التصحيح بقيد عكسي",
        ["gate.baseline"] = "الكشف مقفل منذ أول مستخلص مصدَّق — يُصحَّح الوصف فقط؛ الكمية والوحدة والسعر بأمر تغيير",
        ["gate.baseline.project"] = "قيمة العقد ثابتة منذ أول مستخلص مصدَّق — تتغيّر بأمر تغيير",
        ["gate.status"] = "حالة السجل لا تسمح بهذا الإجراء",
        ["gate.status.sheet"] = "تُعدَّل الذرعة وأسطرها وهي مسوّدة أو مقيسة فقط — أرجِعها خطوة أولاً",
        ["gate.status.ipc"] = "يُحذف المستخلص ويُعدَّل وهو مسوّدة فقط",
        ["gate.status.variation"] = "رُفض أمر التغيير — لا يُعدَّل",
        ["gate.status.wbs"] = "عقدة المشروع الأولى لا تُحذف",
        ["gate.status.member"] = "مالك الحساب لا يُزال ولا يُغيَّر دوره، ولا يُزيل أحد نفسه",
        ["gate.not-own"] = "هذا السجل لغيرك — يعدّله كاتبه أو مدير المشروع",
        ["gate.not-own.price"] = "سعر المنصّة ليس من دفترك — انسخه إلى دفترك ثم عدّله أو احذفه",
        ["gate.archived"] = "السجل محذوف — استعِده أولاً",
        ["gate.live"] = "السجل غير محذوف",
        ["gate.in-use"] = "سجلات أخرى تعتمد على هذا السجل",
        ["gate.in-use.boq"] = "على البند ذرعات أو مستخلص أو أمر تغيير معلّق — لا يُحذف",
        ["gate.in-use.wbs"] = "تحت هذه العقدة عمل مقيس — لا تُحذف",
        ["gate.project-archived"] = "المشروع مؤرشف — للقراءة والتصدير فقط",
        ["gate.open-ipc"] = "يوجد مستخلص مفتوح على المشروع — أكمله أو احذفه أولاً",
        ["gate.decided"] = "صدر القرار — التصحيح بأمر معاكس",
        ["gate.day-closed"] = "انتهت مهلة تعديل القيد (اليوم نفسه وقبل إصدار التقرير اليومي) — التصحيح بقيد تصحيح",
        ["gate.reversed"] = "عُكس هذا القيد من قبل",
        ["gate.not-applicable"] = "لا ينطبق على هذا السجل",
        ["gate.role.convert"] = "التحويل إلى الكلفة زائداً نسبة للمدير، أو لمن أنشأ المشروع ما دام مكلَّفاً به",
        ["gate.not-applicable.convert"] = "المشروع ليس على أساس جداول الكميات — لا يُحوَّل",
        ["gate.not-applicable.variation"] = "هذا أمر معاكس — لا يُعكس هو نفسه؛ التصحيح بأمر تغيير جديد على البند",
        ["gate.reversed.variation"] = "عُكس هذا الأمر بأمر معاكس قائم — لا يُعكس مرتين",
        ["gate.baseline.convert"] = "على المشروع مستخلص مصدَّق — لا يُحوَّل إلى الكلفة زائداً نسبة",
        ["gate.open-ipc.convert"] = "على المشروع مستخلص — يُحوَّل المشروع قبل أول مستخلص فقط",
        ["gate.in-use.convert"] = "على المشروع مصاريف أو كشوف كلفة، أو دفتر الكلفة مغلق — لا يُحوَّل",
        ["correct.sheet"] = "ورقة تصحيح",
        ["correct.line"] = "سطر خصم في ورقة تصحيح",
        ["correct.ipc"] = "مستخلص تسوية",
        ["correct.variation"] = "أمر معاكس",
        ["correct.payment"] = "قيد عكسي",
        ["correct.release"] = "قيد عكسي",
        ["correct.journal"] = "قيد تصحيح",
        ["correct.boq"] = "أمر تغيير",
        ["correct.project"] = "أمر تغيير",
    };

    /// <summary>
    /// Holds the same five roles as Check, as a separate array.
    /// </summary>
    private static readonly string[] ContractRoles = ["owner", "admin", "manager", "senior_engineer", "qs_office_engineer"];

    /// <summary>
    /// Keyed by the record kinds passed to Refuse, such as "boq", "price", "member", "payment" and
    /// "release". Each value names the party responsible for that kind in Arabic.
    /// </summary>
    private static readonly Dictionary<string, string> Who = new(StringComparer.Ordinal)
    {
        ["project"] = "مالك الحساب أو مدير المؤسسة",
        ["wbs"] = "المكتب الفني",
        ["boq"] = "المكتب الفني",
        ["sheet"] = "مهندس الموقع",
        ["line"] = "مهندس الموقع",
        ["ipc"] = "المكتب الفني ومدير المشروع",
        ["variation"] = "المكتب الفني",
        ["journal"] = "فريق المشروع",
        ["payment"] = "المحاسب ومدير المشروع",
        ["release"] = "مدير المشروع",
        ["price"] = "المكتب الفني",
        ["member"] = "مالك الحساب أو مدير المؤسسة",
    };

    /// <summary>
    /// One shared closed gate with the not-applicable reason, built once when the class
    /// initialises.
    /// </summary>
    private static CorrectionGate NoCorrection { get; } =
        new CorrectionGate(false, null, "not-applicable", GateText("not-applicable", string.Empty), null);

    /// <summary>
    /// Three-step approval chain: one step done, one current, one to do.
    /// </summary>
    private static readonly ApprovalStep[] FreshChain =
    [
        new ApprovalStep("قدّم", "م. سامر كريم", "done", null),
        new ApprovalStep("راجع", "م. فراس نوري", "current", null),
        new ApprovalStep("اعتمد", "المقيم", "todo", null),
    ];

    /// <summary>
    /// Remaining is amount minus actual and turns negative when over budget. The scale is the
    /// larger of the two. Example: amount 900000 and actual 950000 give remaining -50000, scale
    /// 950000, over true.
    /// </summary>
    internal static CostBudgetRow ToBudgetRow(string id, string label, decimal amount, decimal actual)
        => new CostBudgetRow(id, null, null, label, amount, actual, amount - actual, Math.Max(amount, actual), actual > amount);

    /// <summary>
    /// Returns a copy of the line with Allowed recomputed from its current state.
    /// </summary>
    private CostLine Gated(CostLine l) => l with { Allowed = LineAllowed(l) };

    private Settings SettingsNow()
    {
        // Golden project values are the fallback. Each patched field overrides its value
        // independently through ??, but the letterhead always uses the golden company name.
        JsonElement project = _g.Node("PROJECT");
        return new Settings(
            _settingsPatch.Company ?? GoldenData.Str(project, "company"),
            _settingsPatch.CompanyLine ?? GoldenData.Str(project, "companyLine"),
            "office",
            "western",
            "gregorian",
            [
                new EnforcedSetting("numbering", "ترقيم المستندات", "ذ-YYYY-NNN", "موحّد على مستوى المؤسسة"),
                new EnforcedSetting("letterhead", "ترويسة المستندات", GoldenData.Str(project, "company"), "موحّد على مستوى المؤسسة"),
            ],
            MaybeLock("إعدادات تفرضها المؤسسة", "طلب استثناء يُرسل إلى مدير المؤسسة بسببه؛ الاستثناء يُمنح للمشروع لا للجهاز."),
            _scenario.Breach
                ? MaybeBreach(
                    "مساحة المرفقات تجاوزت حدّ الخطة",
                    "الصور الجديدة تبقى على الأجهزة ولا تُرفع حتى تُحلّ الزيادة. الذرعات والمستخلصات تُحفظ وتُرفع كالمعتاد.",
                    ["أرشفة مرفقات المشاريع المؤرشفة — 8.1 غب قابلة للنقل إلى الأرشيف البارد.", "رفع سعة الخطة."],
                    "أرشفة مرفقات المشاريع المؤرشفة",
                    [
                        new BreachFigure("مستخدم", [FigurePart.Number(12.4m, null, 1, false, true, "danger", "inherit"), FigurePart.Prose(" غب")], true),
                        new BreachFigure("حد الخطة", [FigurePart.Number(10m, null, 0, false, false, "default", "inherit"), FigurePart.Prose(" غب")], false),
                        new BreachFigure("الزيادة", [FigurePart.Number(2.4m, null, 1, true, true, "danger", "inherit"), FigurePart.Prose(" غب")], true),
                    ])
                : null)
        {
            // Stale days fall back to the golden data, and payment terms fall back to 30 days when
            // unpatched.
            StaleDays = _settingsPatch.StaleDays ?? _g.StaleDays(),
            PaymentTermsDays = _settingsPatch.PaymentTermsDays ?? 30,
        };
    }

    /// <summary>
    /// The same text fills both ReadError text arguments and Message, and Field names the input it
    /// belongs to.
    /// </summary>
    internal static WriteOutcome<ProjectMembers> MemberError(string words, string field)
        => new WriteOutcome<ProjectMembers>.Error(new ReadError(words, words, false) { Message = words, Field = field });
}
