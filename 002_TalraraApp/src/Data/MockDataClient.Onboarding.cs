/*
 * Builds the mix, journal, report, organisation, onboarding, import and price-seed results of the
 * mock client from named nodes of the golden data held in `_g`, passing most reads through `Read`
 * and `Done` so callers get outcome tasks. When `_scenario.Breach` is set, several results also
 * carry a breach built by `MaybeBreach`, with figures computed from the same inputs as the result
 * itself. The write-style methods create nothing new. They call an existing read (`ProjectAsync`,
 * `BoqAsync` or `PricesAsync`), wrap its `Ok` value as a `WriteOutcome.Ok`, and turn any other
 * outcome into an error.
 */
using System.Globalization;
using System.Text.Json;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>
    /// Returns null unless the breach scenario is on and the computed internal variable cost per
    /// unit exceeds `MakeVsBuyOverQuote`. For example, an internal cost of 30000 against a quote of
    /// 28000 yields a breach whose difference figure shows 2000.
    /// </summary>
    private Breach? MakeVsBuyBreach(decimal volume)
    {
        if (!_scenario.Breach)
        {
            return null;
        }

        // The quote is passed into the calculation as well, so `WasteTiePct` is the waste
        // percentage at which the two costs would be equal.
        MakeVsBuyResult r = _g.MakeVsBuy(volume, MakeVsBuyOverQuote);
        // An equal cost is not a breach, because the test is `<=`.
        if (r.InternalVariable <= MakeVsBuyOverQuote)
        {
            return null;
        }

        // Invariant culture keeps the decimal separator as '.' whatever the thread culture is, so
        // a tie of 4.5 always prints as "4.50" inside the advice text.
        string tie = r.WasteTiePct.ToString("0.00", CultureInfo.InvariantCulture);
        return MaybeBreach(
            "الكلفة المتغيّرة للتصنيع تتجاوز سعر التجهيز",
            "الفرق متغيّر لا ثابت: كل متر مكعّب إضافي يوسّعه بدل أن يبتلعه. لا يوجد حجم يقلب المقارنة.",
            ["خفض الهدر إلى " + tie + "٪ أو أقل، عندها تتساوى الكلفتان، وتحته يصير التصنيع أرخص.", "التفاوض على سعر التجهيز، أو قبول الشراء وهو الأرخص عند كل حجم حالياً."],
            "فتح بنود الهدر",
            [new BreachFigure("متغيّرة داخلياً", [FigurePart.Amount(r.InternalVariable, "د.ع", 0, true, "danger", "inherit")], true), new BreachFigure("سعر التجهيز", [FigurePart.Amount(MakeVsBuyOverQuote, "د.ع", 0, false, "default", "inherit")], false), new BreachFigure("الفرق للمتر", [FigurePart.Amount(r.InternalVariable - MakeVsBuyOverQuote, "د.ع", 0, true, "danger", "inherit")], true), new BreachFigure("حجم التعادل", [FigurePart.Prose("لا يوجد")], false)]);
    }

    public Task<ReadOutcome<MixReference>> MixReferenceAsync() => Done(Read(() =>
    {
        var grades = new List<(string Key, string Label, decimal Cement)>();
        // Each child property of the node becomes a grade, with the property name as its key.
        grades.AddRange(_g.Node("MIX_GRADES").EnumerateObject().Select(g => (g.Name, GoldenData.Str(g.Value, "label"), GoldenData.Dec(g.Value, "cement"))));
        var exposure = new List<(string Key, string Label, decimal MaxWc, decimal MinCement, decimal Cover)>();
        // A missing `maxWc`, `minCement` or `cover` becomes 0, so callers cannot tell an absent
        // limit from a real zero.
        exposure.AddRange(_g.Node("EXPOSURE").EnumerateObject().Select(e => (e.Name, GoldenData.Str(e.Value, "label"), GoldenData.DecOrNull(e.Value, "maxWc") ?? 0m, GoldenData.DecOrNull(e.Value, "minCement") ?? 0m, GoldenData.DecOrNull(e.Value, "cover") ?? 0m)));
        return new MixReference([.. grades], [.. exposure]);
    }));

    public Task<ReadOutcome<MixDesign>> MixAsync(string grade, string exposure, decimal volume) => Done(Read(() =>
    {
        // `GetProperty` throws `KeyNotFoundException` inside the `Read` delegate if the grade or
        // the exposure key is not in the data.
        JsonElement g = _g.Node("MIX_GRADES").GetProperty(grade);
        JsonElement e = _g.Node("EXPOSURE").GetProperty(exposure);
        decimal? maxWc = GoldenData.DecOrNull(e, "maxWc");
        decimal cement = GoldenData.Dec(g, "cement");
        // Without an explicit water value, water is half the cement, so cement 350 gives water 175
        // and a w/c of 0.5.
        decimal water = GoldenData.DecOrNull(g, "water") ?? cement * 0.5m;
        // A zero cement value yields a w/c of 0 instead of dividing by zero.
        decimal wc = cement == 0m ? 0m : water / cement;

        // Sand defaults to 0.45 and gravel to 0.85, and every mix is priced with the same fixed
        // `MixPrices`.
        var input = new MixInput(cement, GoldenData.DecOrNull(g, "sand") ?? 0.45m, GoldenData.DecOrNull(g, "gravel") ?? 0.85m, water, wc, maxWc, volume, new MixPrices(120m, 25000m, 30000m));
        MixResult result = Compute.ComputeMix(input);
        // An empty ratio string falls back to "1:1.5:3", which splits into ["1", "1.5", "3"].
        // Cover defaults to 40 when absent. The breach is attached only when the scenario is on
        // and `ComputeMix` reports `OverWc`.
        return new MixDesign(grade, exposure, GoldenData.Str(e, "label"), volume, input.Cement, input.Sand, input.Gravel, input.Water, wc, GoldenData.DecOrNull(e, "cover") ?? 40m, [.. (GoldenData.Str(g, "ratio").Length > 0 ? GoldenData.Str(g, "ratio") : "1:1.5:3").Split(':')], result.CostPerM3, result.TotalCost, false, maxWc, MaybeLock("خلطة معتمدة: C25/30 · 1:1.5:3", "احسب خلطة جديدة واعتمدها بنسخة جديدة؛ تبقى القديمة مرجعاً لما صُبّ عليها، بتاريخها."), _scenario.Breach && result.OverWc ? MaybeBreach("الخلطة لا تطابق حدود صنف التعرّض", "نسبة ماء أعلى من حدّ الصنف، أو سمنت أقل، أو درجة أضعف، كلها تفتح المسام وتقصّر عمر الخرسانة والحديد. العطب لا يظهر عند الصبّ بل بعد سنوات.", ["اخفض الماء بملدّن بنفس السمنت حتى تبلغ نسبة الماء/السمنت حدّ الصنف.", "ارفع الدرجة إلى أقل درجة تطابق حدود الصنف كلها.", "زِد السمنت بنفس الماء حتى تنزل نسبة الماء/السمنت إلى حدّ الصنف أو تحته."], "اعتماد الخلطة المطابقة المقترحة", [new BreachFigure("و/س المحسوبة", [FigurePart.Number(wc, null, 2, false, true, "danger", "inherit")], true), new BreachFigure("حدّ صنف التعرّض", [FigurePart.Number(maxWc, null, 2, false, false, "default", "inherit")], false), new BreachFigure("الزيادة", [FigurePart.Number(result.OverWcPct, null, 1, true, true, "danger", "inherit"), FigurePart.Prose("٪")], true)]) : null);
    }));

    private Task<ReadOutcome<IReadOnlyList<JournalEntryDto>>> JournalBase(string id) => Done(Read(() =>
    {
        var all = new List<JournalEntryDto>();
        // Entries from the in-memory `_journal` come first, ahead of the golden entries.
        all.AddRange(_journal);
        // Empty `unit`, `codeRef` and `link` strings are stored as null through the `{ Length: > 0
        // }` patterns, and a missing photo count becomes 0.
        all.AddRange(_g.Node("JOURNAL").EnumerateArray().Select(j => new JournalEntryDto(GoldenData.Str(j, "id"), GoldenData.Str(j, "kind"), GoldenData.Str(j, "label"), GoldenData.Date(j, "at"), GoldenData.Str(j, "by"), GoldenData.Str(j, "text"), GoldenData.Int(j, "photos", 0), GoldenData.Flag(j, "pending"), GoldenData.DecOrNull(j, "qty"), GoldenData.Str(j, "unit") is { Length: > 0 } u ? u : null, GoldenData.DecOrNull(j, "money"), GoldenData.Str(j, "codeRef") is { Length: > 0 } r ? r : null, GoldenData.Str(j, "link") is { Length: > 0 } l ? l : null)));
        return (IReadOnlyList<JournalEntryDto>)all;
    }));

    public Task<ReadOutcome<Report>> ReportAsync(string id, DateTimeOffset day) => Done(Read(() =>
    {
        const int todayPhotos = 62;
        const int attachmentLimit = 50;
        // 62 photos against a limit of 50 leaves 12 held back, and that count is the breach's
        // excess figure.
        const int heldBack = todayPhotos - attachmentLimit;
        // Blocks, daily fields and templates each become a list in their JSON array order. A null
        // template string becomes empty.
        return new Report(id, day, "م. سامر كريم ناصر", _g.Node("BLOCKS").EnumerateArray().Select(b => new ReportBlockDto(GoldenData.Str(b, "id"), GoldenData.Str(b, "type"), GoldenData.Str(b, "name"), GoldenData.Flag(b, "on"), GoldenData.Flag(b, "live"))).ToList(), _g.Node("DAILY").EnumerateArray().Select(f => new ReportField(GoldenData.Str(f, "k"), GoldenData.Str(f, "v"), GoldenData.Flag(f, "req"))).ToList(), _g.Node("TEMPLATES").EnumerateArray().Select(t => t.GetString() ?? string.Empty).ToList(), MaybeLock("تقرير مُرسل إلى صاحب العمل: نسخة نهائية", "التصحيح يُرسل ملحقاً مؤرّخاً يشير إلى رقم التقرير الأصلي وبنده، فيُقرأ الاثنان معاً."), _scenario.Breach ? MaybeBreach("مرفقات القيد تجاوزت الحد", "الصور الزائدة محفوظة على الجهاز ومعلَّمة، ولم تُرفع. القيد نفسه رُفع كاملاً: التقرير لا ينتظر صورة.", ["إسناد الصور الزائدة إلى قيد ثانٍ لليوم نفسه: الحد على القيد لا على اليوم.", "حذف المكرّر منها؛ المعروضة مرتّبة بالتشابه لتسهيل ذلك."], "فتح الصور غير المرفوعة", [new BreachFigure("مرفَق", [FigurePart.Number(todayPhotos, null, 0, false, true, "danger", "inherit"), FigurePart.Prose(" صورة")], true), new BreachFigure("الحد للقيد", [FigurePart.Number(attachmentLimit, null, 0, false, false, "default", "inherit"), FigurePart.Prose(" صورة")], false), new BreachFigure("الزيادة", [FigurePart.Number(heldBack, null, 0, true, true, "danger", "inherit")], true)]) : null);
    }));

    private Task<ReadOutcome<Org>> OrgBase() => Done(Read(() =>
    {
        var seats = _g.Node("SEATS");
        var assign = _g.Node("ASSIGN");
        const int projectRate = 7;
        return new Org(GoldenData.Str(_g.Node("PROJECT"), "company"), _g.Node("PEOPLE").EnumerateArray().Select(p =>
            {
                IReadOnlyList<string> seatsForPerson;
                // A person with no entry in `ASSIGN` gets an empty seat list instead of an error.
                if (!assign.TryGetProperty(GoldenData.Str(p, "id"), out JsonElement s))
                {
                    seatsForPerson = Array.Empty<string>();
                }
                else
                {
                    var list = new List<string>();
                    list.AddRange(s.EnumerateArray().Select(x => x.GetString() ?? string.Empty));
                    seatsForPerson = list;
                }

                // The `seat` flag and the assigned seat list are separate values, and nothing here
                // checks that they agree.
                return new Person(GoldenData.Str(p, "id"), GoldenData.Str(p, "name"), GoldenData.Str(p, "role"), GoldenData.Flag(p, "seat"), seatsForPerson);
            }).ToList(), GoldenData.Int(seats, "used", 0), GoldenData.Int(seats, "total", 0), [("أعدّ", "م. سامر كريم"), ("دقّق", "م. باسم جواد"), ("صدّق", "المقيم")], MaybeLock("حساب المؤسسة مُدار مركزياً", "التغيير يتم في نظام الموارد البشرية ويظهر هنا خلال 24 ساعة."), _scenario.Breach ? MaybeBreach("المقاعد المستخدمة تجاوزت الاشتراك", "مقعدان لا يستطيعان الدخول حتى تُحلّ الزيادة. عملهما المحفوظ على أجهزتهما سليم ويُرفع فور عودة مقعدهما.", ["تعطيل مقاعد غير نشطة: مقعدان لم يُسجّل منهما دخول منذ أكثر من 90 يوماً.", "رفع الاشتراك بمقعدين؛ الفرق يُحتسب بالتناسب لما تبقّى من المدة."], "عرض المقاعد غير النشطة", [new BreachFigure("مستخدم", [FigurePart.Number(projectRate, null, 0, false, true, "danger", "inherit")], true), new BreachFigure("في الاشتراك", [FigurePart.Number(GoldenData.Int(seats, "total", 0), null, 0, false, false, "default", "inherit")], false), new BreachFigure("الزيادة", [FigurePart.Number(projectRate - GoldenData.Int(seats, "total", 0), null, 0, true, true, "danger", "inherit")], true)]) : null);
    }));

    /// <summary>
    /// `SettingsNow` supplies the value directly, so this read holds no logic of its own.
    /// </summary>
    public Task<ReadOutcome<Settings>> SettingsAsync() => Done(Read<Settings>(SettingsNow));

    public Task<ReadOutcome<Onboarding>> OnboardingAsync() => Done(Read(() =>
        new Onboarding("project", Array.Empty<string>(), Array.Empty<string>(), MockDataClient.DefaultProjectId)));

    public Task<WriteOutcome<Onboarding>> SaveOnboardingAsync(string step, bool done)
    {
        // Only the single given step is reported: `done` puts it in `completed` and otherwise in
        // `skipped`. Earlier steps are not carried forward, and no state is stored.
        IReadOnlyList<string> completed = done ? [step] : Array.Empty<string>();
        IReadOnlyList<string> skipped = done ? Array.Empty<string>() : [step];
        return Task.FromResult<WriteOutcome<Onboarding>>(new WriteOutcome<Onboarding>.Ok(new Onboarding(step, completed, skipped, DefaultProjectId)));
    }

    public Task<ReadOutcome<IReadOnlyList<ProjectTemplate>>> ProjectTemplatesAsync() => Done(Read(() =>
    {
        var list = new List<ProjectTemplate>();
        // Each template's node count is the size of the full WBS tree for its shape, found by
        // `CountNodes`.
        list.AddRange(_g.Node("TEMPLATES_PROJECT").EnumerateArray().Select(t => { string shape = GoldenData.Str(t, "shape"); return new ProjectTemplate(shape, GoldenData.Str(t, "label"), GoldenData.Str(t, "hint"), CountNodes(_g.WbsRoots(shape))); }));
        IReadOnlyList<ProjectTemplate> templates = list;
        return templates;
    }));

    /// <summary>
    /// Counts every node recursively. One root with two leaf children counts as 3, and an empty
    /// sequence counts as 0.
    /// </summary>
    private static int CountNodes(IEnumerable<Talrara.Calc.WbsNode> nodes) => nodes.Sum(n => 1 + CountNodes(n.Children));

    public Task<ReadOutcome<WbsNode>> PreviewWbsAsync(string shape, IReadOnlyDictionary<string, int> dims) => Done(Read(() =>
    {
        IReadOnlyList<Talrara.Calc.WbsNode> roots = _g.WbsRoots(shape);
        // The shape's roots are placed under a synthetic "preview" phase node whose value is the
        // rolled-up total of those roots.
        return new WbsNode("preview", "phase", "شجرة مبدئية", 1, Talrara.Calc.Compute.RollUpRootsRolled(roots), true, roots.Select(View).ToList(), null, null);
    }));

    public async Task<WriteOutcome<ProjectDetail>> CreateProjectAsync(ProjectDraft draft)
    {
        // Succeeds with the default project's current detail whenever that read returns `Ok`.
        // Every other outcome becomes the same retryable-looking error.
        return await ProjectAsync(DefaultProjectId).ConfigureAwait(false) is ReadOutcome<ProjectDetail>.Ok ok
            ? new WriteOutcome<ProjectDetail>.Ok(ok.Value)
            : new WriteOutcome<ProjectDetail>.Error(new ReadError("تعذّر إنشاء المشروع", "أعد المحاولة.", true));
    }

    public Task<PreviewOutcome<ImportPreview>> PreviewImportAsync(string fileName)
    {
        // Runs outside `Read`, so a missing `columns`, `sample` or `issues` property throws from
        // this method itself instead of producing an error outcome.
        JsonElement s = _g.Node("IMPORT_SAMPLE");
        string file = GoldenData.Str(s, "fileName");
        string sheet = GoldenData.Str(s, "sheetName");
        int headerRow = GoldenData.Int(s, "headerRow", 0);
        int totalRows = GoldenData.Int(s, "totalRows", 0);
        var columns = new List<(string Source, string Mapped, decimal Confidence)>();
        // A column without a confidence value is treated as fully confident (1).
        columns.AddRange(s.GetProperty("columns").EnumerateArray().Select(c => (GoldenData.Str(c, "source"), GoldenData.Str(c, "mapped"), GoldenData.DecOrNull(c, "confidence") ?? 1m)));
        var sample = new List<IReadOnlyDictionary<string, object?>>();
        // Every sample cell is kept as the `ToString` form of its JSON value, with keys compared
        // ordinally. A row with a repeated property name makes `ToDictionary` throw.
        sample.AddRange(s.GetProperty("sample").EnumerateArray().Select(r => (IReadOnlyDictionary<string, object?>)r.EnumerateObject().ToDictionary(p => p.Name, p => (object?)p.Value.ToString(), StringComparer.Ordinal)));
        var issues = new List<(string Kind, string Text, int Rows)>();
        issues.AddRange(s.GetProperty("issues").EnumerateArray().Select(i => (GoldenData.Str(i, "kind"), GoldenData.Str(i, "text"), GoldenData.Int(i, "rows", 0))));
        return Task.FromResult<PreviewOutcome<ImportPreview>>(new PreviewOutcome<ImportPreview>.Ok(new ImportPreview(file, sheet, headerRow, totalRows, [.. columns], [.. sample], [.. issues])));
    }

    public async Task<WriteOutcome<IReadOnlyList<BoqLine>>> CommitImportAsync(ImportPreview preview)
    {
        // The commit result is the default project's current BOQ read, so a successful commit
        // returns whatever that read returns.
        if (await BoqAsync(DefaultProjectId).ConfigureAwait(false) is ReadOutcome<IReadOnlyList<BoqLine>>.Ok ok)
        {
            return new WriteOutcome<IReadOnlyList<BoqLine>>.Ok(ok.Value);
        }

        return new WriteOutcome<IReadOnlyList<BoqLine>>.Error(new ReadError("تعذّر الاستيراد", "أعد المحاولة.", true));
    }

    public Task<ReadOutcome<PriceSeed>> PriceSeedAsync(string region) => Done(Read(() =>
    {
        JsonElement r = _g.Node("PRICE_SEED").GetProperty(region);
        // A missing materials, labour or plant figure reads as 0.
        return new PriceSeed(region, GoldenData.Int(r, "materials", 0), GoldenData.Int(r, "labour", 0), GoldenData.Int(r, "plant", 0), GoldenData.Str(r, "source"), GoldenData.Date(r, "asOf"));
    }));

    /// <summary>
    /// The applied seed is the region's price list read with the other query filters left off
    /// (`false`, `null`, `null`). A failed read becomes an error outcome.
    /// </summary>
    public async Task<WriteOutcome<IReadOnlyList<PriceRow>>> ApplyPriceSeedAsync(string region) =>
        await PricesAsync(new PriceQuery(region, false, null, null)).ConfigureAwait(false) is ReadOutcome<IReadOnlyList<PriceRow>>.Ok ok
            ? new WriteOutcome<IReadOnlyList<PriceRow>>.Ok(ok.Value)
            : new WriteOutcome<IReadOnlyList<PriceRow>>.Error(new ReadError("تعذّر البذر", "أعد المحاولة.", true));
}
