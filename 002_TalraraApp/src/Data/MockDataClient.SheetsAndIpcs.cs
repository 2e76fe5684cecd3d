/*
 * Serves the bill of quantities, measurement sheets, interim payment certificates, price list,
 * rate analysis and make-versus-buy reads and writes for the mock data client. Most reads first
 * ask DemoRead for a recorded payload addressed by At(kind, id) and, only when that yields null,
 * build the result from the golden data in _g inside Read, wrapped by Done. Writes change
 * in-memory state held by the class, such as _ipcStatus, and later reads consult that state, so
 * certifying a number changes the status that IpcsBase and BuildIpcGolden report afterwards. Flags
 * on _scenario (offline connection, Lock, Breach) decide which outcome is returned and whether
 * lock or breach notices are attached.
 */
using System.Text.Json;
using Talrara.Calc;





namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient,
    IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>
    /// Each BOQ element becomes a calc line so Compute.Effective and Compute.Amount derive the
    /// effective quantity and amount; only the line whose code equals DefaultItemCode carries the
    /// LineBreach() result, and every other line gets null.
    /// </summary>
    Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqBase(string id)
    {
        // The golden path after ?? runs only when DemoRead returns null.
        return DemoRead<IReadOnlyList<BoqLine>>(At("boq", id), ListOf<BoqLine>(Wire.BoqLine)) ?? Done<IReadOnlyList<BoqLine>>(Read(() =>
        {
            var rows = new List<BoqLine>();
            rows.AddRange(_g.Node("BOQ").EnumerateArray().Select(l =>
            {
                // This calc record only feeds Compute: its two text fields are left empty and its
                // last argument null, while description and unit are copied straight from the JSON
                // into the display line.
                var raw = new Calc.BoqLine(GoldenData.Str(l, "code"), GoldenData.Dec(l, "contract"),
                    GoldenData.Dec(l, "variation"), GoldenData.Dec(l, "executed"), GoldenData.Dec(l, "rate"), "", "", null);
                return new BoqLine(raw.Code, GoldenData.Str(l, "desc"), GoldenData.Str(l, "unit"),
                    raw.Contract, raw.Variation, Calc.Compute.Effective(raw), raw.Executed, raw.Rate,
                    Calc.Compute.Amount(raw), raw.Code == DefaultItemCode ? LineBreach() : null, null);
            }));
            // The cast fixes the lambda's return type to the interface that Read and Done are
            // typed with.
            return (IReadOnlyList<BoqLine>)rows;
        }));
    }


    /// <summary>
    /// Totals come from the golden roll-up, and the timestamp is taken at call time, so two calls
    /// never report the same moment.
    /// </summary>
    public Task<ReadOutcome<BoqTotals>> BoqTotalsAsync(string id)
    {
        return DemoRead<BoqTotals>(At("boqTotals", id), Wire.BoqTotals) ?? Done(Read(() =>
        {
            var t = _g.BoqTotals();
            return new BoqTotals(t.ContractValue, t.VariationValue, t.EffectiveValue, t.ExecutedValue, DateTimeOffset.UtcNow);
        }));
    }


    public Task<ReadOutcome<IReadOnlyList<Sheet>>> SheetsAsync(string id, string code)
    {
        // In the demo path DemoItemSheets narrows the recorded list to the item code; the golden
        // path ignores code and returns one sheet built for the project id.
        return DemoRead<IReadOnlyList<Sheet>>(At("sheets", id), ListOf<Sheet>(Wire.Sheet), all => DemoItemSheets(all, code)) ?? Done(Read(() =>
        {
            return (IReadOnlyList<Sheet>)new[] { BuildSheet(id) };
        }));
    }


    public Task<ReadOutcome<Sheet>> SheetAsync(string sheetId)
    {
        // sheetId is only consulted by DemoOtherSheet; when that yields null, the default
        // project's sheet is returned whatever id was asked for.
        return Done(Read(() => DemoOtherSheet(sheetId) ?? BuildSheet(DefaultProjectId)));
    }


    /// <summary>
    /// A session snapshot from DemoSessionSheetBase wins outright; otherwise the sheet is assembled
    /// from the ITEM, SHEET_LINES and PROJECT nodes plus the class's current formula, status and
    /// return fields.
    /// </summary>
    Sheet BuildSheetBase(string projectId)
    {
        var snap = DemoSessionSheetBase();
        if (snap != null) return snap;
        var item = _g.Node("ITEM");
        var total = _g.SheetTotal();
        var executedBefore = GoldenData.Dec(item, "executedBefore");
        var rate = GoldenData.Dec(item, "rate");
        IReadOnlyList<SheetLine> lines;
        {
            var tmp = new List<SheetLine>();
            var srcLines = _g.Node("SHEET_LINES");
            // L, W and H are read as nullable, so a line may carry any subset of the three
            // dimensions alongside its stored qty.
            tmp.AddRange(srcLines.EnumerateArray().Select(l => new SheetLine(
                GoldenData.Str(l, "id"), GoldenData.Str(l, "desc"), GoldenData.Int(l, "n", 1),
                GoldenData.DecOrNull(l, "L"), GoldenData.DecOrNull(l, "W"), GoldenData.DecOrNull(l, "H"),
                GoldenData.Dec(l, "qty"), GoldenData.Flag(l, "deduction"), GoldenData.Flag(l, "pending"))));
            lines = tmp;
        }
        // The formula falls back to "volume" while _sheetFormula is unset; the breach notice is
        // built only under a Breach scenario and reuses LineBreach's figures, or an empty array
        // when LineBreach returns null.
        return new Sheet("sh-2026-047", "ذ-2026-047", projectId,
            GoldenData.Str(item, "code"), GoldenData.Str(item, "desc"), GoldenData.Str(item, "unit"),
            GoldenData.Str(_g.Node("PROJECT"), "node"), _sheetFormula ?? "volume", SheetStatusNow(), "م. سامر نبيل كاظم",
            new DateTimeOffset(2026, 09, 18, 0, 0, 0, TimeSpan.Zero), lines,
            total, GoldenData.Dec(item, "effectiveQty"), executedBefore, _g.SheetCumulative(), rate, _g.SheetValue(),
            MaybeLock("ورقة معتمدة: مُدرجة في المستخلص رقم 2",
                "التصحيح يكون بسطر تسوية سالب على البند نفسه أو بورقة تصحيح مؤرّخة، فيبقى الأصل والتصحيح مقروءين معاً ويُعرف مَن صحّح ومتى ولماذا."),
            _scenario.Breach ? MaybeBreach("الورقة ترفع البند فوق كميته النافذة",
                "سجّل القياس: ما قيس قيس، ومنع تسجيله يعني دفتراً يكذب. مِقدار يحفظ السطر ويعلّمه، ويمنع دخول الزيادة في مستخلص قبل غطائها.",
                new[] { "حفظ الورقة وطلب أمر تغيير بالفرق: السطر محفوظ ومعلَّم حتى يصدر.", "مراجعة سطور الورقة إن كان الفرق من خطأ قياس لا من عمل زائد." },
                "حفظ وطلب أمر تغيير", LineBreach()?.Figures ?? Array.Empty<BreachFigure>()) : null,
            _sheetReturn);
    }


    /// <summary>
    /// The checks run in a fixed order: null draft, offline, lock, demo snapshot, then apply.
    /// Because offline comes first, an offline save is queued under the draft's ClientOpId even
    /// when the sheet would be locked, and the draft is not applied.
    /// </summary>
    public Task<WriteOutcome<Sheet>> SaveSheetAsync(SheetDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        if (_scenario.Connection?.State == "offline") return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Queued(draft.ClientOpId));
        if (_scenario.Lock)
        {
            var lk2 = MaybeLock("ورقة معتمدة", "ورقة تصحيح جديدة");
            // A lock scenario only blocks the save when MaybeLock actually returns a lock;
            // otherwise the save continues.
            if (lk2 != null) return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Locked(lk2));
        }
        var snap = DemoSheetSnapshot(draft.SheetId);
        if (snap != null) return snap;
        // The draft is applied to in-memory state before the rebuild, so the returned sheet
        // already reflects it.
        ApplySheetDraft(draft);
        return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Ok(BuildSheet(DefaultProjectId)));
    }





    /// <summary>
    /// In the golden path each certificate's status comes from _ipcStatus when that number has an
    /// override, otherwise from the JSON, which is how CertifyIpcAsync's change shows up in the
    /// list.
    /// </summary>
    Task<ReadOutcome<IReadOnlyList<IpcSummary>>> IpcsBase(string id)
    {
        return DemoRead<IReadOnlyList<IpcSummary>>(At("ipcs", id), ListOf<IpcSummary>(Wire.IpcSummary),
            l => DemoIpcList(id, l)) ?? Done(Read(() =>
        {
            var list = new List<IpcSummary>();
            var hist = _g.Node("IPC_HISTORY");
            list.AddRange(hist.EnumerateArray().Select(h => new IpcSummary(
                GoldenData.Int(h, "no"), GoldenData.Date(h, "from"), GoldenData.Date(h, "to"),
                GoldenData.Dec(h, "value"), _ipcStatus.TryGetValue(GoldenData.Int(h, "no"), out var s) ? s : GoldenData.Str(h, "status"))));
            return list as IReadOnlyList<IpcSummary>;
        }));
    }


    public async Task<ReadOutcome<IpcDetail>> IpcAsync(string id, int no)
    {
        // A number the project holds no certificate of reads empty, not as a roll-up that throws.
        var held = await IpcsBase(id).ConfigureAwait(false);
        // Any other outcome, such as an error, falls through to BuildIpc. Example: history holds 1
        // and 2 and _ipcCreated holds 3; asking for 4 gives Empty, asking for 3 builds.
        if (held is ReadOutcome<IReadOnlyList<IpcSummary>>.Empty
            || held is ReadOutcome<IReadOnlyList<IpcSummary>>.Ok(var list) && list.Concat(_ipcCreated).All(i => i.No != no))
            return new ReadOutcome<IpcDetail>.Empty(EmptyReason.NoRecords);
        return Read(() => BuildIpc(id, no));
    }


    /// <summary>
    /// Quantities, rules, the three layers, approval steps and signatures are all drawn from golden
    /// nodes; status follows the same _ipcStatus override as the list.
    /// </summary>
    IpcDetail BuildIpcGolden(string projectId, int no)
    {
        var r = _g.IpcRollup(no);
        var hist = _g.Node("IPC_HISTORY");
        // First throws when no history entry has this number, which IpcAsync avoids by checking
        // the held list beforehand.
        var h = hist.EnumerateArray().First(x => GoldenData.Int(x, "no") == no);
        var rulesRoot = _g.Node("IPC_RULES");
        var statusNow = _ipcStatus.TryGetValue(no, out var s) ? s : GoldenData.Str(h, "status");
        IReadOnlyList<IpcLine> ipcLines;
        {
            var tmp = new List<IpcLine>();
            var src = _g.Node("BOQ");
            tmp.AddRange(src.EnumerateArray().Select(l =>
            {
                // Executed quantity is split 0.7 and 0.3 into the two leading quantity fields,
                // each rounded by RoundQty, and the amount is executed times rate rounded by
                // RoundIqd; for example executed 100 at rate 2500 gives 70, 30 and 250000.
                var executed = GoldenData.Dec(l, "executed");
                var rate = GoldenData.Dec(l, "rate");
                return new IpcLine(
                    GoldenData.Str(l, "code"),
                    GoldenData.Str(l, "desc"),
                    GoldenData.Str(l, "unit"),
                    Rounding.RoundQty(executed * 0.7m),
                    Rounding.RoundQty(executed * 0.3m),
                    executed,
                    rate,
                    Rounding.RoundIqd(executed * rate));
            }));
            ipcLines = tmp;
        }
        // The previous, current and cumulative layers come from IpcRollup(no) in that order; a
        // signature with an empty date string gets a null date rather than a parse.
        return new IpcDetail(projectId, no,
            GoldenData.Date(h, "from"), GoldenData.Date(h, "to"), statusNow, DateTimeOffset.UtcNow,
            ipcLines,
            new IpcRules(GoldenData.Dec(rulesRoot, "retention"), GoldenData.Dec(rulesRoot, "advanceRecovery"),
                GoldenData.Dec(rulesRoot, "tax"), GoldenData.Dec(rulesRoot, "advance")),
            Layer(r.Prev), Layer(r.Cur), Layer(r.Cum),
            new[]
            {
                new ApprovalStep("أعدّ", "م. سامر نبيل", "done", new DateTimeOffset(2026, 09, 01, 0, 0, 0, TimeSpan.Zero)),
                new ApprovalStep("دقّق", "م. فراس جواد", "current", null),
                new ApprovalStep("صدّق", "المقيم", "todo", null),
            },
            new List<SignatureSlotDto>(_g.Node("SIGNATURES").EnumerateArray().Select(i => new SignatureSlotDto(
                GoldenData.Str(i, "role"), GoldenData.Flag(i, "signed"), GoldenData.Str(i, "name"),
                GoldenData.Str(i, "date").Length > 0 ? GoldenData.Date(i, "date") : null))),
            MaybeLock("المستخلص رقم 2 معتمد وموقَّع: نسخة نهائية",
                "التصحيح يكون بمستخلص لاحق يحمل فرق التسوية بإشارته، لا بتعديل المعتمد — فيبقى الأصل والتسوية مقروءين معاً."),
            _scenario.Breach ? MaybeBreach("المستخلص يتضمن كمية بلا غطاء تعاقدي",
                "المستخلص لا يُعتمد بهذه الزيادة. يمكن إصداره الآن بالحد النافذ، ويُرحَّل الفرق إلى المستخلص التالي بعد صدور أمر التغيير.",
                new[] { "إصدار المستخلص بالحد النافذ وترحيل الفرق: الصرف يمضي في موعده.", "تعليق الإصدار حتى يصدر أمر التغيير، فيدخل الفرق في هذا المستخلص." },
                "إصدار بالحد النافذ وترحيل الفرق", LineBreach()?.Figures ?? Array.Empty<BreachFigure>()) : null,
            RejectionsOf(no, statusNow));
    }


    /// <summary>
    /// Copies the five roll-up amounts into the DTO layer field by field.
    /// </summary>
    static IpcLayer Layer(IpcLayerResult l) => new(l.Work, l.Retention, l.Advance, l.Tax, l.Net);


    /// <summary>
    /// Issuing changes no state here; it returns the certificate as BuildIpc builds it now.
    /// </summary>
    public Task<WriteOutcome<IpcDetail>> IssueIpcAsync(string id, int no)
    {
        return Task.FromResult<WriteOutcome<IpcDetail>>(new WriteOutcome<IpcDetail>.Ok(BuildIpc(id, no)));
    }


    /// <summary>
    /// Like issuing, submitting leaves status untouched and returns the current build.
    /// </summary>
    public Task<WriteOutcome<IpcDetail>> SubmitIpcAsync(string id, int no)
    {
        return Task.FromResult<WriteOutcome<IpcDetail>>(new WriteOutcome<IpcDetail>.Ok(BuildIpc(id, no)));
    }


    /// <summary>
    /// The money terms follow the current layer of a demo certificate when DemoIpc returns one,
    /// otherwise the current layer of the golden roll-up.
    /// </summary>
    public Task<ReadOutcome<CertificationTerms>> CertificationTermsAsync(string id, int no)
    {
        return Done(Read(() =>
        {
            var snap = DemoIpc(id, no);
            var rec = snap?.Cur ?? Layer(_g.IpcRollup(no).Cur);
            return new CertificationTerms(
                new[] { "أسعار الوحدة في هذا المستخلص تُجمَّد كما هي", "الكميات المصدَّقة لا تُعدَّل بعد التوقيع" },
                rec.Retention, rec.Advance, rec.Tax, rec.Net,
                new[] { "التصديق قيد دائم في الأثر", "لا يُحذف مستخلص مصدَّق" },
                "التصحيح بمستخلص تسوية لاحق يحمل الفرق بإشارته.");
        }));
    }


    /// <summary>
    /// The status becomes certified only when history holds this number as submitted or approved;
    /// any other status is left as it is, yet the call still returns Ok with the rebuilt
    /// certificate.
    /// </summary>
    public Task<WriteOutcome<IpcDetail>> CertifyIpcAsync(string id, int no)
    {
        var snap = DemoIpcSnapshot(id, no);
        if (snap != null) return snap;
        if (History().Any(h => h.No == no && h.Status is "submitted" or "approved"))
            _ipcStatus[no] = "certified";
        return Task.FromResult<WriteOutcome<IpcDetail>>(new WriteOutcome<IpcDetail>.Ok(BuildIpc(id, no)));
    }


    /// <summary>
    /// code plays no part here; the whole certificate is returned.
    /// </summary>
    public Task<ReadOutcome<IpcDetail>> SettlementForAsync(string id, int no, string code)
    {
        return Done(Read(() => BuildIpc(id, no)));
    }





    /// <summary>
    /// A row is stale when its age exceeds the limit, with the settings patch taking precedence
    /// over the golden value; with limit 30, age 30 is fresh and 31 is stale.
    /// </summary>
    Task<ReadOutcome<IReadOnlyList<PriceRow>>> PricesBase(PriceQuery q)
        => Done(Read(() =>
        {
            IEnumerable<PriceRow> rows;
            var limit = _settingsPatch.StaleDays ?? _g.StaleDays();
            rows = _g.Node("PRICES").EnumerateArray().Select(p => new PriceRow(
                 GoldenData.Str(p, "id"),
                 GoldenData.Str(p, "item"), GoldenData.Str(p, "unit"),
                 GoldenData.Dec(p, "price"), GoldenData.Date(p, "date"),
                 GoldenData.Str(p, "supplier"), GoldenData.Str(p, "tier"),
                 GoldenData.Str(p, "region"), GoldenData.Str(p, "origin"),
                 GoldenData.Int(p, "ageDays"),
                 GoldenData.Int(p, "ageDays") > limit));
            // Rows from _prices come first and keep their own Stale flag; the age rule is applied
            // only to golden rows.
            rows = _prices.Concat(rows);
            // A null query applies no filter, and an empty region string is treated as no region
            // filter.
            if (q?.StaleOnly == true) rows = rows.Where(r => r.Stale);
            if (q?.Region is { Length: > 0 } rg) rows = rows.Where(r => r.Region == rg);
            // Materialising here makes the lazy query run inside Read rather than later in the
            // caller.
            var list = new List<PriceRow>();
            list.AddRange(rows);
            return (IReadOnlyList<PriceRow>)list;
        }));


    /// <summary>
    /// Prices are read back with an empty query, so every row is uplifted regardless of stale flag
    /// or region; any outcome other than Ok turns into a write error.
    /// </summary>
    public async Task<WriteOutcome<IReadOnlyList<PriceRow>>> UpliftPricesAsync(string id, decimal pct)
    {
        if (await PricesAsync(new PriceQuery()).ConfigureAwait(false)
                is not ReadOutcome<IReadOnlyList<PriceRow>>.Ok cur)
            return new WriteOutcome<IReadOnlyList<PriceRow>>.Error(
                new ReadError("تعذّر تحديث الأسعار", "أعد المحاولة.", true));
        var adj = new List<PriceRow>();
        // Each price is multiplied by 1 + pct/100 and rounded, for example 10000 at pct 5 gives
        // 10500; the adjusted rows are only returned and this method stores them in no field.
        adj.AddRange(cur.Value.Select(r => r with
        {
            Price = Rounding.RoundIqd(r.Price * (1m + pct / 100m))
        }));
        return new WriteOutcome<IReadOnlyList<PriceRow>>.Ok(adj);
    }


    public Task<ReadOutcome<RateAnalysis>> RateAnalysisAsync(string id, string code)
    {
        return Done(Read(() =>
        {
            // A saved analysis for the code wins; otherwise the rate is computed with fixed waste,
            // overhead and profit percents of 5, 8 and 12.
            if (_rateSaved.TryGetValue(code, out var saved)) return saved;
            var (materials, plant, labour) = _g.Buildup();
            var pct = new RatePercents(5, 8, 12);
            var raw = Calc.Compute.ComputeRate(materials, plant, labour, pct);
            // Overhead and profit compound: 1.08 × 1.12 = 1.2096, a markup of 20.96%, and the
            // excess figure is MarkupPct minus the cap, 0.96 points against a cap of 20.
            return new RateAnalysis(id, code,
                new List<BuildupLine>(materials.Select(Buildup)), new List<BuildupLine>(plant.Select(Buildup)), new List<BuildupLine>(labour.Select(Buildup)),
                new RatePct(pct.WastePct, pct.OverheadPct, pct.ProfitPct),
                raw.MaterialsTotal, raw.Waste, raw.LabourTotal, raw.PlantTotal, raw.Direct, raw.Overhead, raw.BeforeProfit,
                raw.Profit, raw.UnitPrice, _g.MarkupCapPct(),
                MaybeLock("سعر معتمد في العقد الموقَّع", "تحليل جديد يُنشأ لبند أمر تغيير أو لبند مستحدث؛ السعر التعاقدي يبقى كما وُقّع."),
                _scenario.Breach ? MaybeBreach("النفقات العامة والربح تتجاوزان سقف شروط العطاء",
                    "النسبتان تتراكبان ولا تُجمعان: 8٪ نفقات عامة ثم 12٪ ربح تعطي 20.96٪ على الكلفة المباشرة، لا 20٪.",
                    new[] { "خفض الربح إلى 11.11٪ مع بقاء النفقات 8٪: الحاصل 20.00٪ بالضبط.", "خفض النفقات العامة إلى 7.14٪ مع بقاء الربح 12٪." },
                    "ضبط النسب على السقف",
                    new List<BreachFigure>
                    {
                        new("المطبَّق", new List<FigurePart>
                        {
                            FigurePart.Number(raw.MarkupPct, null, 2, false, true, "danger", "inherit"),
                            FigurePart.Prose("٪")
                        }, true),
                        new("سقف العطاء", new List<FigurePart>
                        {
                            FigurePart.Number(_g.MarkupCapPct(), null, 2, false, false, "default", "inherit"),
                            FigurePart.Prose("٪")
                        }, false),
                        new("الزيادة", new List<FigurePart>
                        {
                            FigurePart.Number(raw.MarkupPct - _g.MarkupCapPct(), null, 2, true, true, "danger", "inherit"),
                            FigurePart.Prose("٪ نقطة")
                        }, true),
                    }) : null);
        }));
    }


    /// <summary>
    /// Copies name, unit, quantity and rate into the display line.
    /// </summary>
    static BuildupLine Buildup(RateRow r) => new(r.Name, r.Unit, r.Qty, r.Rate);


    /// <summary>
    /// Volume-dependent figures come from _g.MakeVsBuy(volume), fixed figures from the MVB node and
    /// quotes from QUOTES; the breach comes from MakeVsBuyBreach(volume) without checking the
    /// Breach scenario here.
    /// </summary>
    public Task<ReadOutcome<MakeVsBuy>> MakeVsBuyAsync(string id, string code, decimal volume)
    {
        return Done(Read(() =>
        {
            var raw = _g.MakeVsBuy(volume);
            var m = _g.Node("MVB");
            return new MakeVsBuy(volume,
                raw.Direct, raw.Waste, GoldenData.Dec(m, "handling"),
                GoldenData.Dec(m, "rentalLump"), raw.RentalPerUnit, raw.InternalVariable, raw.Internal,
                GoldenData.Dec(m, "external"), raw.Saving, raw.WasteTiePct,
                new List<SupplierQuoteDto>(_g.Node("QUOTES").EnumerateArray().Select(q => new SupplierQuoteDto(
                        GoldenData.Str(q, "supplier"), GoldenData.Dec(q, "rate"), GoldenData.Str(q, "scope"),
                        GoldenData.Date(q, "validUntil"), GoldenData.Str(q, "terms"),
                        GoldenData.Dec(q, "markup"), GoldenData.Flag(q, "stale")))),
                raw.BreakEven,
                MaybeLock("قرار مُتَّخذ ومسجَّل: تجهيز جاهز",
                    "المراجعة تُنشئ مقارنة جديدة بتاريخها وأسعارها؛ القرار الأصلي يبقى بمبرره."),
                MakeVsBuyBreach(volume));
        }));
    }
}
