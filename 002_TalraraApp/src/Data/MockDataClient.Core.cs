// Deterministic data for every screen.
//
// - every method resolves its scenario the same way: a demonstration
//   fixture wins first, else the baseline scenario.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>
    /// Lock object for the cost-plus maps. Here SetProjectApprovalChainAsync takes it while it
    /// replaces the entry in _chains.
    /// </summary>
    private readonly object _cpGate = new();
    private readonly Dictionary<string, List<CostLine>> _cpLines = new(StringComparer.Ordinal);
    private readonly Dictionary<string, List<CostStatement>> _cpStatements = new(StringComparer.Ordinal);
    private readonly Dictionary<string, List<OwnerFundingEntry>> _cpFunding = new(StringComparer.Ordinal);
    private readonly List<CostExportJob> _cpExports = new();
    private readonly Dictionary<string, DailyLog> _days = new(StringComparer.Ordinal);
    private readonly Dictionary<string, ProjectApprovalChain> _chains = new(StringComparer.Ordinal);
    /// <summary>
    /// Stored duty rule. SetDutyRuleAsync allows only "auto", "warn" or "block", and Duty resolves
    /// "auto" into one of the other two.
    /// </summary>
    private string _dutyRule = "auto";

    public string CostPlusParty { get; set; } = "contractor";

    /// <summary>
    /// Member count that decides what "auto" becomes in Duty. The default 4 gives "block", and a
    /// value of 1 or 0 gives "warn".
    /// </summary>
    public int MockActiveMembers { get; set; } = 4;

    private readonly List<Action<ConnectionState>> _connectionSubscribers = new();
    private readonly List<Action<ExportJob>> _exportSubscribers = new();
    /// <summary>
    /// Starting scenario: outcome "ok" with both flags off and no connection or denial, so Read
    /// returns real data until Current or Apply changes it.
    /// </summary>
    private Scenario _scenario = new("ok", false, false, null, null);
    private readonly Dictionary<string, IReadOnlyList<Sheet>> _demoSheets = new(StringComparer.Ordinal);
    private readonly List<FinalExportJob> _finalExports = new();
    private readonly Dictionary<string, List<CpVariation>> _cpVariations = new(StringComparer.Ordinal);
    private readonly Dictionary<string, List<PieceworkAgreement>> _piecework = new(StringComparer.Ordinal);
    private readonly Dictionary<string, CpFinalAccount> _cpFinals = new(StringComparer.Ordinal);
    private readonly Dictionary<string, RateAnalysis> _rateSaved = new(StringComparer.Ordinal);
    private readonly object _termsGate = new();
    private readonly Dictionary<string, ProjectTerms> _terms = new(StringComparer.Ordinal);
    private readonly Dictionary<string, List<AdvancePayment>> _advances = new(StringComparer.Ordinal);
    private readonly Dictionary<string, string> _basis = new(StringComparer.Ordinal);
    private readonly Dictionary<string, decimal> _fee = new(StringComparer.Ordinal);
    private readonly Dictionary<string, Dictionary<int, int>> _cpImported = new(StringComparer.Ordinal);
    private readonly object _teamGate = new();
    private readonly Dictionary<string, Dictionary<string, string>> _teams = new(StringComparer.Ordinal);
    private readonly List<Payment> _payments = new();
    private readonly Dictionary<int, string> _ipcStatus = new();
    private readonly Dictionary<int, IReadOnlyList<IpcRejection>> _ipcReturns = new();
    private readonly List<PriceRow> _prices = new();
    private readonly List<JournalEntryDto> _journal = new();
    private SettingsDraft _settingsPatch = new(null, null, null, null);

    public string Role { get; set; } = "owner";

    private string _finalStatus = "none";
    private readonly List<FinalAgreement> _agreements = new();
    private readonly List<RetentionRelease> _releases = new();
    private readonly List<NotifyEvent> _events = new();
    private readonly Dictionary<string, bool> _prefs = new(StringComparer.Ordinal);
    private long _notifySeq = 100L;
    private readonly Dictionary<string, DateTimeOffset> _gone = new(StringComparer.Ordinal);
    private readonly Dictionary<string, BoqLinePatch> _boqPatch = new(StringComparer.Ordinal);
    private readonly Dictionary<string, ProjectPatch> _projectPatch = new(StringComparer.Ordinal);
    private readonly Dictionary<string, JournalPatch> _journalPatch = new(StringComparer.Ordinal);
    private readonly Dictionary<string, WbsNodePatch> _wbsPatch = new(StringComparer.Ordinal);
    private readonly List<(string, string, WbsNode)> _wbsAdded = new();
    private readonly List<IpcSummary> _ipcCreated = new();
    private readonly List<Variation> _raised = new();
    private readonly HashSet<string> _countered = new(StringComparer.Ordinal);
    private readonly HashSet<string> _reversed = new(StringComparer.Ordinal);
    private readonly Dictionary<string, RateAnalysisDraft> _rateDrafts = new(StringComparer.Ordinal);
    private readonly Dictionary<string, WbsNode> _wbsMovedFrom = new(StringComparer.Ordinal);
    private readonly Dictionary<int, HashSet<string>> _settleCodes = new();

    public MockDataClient(GoldenData golden)
    {
        // A null golden set throws here, so every fallback read can use _g without checking for
        // null.
        _g = golden ?? throw new ArgumentNullException(nameof(golden));
    }

    public Scenario Current
    {
        get => _scenario;
        set
        {
            // A null assignment falls back to the same plain "ok" scenario the field starts with.
            // Each subscriber then receives the result of Connection() for the new scenario.
            _scenario = value ?? new Scenario("ok", false, false, null, null);
            foreach (var subscriber in _connectionSubscribers)
                subscriber(Connection());
        }
    }

    /// <summary>
    /// Apply maps a screen state onto a new Scenario and assigns it through Current, so connection
    /// subscribers are notified on every call. The denial is built from the manifest for every
    /// state, not only Denied. Locked and Limit keep the "ok" outcome but set the second and third
    /// flags. Offline and Syncing are the only states that carry a ConnectionState.
    /// </summary>
    public void Apply(ScreenStateId state, ScreenManifest manifest)
    {
        ArgumentNullException.ThrowIfNull(manifest);
        var denial = new Denial(manifest.Denied.Region, manifest.Denied.Who, manifest.Denied.WhoShort, manifest.Denied.Keep);
        Current = state switch
        {
            ScreenStateId.Empty => new Scenario("empty", false, false, null, denial),
            ScreenStateId.Error => new Scenario("error", false, false, null, denial),
            ScreenStateId.Denied => new Scenario("denied", false, false, null, denial),
            ScreenStateId.Locked => new Scenario("ok", true, false, null, denial),
            ScreenStateId.Limit => new Scenario("ok", false, true, null, denial),
            ScreenStateId.Offline => new Scenario("ok", false, false,
                new ConnectionState("offline", manifest.Offline.Queued, DateTimeOffset.UtcNow, null), denial),
            ScreenStateId.Syncing => new Scenario("ok", false, false,
                new ConnectionState("syncing", manifest.Syncing.Queued, DateTimeOffset.UtcNow,
                    manifest.Syncing.Progress is double progress ? progress / 100d : null), denial),
            _ => new Scenario("ok", false, false, null, denial),
        };
    }

    /// <summary>
    /// Only the "ok" branch, or any outcome not listed, calls the value factory. Empty, error and
    /// denied results are built without touching golden data, so lookups that would throw on a
    /// missing id never run in those states. Denied uses the scenario's denial and falls back to a
    /// fixed one when the scenario has none.
    /// </summary>
    private ReadOutcome<T> Read<T>(Func<T> value) => _scenario.Outcome switch
    {
        "empty" => new ReadOutcome<T>.Empty(EmptyReason.NoRecords),
        "error" => new ReadOutcome<T>.Error(new ReadError("تعذّر الوصول إلى خادم المؤسسة", "ما أُدخل على هذا الجهاز سليم ولم يُفقد منه شيء. أعد المحاولة، أو تابع العمل دون اتصال.", true)),
        "denied" => new ReadOutcome<T>.Denied(_scenario.Denial ?? new Denial("الأرقام المالية", "مدير المشروع والمحاسب", "لمدير المشروع", "الكميات ونسب الإنجاز.")),
        _ => new ReadOutcome<T>.Ok(value()),
    };

    /// <summary>
    /// Wraps an outcome in a task that has already completed, because all of these reads are
    /// synchronous.
    /// </summary>
    private static Task<ReadOutcome<T>> Done<T>(ReadOutcome<T> o) => Task.FromResult(o);

    private Lock? MaybeLock(string reason, string correction)
    {
        // Returns no lock unless the scenario's lock flag is set. When it is set, the lock is
        // stamped with the current UTC time and carries a "new-record" correction with the
        // caller's text.
        if (!_scenario.Lock) return null;
        return new Lock(reason, DateTimeOffset.UtcNow, "المقيم", new Correction("new-record", correction));
    }

    /// <summary>
    /// Works out the fixed over-measurement for the default BOQ item and returns, in order: added,
    /// cumulative, over, overPct, overValue, unit, effective. First throws if no line has that
    /// code. For example, contract 100 plus variation 0 and executed 100 give cumulative 115.36,
    /// over 15.36 and percentage 15.36, and the value is 15.36 times the line rate. The division is
    /// decimal, so an effective quantity of zero throws.
    /// </summary>
    public (decimal, decimal, decimal, decimal, decimal, string, decimal) Over()
    {
        var line = _g.Node("BOQ").EnumerateArray().First(l => GoldenData.Str(l, "code") == DefaultItemCode);
        var effective = GoldenData.Dec(line, "contract") + GoldenData.Dec(line, "variation");
        var executed = GoldenData.Dec(line, "executed");
        var added = 15.360m;
        var cumulative = executed + added;
        var over = cumulative - effective;
        return (added, cumulative, over, over / effective * 100m, over * GoldenData.Dec(line, "rate"), GoldenData.Str(line, "unit"), effective);
    }

    private Breach? MaybeBreach(string title, string text, IReadOnlyList<string> paths, string action, IReadOnlyList<BreachFigure> figures)
    {
        // Every breach built here is the same kind. It exists only while the scenario's breach
        // flag is on, which Apply sets for the Limit state.
        if (!_scenario.Breach) return null;
        return new Breach("qty-over-effective", title, figures, text, paths, action);
    }

    private Breach? LineBreach()
    {
        // Only the added quantity is discarded; the other six values from Over feed the figures
        // below. Quantities show 3 decimals, the percentage 1 and the amount 0. The figures
        // flagged true are the ones that describe the excess.
        var (_, cumulative, over, overPct, overValue, unit, effective) = Over();
        return MaybeBreach(
            "بند تجاوز كميته النافذة",
            "البند يبقى قابلاً للذرعة: مِقدار لا يمنع تسجيل ما نُفِّذ. ما يمنعه هو المطالبة به قبل غطائه التعاقدي.",
            ["أمر تغيير يرفع الكمية النافذة إلى المنفَّذ فعلاً.", "مراجعة الذرعات المسندة إلى البند إن كان الخطأ في القياس."],
            "إصدار أمر تغيير",
            [
                new BreachFigure("البند", [FigurePart.Number(null, DefaultItemCode, 0, false, false, "default", "sm")], false),
                new BreachFigure("المنفَّذ تراكمياً", [FigurePart.Qty(cumulative, unit, 3, true, "danger", "inherit")], true),
                new BreachFigure("الكمية النافذة", [FigurePart.Qty(effective, unit, 3, false, "default", "inherit")], false),
                new BreachFigure("الزيادة",
                [
                    FigurePart.Qty(over, unit, 3, true, "danger", "inherit"),
                    FigurePart.Prose(" · "),
                    FigurePart.Number(overPct, null, 1, true, true, "danger", "inherit"),
                    FigurePart.Prose("٪"),
                ], true),
                new BreachFigure("قيمتها", [FigurePart.Amount(overValue, "د.ع", 0, true, "danger", "inherit")], true),
            ]);
    }

    public Task<WriteOutcome<ProjectApprovalChain>> SetProjectApprovalChainAsync(string projectId, IReadOnlyList<ProjectChainStep> steps)
    {
        ArgumentNullException.ThrowIfNull(steps);
        lock (_cpGate)
        {
            // Steps are rebuilt in ChainKeys order. For each key the first supplied step with that
            // key is kept, and a missing key gets an empty step. Steps whose key is not in
            // ChainKeys are dropped.
            var chain = new ProjectApprovalChain(
                [.. ChainKeys.Select(k => steps.FirstOrDefault(s => s.Key == k) ?? new ProjectChainStep(k, [], [], []))],
                steps.All(s => s.Roles.Count == 0 && s.UserIds.Count == 0),
                Now);
            // Replaces any earlier chain for the project. This write ignores the scenario and
            // always returns Ok.
            _chains[projectId] = chain;
            return Task.FromResult<WriteOutcome<ProjectApprovalChain>>(new WriteOutcome<ProjectApprovalChain>.Ok(chain));
        }
    }

    private DutySetting Duty()
    {
        // "auto" becomes "block" when two or more members are active, otherwise "warn". An
        // explicit rule passes through unchanged, and the stored rule and member count are
        // returned next to the effective one.
        var effective = _dutyRule == "auto"
            ? (MockActiveMembers >= 2 ? "block" : "warn")
            : _dutyRule;
        return new DutySetting(effective, _dutyRule, MockActiveMembers);
    }

    /// <summary>
    /// Goes through Read, so empty, error and denied scenarios hide the duty setting.
    /// </summary>
    public Task<ReadOutcome<DutySetting>> DutyAsync() => Done(Read<DutySetting>(Duty));

    public Task<WriteOutcome<DutySetting>> SetDutyRuleAsync(string rule)
    {
        // An unknown rule returns an Error and leaves the stored rule unchanged. Valid rules are
        // saved without taking any gate and without checking the scenario.
        if (rule is not ("auto" or "warn" or "block"))
            return Task.FromResult<WriteOutcome<DutySetting>>(new WriteOutcome<DutySetting>.Error(new ReadError("قاعدة غير معروفة", "auto · warn · block", false)));
        _dutyRule = rule;
        return Task.FromResult<WriteOutcome<DutySetting>>(new WriteOutcome<DutySetting>.Ok(Duty()));
    }

    /// <summary>
    /// A demo fixture is used when DemoRead returns a task. A null from it falls through to the
    /// golden projects, which are all reported as "active" and get attention 0 when the field is
    /// missing.
    /// </summary>
    private Task<ReadOutcome<IReadOnlyList<ProjectSummary>>> ProjectsBase()
        => DemoRead<IReadOnlyList<ProjectSummary>>("projects", ListOf<ProjectSummary>(Wire.ProjectSummary), null)
           ?? Done(Read<IReadOnlyList<ProjectSummary>>(() =>
               [.. _g.Node("PROJECTS").EnumerateArray().Select(p => new ProjectSummary(
                   GoldenData.Str(p, "id"), GoldenData.Str(p, "name"), GoldenData.Str(p, "no"),
                   GoldenData.Str(p, "shape"), GoldenData.Str(p, "kind"), "active",
                   GoldenData.Dec(p, "value"), GoldenData.Str(p, "role"), GoldenData.Int(p, "attention", 0)))]));

    private Task<ReadOutcome<ProjectDetail>> ProjectBase(string id)
        => DemoRead<ProjectDetail>(At("project", id), Wire.ProjectDetail, null)
           ?? Done(Read<ProjectDetail>(() =>
           {
               // First throws for an unknown id, which can only happen under an "ok" outcome. The
               // company fields come from the single PROJECT node, so every project shows the same
               // company.
               var p = _g.Node("PROJECTS").EnumerateArray().First(x => GoldenData.Str(x, "id") == id);
               var project = _g.Node("PROJECT");
               return new ProjectDetail(id, GoldenData.Str(p, "name"), GoldenData.Str(p, "no"),
                   GoldenData.Str(p, "shape"), GoldenData.Str(p, "kind"), "active",
                   GoldenData.Dec(p, "value"), GoldenData.Str(p, "role"), GoldenData.Int(p, "attention", 0),
                   GoldenData.Str(project, "company"), GoldenData.Str(project, "companyLine"), GoldenData.Str(project, "node"));
           }));

    private Task<ReadOutcome<WbsNode>> WbsBase(string id)
        => DemoRead<WbsNode>(At("wbs", id), Wire.WbsNode, null)
           ?? Done(Read<WbsNode>(() =>
           {
               // The tree shape is taken from the project id. The synthetic root wraps all roots
               // with repeat 1 and their combined rolled total.
               var roots = _g.WbsRoots(GoldenData.ShapeOf(id));
               IReadOnlyList<WbsNode> children = [.. roots.Select(View)];
               return new WbsNode(id, "phase", "المشروع", 1,
                   Talrara.Calc.Compute.RollUpRootsRolled(roots), true, children, null,
                   MaybeBreach(
                       "مجموع الأبناء تجاوز قيمة العقدة الأم",
                       "الجمع صعوداً لا يُقصّ ولا يُخفي: العقدة الأم تعرض ما جاءها من أبنائها حتى لو تجاوز قيمتها، لأن إخفاء الزيادة هنا يعني اكتشافها في المستخلص.",
                       ["رفع قيمة العقدة الأم بأمر تغيير يغطي الزيادة.", "مراجعة كمية الابن الذي سبّبها: العقدة مُعلَّمة في الشجرة."],
                       "فتح العقدة",
                       LineBreach()?.Figures ?? Array.Empty<BreachFigure>()));
           }));

    /// <summary>
    /// Converts a calc node recursively, recursing once per level of the tree. A missing repeat
    /// counts as 1. Only leaves keep their own value, and parents get null so that the rolled-up
    /// total is what they show.
    /// </summary>
    private static WbsNode View(Talrara.Calc.WbsNode n)
    {
        var rollUp = Talrara.Calc.Compute.RollUp(n);
        IReadOnlyList<WbsNode> children = [.. n.Children.Select(View)];
        return new WbsNode(n.Id, n.Type, n.Name, n.Repeat.GetValueOrDefault(1), rollUp.View.Rolled, true,
            children, n.Children.Count != 0 ? null : n.Value, null);
    }

    public Task<ReadOutcome<Dashboard>> DashboardAsync(string id)
        => DemoRead<Dashboard>(At("dashboard", id), Wire.Dashboard, null)
           ?? Done(Read<Dashboard>(() =>
           {
               // An empty planned curve gives 0 percent; otherwise the last point is used as the
               // planned figure.
               var plannedPct = _g.PlannedCurve().Count <= 0 ? 0m : _g.PlannedCurve()[^1];
               var history = _g.IpcHistory();
               return new Dashboard(id, DateTimeOffset.UtcNow,
                   _g.CertifiedValue(), _g.ActualCost(), _g.MarginValue(), _g.MarginPct(),
                   Talrara.Calc.Compute.BidMarginPct(8m, 12m),
                   _g.ProgressPct(), plannedPct,
                   _g.IpcRollup(history[^1].No).Cum.Retention,
                   _g.Collected(), _g.Outstanding(),
                   _g.PlannedCurve(), _g.ActualCurve(), _g.CurveLabels(),
                   MaybeBreach(
                       "المشروع يتضمن عملاً بلا غطاء تعاقدي",
                       "العمل نُفِّذ وقيس ولن يُمحى. لكنه لا يدخل مستخلصاً قبل أن يُغطّى بأمر تغيير، فيبقى خارج القيمة المصدَّقة حتى ذلك الحين.",
                       ["إصدار أمر تغيير بالفرق على البند 3.1، وقتها يدخل في المستخلص القادم كاملاً.", "مراجعة سطور الورقة إن كان القياس نفسه محل شك."],
                       "فتح البند 3.1",
                       LineBreach()?.Figures ?? Array.Empty<BreachFigure>()));
           }));

    public Task<ReadOutcome<IReadOnlyList<Alert>>> AttentionAsync(string id)
        => DemoRead<IReadOnlyList<Alert>>(At("attention", id), ListOf<Alert>(Wire.Alert), null)
           ?? Done(Read<IReadOnlyList<Alert>>(() =>
               [.. _g.Node("ATTENTION").EnumerateArray().Select((a, i) => new Alert(
                   "a" + i.ToString(CultureInfo.InvariantCulture),
                   GoldenData.Str(a, "tone"), GoldenData.Str(a, "icon"), GoldenData.Str(a, "text"),
                   GoldenData.Str(a, "meta"), GoldenData.Str(a, "go"), GoldenData.Str(a, "go")))]));
}
