/*
 * Serves the preview client's team, work-queue, inbox and portfolio reads and the project team
 * write, from golden oracle nodes plus in-memory overrides such as `_teams`, `_ipcStatus`,
 * `_ipcReturns` and `_payments`. Team reads and writes both hold `_teamGate`.
 * `SetProjectMembersAsync` validates the whole pick list before it replaces a project's map, and
 * then returns the view that `TeamView` builds. `WorkItems` gathers one list from the default
 * project's sheet, IPC history, variation, breach, export jobs and sync queue, and `MyWorkAsync`
 * and `InboxAsync` filter, sort and page that list. Each read returns a non-null `DemoRead` result
 * when there is one, and otherwise computes its answer inside `Read`.
 */
using System.Globalization;
using System.Text.Json;
using Talrara.Calc;

namespace Talrara.App.Data;

/// <summary>Spec §15.1: a clearly labelled preview client fed from the committed golden oracle.</summary>
public sealed partial class MockDataClient
    : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient,
      ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient {

    // ---- V5.1 · team ------------------

    private ProjectMembers TeamView(string projectId, IReadOnlyList<Person> people)
    {
        // The map is keyed by person id and holds that person's project role. People missing from
        // it end up as addable candidates or are not listed at all.
        var map = TeamOf(projectId, people);
        // Management is judged by the caller's own `Role`, not by the project. Only managers get
        // addable candidates back, and the same flag is returned in the view.
        var managing = TeamModel.Managers.Contains(Role);
        var assigned = new List<ProjectMember>();
        var addable = new List<ProjectMemberCandidate>();

        foreach (var p in people)
        {
            // The organisation role decides the path: tenant-wide roles are always listed, and
            // every other person needs an entry in the map.
            var org = RoleOfPerson(p);
            if (TeamModel.TenantWide.Contains(org))
            {
                // A tenant-wide role already sees every project, so it is shown, not added.
                assigned.Add(new ProjectMember(p.Id, p.Name, org, org, "tenantWide"));
                continue;
            }
            // A person who is neither in the map nor addable by a manager is dropped from both
            // lists.
            if (map.TryGetValue(p.Id, out var pr))
                assigned.Add(new ProjectMember(p.Id, p.Name, org, pr, "assigned"));
            else if (managing)
                addable.Add(new ProjectMemberCandidate(p.Id, p.Name, org));
        }

        var sorted = new List<ProjectMember>();
        // LINQ `OrderBy` is stable. Tenant-wide members move to the front, and each group keeps
        // the order of the people list.
        sorted.AddRange(assigned.OrderBy(m => m.Access == "tenantWide" ? 0 : 1)); // stable
        return new ProjectMembers(sorted, addable, managing);
    }

    public async Task<ReadOutcome<ProjectMembers>> ProjectMembersAsync(string projectId)
    {
        // A null people list is reported as a read error rather than as an empty team.
        var people = await TeamPeopleAsync().ConfigureAwait(false);
        if (people is null)
            return new ReadOutcome<ProjectMembers>.Error(
                new ReadError("تعذّر الوصول", "تعذّرت قراءة أعضاء المشروع.", true));
        // Building the view under the same lock as the write means a read never runs while
        // `_teams` is being replaced.
        lock (_teamGate)
            return Read(() => TeamView(projectId, people));
    }

    public async Task<WriteOutcome<ProjectMembers>> SetProjectMembersAsync(
        string projectId, IReadOnlyList<ProjectMemberPick> members)
    {
        // An empty pick list is valid. It passes every check and stores an empty map, which clears
        // the project's assignments.
        ArgumentNullException.ThrowIfNull(members);

        // Refuses before any request on the wire.
        if (!TeamModel.Managers.Contains(Role))
            return new WriteOutcome<ProjectMembers>.Denied(new Denial(
                "أعضاء المشروع", "المالك والمدير ومدير المشروع", "لمدير المشروع", string.Empty));

        // A null people list becomes empty here, so any non-empty pick fails the membership check,
        // while an empty pick list still succeeds.
        var people = await TeamPeopleAsync().ConfigureAwait(false) ?? [];

        // Validate the whole set before touching anything, so a refused save leaves the
        // previous assignment intact.
        var chosen = new Dictionary<string, string>(StringComparer.Ordinal);
        // The index feeds the field path of each refusal, for example `members.2.personId`.
        for (var i = 0; i < members.Count; i++)
        {
            var m = members[i];
            var where = $"members.{i}";
            // A repeated person is refused at its second occurrence. Picks `[A, B, A]` fail at
            // `members.2.personId`, and nothing is stored.
            if (chosen.ContainsKey(m.PersonId))
                return Refused<ProjectMembers>("هذا الشخص مذكور أكثر من مرة في أعضاء المشروع", where + ".personId");

            var subject = people.FirstOrDefault(x => x.Id == m.PersonId);
            if (subject is null)
                return Refused<ProjectMembers>("هذا الشخص ليس عضواً فعّالاً في المؤسسة", where + ".personId");

            // Tenant-wide people are refused because `TeamView` already lists them for every
            // project.
            var org = RoleOfPerson(subject);
            if (TeamModel.TenantWide.Contains(org))
                return Refused<ProjectMembers>("هذا الدور يرى كل مشاريع المؤسسة، فلا يُضاف إلى مشروع بعينه", where + ".personId");

            // A missing project role defaults to the person's organisation role. The result must
            // then be one of `RolesUpTo(org)`.
            var role = m.ProjectRole ?? org;
            if (!TeamModel.RolesUpTo(org).Contains(role))
                return Refused<ProjectMembers>("دور المشروع لا يتجاوز دور الشخص في المؤسسة، ولا يكون «مالك الحساب»", where + ".projectRole");

            chosen[m.PersonId] = role;
        }

        lock (_teamGate)
        {
            // The stored map replaces the old one rather than merging with it, so anyone left out
            // of the picks becomes unassigned.
            _teams[projectId] = chosen;
            return new WriteOutcome<ProjectMembers>.Ok(TeamView(projectId, people));
        }
    }

    // ---- post-execution V5 ----------------------------------

    /// <summary>The cost blind's negative is a total absence, not a zero.</summary>
    private static bool SeesCost(string role) => !CostBlind.Contains(role, StringComparer.Ordinal);

    /// <summary>
    /// The counter is pre-incremented, so each call gets a fresh number. If `_seq` is 4,
    /// `NextId("op")` returns `op-5`.
    /// </summary>
    private string NextId(string prefix) => prefix + "-" + (++_seq).ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Counts whole elapsed days and clamps future times to zero. An item 2.9 days old gives 2, and
    /// one dated tomorrow gives 0.
    /// </summary>
    private static int DaysWaiting(DateTimeOffset at) => (int)Math.Max(0, Math.Floor((Now - at).TotalDays));

    private ReadOutcome<T>.Denied DeniedRead<T>() => new(DenialOf());

    /// <summary>
    /// A denial supplied by the scenario takes precedence over the default financial-figures
    /// denial.
    /// </summary>
    private Denial DenialOf() => _scenario.Denial ?? new Denial(
        "الأرقام المالية", "مدير المشروع والمحاسب",
        "لمدير المشروع", "الكميات ونسب الإنجاز.");

    private static WriteOutcome<T>.Error Refused<T>() => new(new ReadError(
        "لم يكتمل الإجراء", "الخادم لم يقبل الطلب بصيغته. راجع المدخلات ثم أعد المحاولة.", false));

    /// <summary>Offline means queued, not a network error.</summary>
    private WriteOutcome<T>? Offline<T>() =>
        _scenario.Connection?.State == "offline" ? new WriteOutcome<T>.Queued(NextId("op")) : null;

    /// <summary>
    /// Re-enumerates the golden `IPC_HISTORY` on every call. A status recorded in `_ipcStatus` for
    /// that IPC number replaces the golden status, and a missing `no` reads as 0.
    /// </summary>
    private IEnumerable<(int No, DateTimeOffset From, DateTimeOffset To, decimal Value, string Status)> History() =>
        _g.Node("IPC_HISTORY").EnumerateArray().Select(h =>
        {
            var no = GoldenData.Int(h, "no", 0);
            return (no, GoldenData.Date(h, "from"), GoldenData.Date(h, "to"), GoldenData.Dec(h, "value"),
                _ipcStatus.TryGetValue(no, out var s) ? s : GoldenData.Str(h, "status"));
        });

    /// <summary>
    /// The layer (retention, advance, net) comes from the golden IPC rules, and `NetOf` rounds its
    /// net with `Rounding.RoundIqd`.
    /// </summary>
    private IpcLayerResult LayerOf(decimal value) => Compute.IpcLayer(value, _g.IpcRules());
    private decimal NetOf(decimal value) => Rounding.RoundIqd(LayerOf(value).Net);

    /// <summary>A paid IPC nets to zero, so the settlement counts back toward collected.</summary>
    private decimal CollectedOf(int no, decimal value) =>
        (GoldenStatus(_g, no) == "paid" ? NetOf(value) : 0m)
        + _payments.Where(p => p.No == no).Sum(p => p.Amount);

    /// <summary>
    /// A certified or paid IPC counts as certified six days after its period ends. A period ending
    /// 1 Sep gives 7 Sep, and any other status gives null.
    /// </summary>
    private static DateTimeOffset? CertifiedOn(DateTimeOffset to, string status) =>
        status is "certified" or "paid" ? to.AddDays(6) : null;

    /// <summary>
    /// Falls back to 30 days when the settings patch has no payment terms.
    /// </summary>
    private int Terms() => _settingsPatch.PaymentTermsDays ?? 30;

    // ---- V6: the remainder ------------------------------------------

    private static string GoldenStatus(GoldenData g, int no) =>
        GoldenData.Str(g.Node("IPC_HISTORY").EnumerateArray().First(h => GoldenData.Int(h, "no", 0) == no), "status");

    private IReadOnlyList<IpcRejection> GoldenRejections()
    {
        // Each golden rejection maps code, reason, by and at into an `IpcRejection`.
        var list = new List<IpcRejection>();
        var rejections = _g.Node("IPC_REJECTIONS");
        list.AddRange(rejections.EnumerateArray()
            .Select(r => new IpcRejection(GoldenData.Str(r, "code"), GoldenData.Str(r, "reason"),
                GoldenData.Str(r, "by"), GoldenData.Date(r, "at"))));
        return list;
    }

    /// <summary>
    /// Locally recorded returns for an IPC take precedence. Otherwise the golden rejections are
    /// attached only to IPC 5, and only while it is submitted.
    /// </summary>
    private IReadOnlyList<IpcRejection> RejectionsOf(int no, string status) =>
        _ipcReturns.TryGetValue(no, out var r) ? r
        : status == "submitted" && no == 5 ? GoldenRejections()
        : Array.Empty<IpcRejection>();

    /// <summary>
    /// The lock scenario forces `approved`. Otherwise the last stored sheet status applies,
    /// defaulting to `measured`.
    /// </summary>
    private string SheetStatusNow() => _scenario.Lock ? "approved" : _sheetStatus ?? "measured";

    private List<WorkItem> WorkItems(string role)
    {
        // Items are appended through the local `Add`, which stamps the default project and builds
        // each id as `kind:subjectLabel`.
        var items = new List<WorkItem>();
        // Cost visibility removes money from sheet, variation and breach items, and skips the IPC
        // section entirely.
        var projection = SeesCost(role);

        // Returned first, there is real work to redo. Then what the role may act on.
        var p1 = _g.Node("PROJECTS").EnumerateArray().First(p => GoldenData.Str(p, "id") == DefaultProjectId);
        var pname = GoldenData.Str(p1, "name");
        var sheet = BuildSheet(DefaultProjectId);
        var open = new NavTarget("sheet", DefaultProjectId, null, sheet.Id, null, null, null, null, null, null);
        var label = sheet.ItemCode + " · " + sheet.ItemDesc;
        // This fixed time is when every sheet step other than a return counts as waiting from.
        var at = new DateTimeOffset(2026, 9, 18, 9, 0, 0, TimeSpan.FromHours(3));
        decimal? money = projection ? sheet.Value : null;

        // The chain yields at most one sheet item. A returned draft for a measuring role is dated
        // from the return. A measured sheet for a checking role becomes `sheet-returned` instead
        // of `sheet-check` when a return is on record.
        if (sheet.Returned is not null && sheet.Status == "draft" && Measure.Contains(role))
            Add("sheet-returned", sheet.Id, sheet.Ref, sheet.Returned.At, true, open, label, money, sheet.Total, sheet.Unit);
        else if (sheet.Status == "measured" && Check.Contains(role))
            Add(sheet.Returned is not null ? "sheet-returned" : "sheet-check", sheet.Id, sheet.Ref, at, true, open, label, money, sheet.Total, sheet.Unit);
        else if (sheet.Status == "checked" && Decide.Contains(role))
            Add("sheet-approve", sheet.Id, sheet.Ref, at, true, open, label, money, sheet.Total, sheet.Unit);
        else if (sheet.Status == "draft" && Measure.Contains(role))
            Add("sheet-submit", sheet.Id, sheet.Ref, at, true, open, label, money, sheet.Total, sheet.Unit);

        if (projection)
        {
            foreach (var (no, from, to, value, status) in History())
            {
                var target = new NavTarget("ipc", DefaultProjectId, null, null, no);
                // Rejected needs both a non-empty list and a local return. A golden-only rejection
                // on IPC 5 therefore does not count, and a submitted IPC 5 still gives deciders an
                // approve item.
                var rejected = RejectionsOf(no, status).Count > 0 && _ipcReturns.ContainsKey(no);

                if (status == "submitted" && !rejected && Decide.Contains(role))
                    Add("ipc-approve", "ipc-" + no, no.ToString(CultureInfo.InvariantCulture), to.AddDays(2), true, target, null, value, null);
                else if (status == "rejected" || (status == "submitted" && rejected))
                {
                    if (Finance.Contains(role))
                        Add("ipc-returned", "ipc-" + no, no.ToString(CultureInfo.InvariantCulture), to.AddDays(2), true, target, null, value, null);
                }
                else if (status == "certified" && Finance.Contains(role))
                {
                    // Only a positive remainder of rounded net minus collected raises a payment
                    // item, and its value is that remainder. `CertifiedOn` is never null for a
                    // certified IPC, so `Now` is not reached.
                    var left = NetOf(value) - CollectedOf(no, value);
                    if (left > 0)
                        Add("ipc-payment", "ipc-" + no, no.ToString(CultureInfo.InvariantCulture),
                            CertifiedOn(to, status) ?? Now, true, target, null, left, null);
                }
            }
        }

        // A pending variation gives deciders an item. Its money is hidden for cost-blind roles,
        // but its quantity is not.
        var v = V5Variation(DefaultProjectId);
        if (v.Status == "pending" && Decide.Contains(role))
            Add("variation-decide", v.Id, v.Ref, new DateTimeOffset(2026, 9, 18, 12, 0, 0, TimeSpan.FromHours(3)),
                true, new NavTarget("variation", DefaultProjectId, null, null, null, v.Id), v.ItemCode,
                projection ? v.Value : null, v.Qty, v.Unit);

        if (_scenario.Breach && Measure.Contains(role))
        {
            // Only the cumulative, over, over-value and unit fields of `Over()` are used, and both
            // quantities must be positive for an item.
            var (_, cumulative, over, _, overValue, unit, _) = Over();
            if (over > 0 && cumulative > 0)
                Add("over-limit", sheet.ItemCode, sheet.ItemCode, at, true,
                    new NavTarget("boq", DefaultProjectId, sheet.ItemCode), sheet.ItemDesc,
                    projection ? Rounding.RoundIqd(overValue) : null, over, unit);
        }

        // ---- V5.2 · export loop -------------------------------------
        // "Your export is ready" is what a site engineer asks for.
        foreach (var j in _g.Node("EXPORT_JOBS").EnumerateArray())
        {
            // Export jobs are listed for every role, whatever its cost visibility. Ready jobs are
            // informational, failed ones are actionable, and other states are skipped.
            var state = GoldenData.Str(j, "state");
            var target = new NavTarget("export", DefaultProjectId, null, null, null, null, null, null, null, GoldenData.Str(j, "id"));

            if (state == "ready")
                Add("export-ready", GoldenData.Str(j, "id"), GoldenData.Str(j, "ref"), GoldenData.Date(j, "readyAt"), false, target, GoldenData.Str(j, "docRef"));
            else if (state == "failed")
                Add("export-failed", GoldenData.Str(j, "id"), GoldenData.Str(j, "ref"), GoldenData.Date(j, "requestedAt"), true, target, GoldenData.Str(j, "docRef"));
        }

        // ---- V5.2 · refused sync -----------------------------------
        // Local-wins is not honoured by the server: the record left on disk stays.
        foreach (var ev in _g.Node("QUEUE").EnumerateArray())
        {
            // Only conflict or failed queue events appear. They are added directly with a null
            // project, so `Add` does not stamp the default one.
            if (GoldenData.Str(ev, "state") is not ("conflict" or "failed"))
                continue;
            var eat = GoldenData.Date(ev, "at");
            items.Add(new WorkItem("sync-refused:" + GoldenData.Str(ev, "id"), "sync-refused", null, null, GoldenData.Str(ev, "label"),
                GoldenData.Str(ev, "detail"), eat, DaysWaiting(eat), true, null, null, null, NavTarget.Sync));
        }
        return items;

        // One work item, in selection syntax.
        void Add(string kind, string? subject, string? subjectLabel, DateTimeOffset at, bool actionable,
            NavTarget target, string? contextValue, decimal? value = null, decimal? quantity = null, string? unit = null)
            => items.Add(new WorkItem(kind + ":" + subjectLabel, kind, DefaultProjectId, pname, subjectLabel, contextValue, at,
                DaysWaiting(at), actionable, value, quantity, unit, target));
    }

    public Task<ReadOutcome<MyWork>> MyWorkAsync(string? role = null)
    {
        // The role defaults to the caller's own. Looking at another role's queue is allowed only
        // for owner or admin.
        var r = role ?? Role;
        if (r != Role && Role != "owner" && Role != "admin")
            return Done(DeniedRead<MyWork>());
        return this.DemoRead("myWork." + r, WireV5.MyWork) ?? Done(Read(() =>
        {
            // Only actionable items, oldest first, with ties broken by ordinal id.
            var all = WorkItems(r).Where(i => i.Actionable).OrderBy(i => i.At).ThenBy(i => i.Id, StringComparer.Ordinal).ToList();
            var counts = new List<WorkCount>();
            // Counts per kind cover every actionable item, not just the 50 listed, and are ordered
            // by kind.
            counts.AddRange(all.GroupBy(i => i.Kind).OrderBy(g => g.Key, StringComparer.Ordinal)
                .Select(g => new WorkCount(g.Key, g.Count())));
            IReadOnlyList<WorkCount> summary = counts;
            var measure = Measure.Contains(r);
            var others = new List<WorkItem>();
            others.AddRange(all.Take(50));
            // A measuring role is reported with one sheet and that sheet's line count. Every other
            // role gets zeros.
            return new MyWork(r, Now, summary, others, measure ? 1 : 0,
                measure ? BuildSheet(DefaultProjectId).Lines.Count : 0);
        }));
    }

    /// <summary>
    /// The demo inbox treats any non-empty cursor as past the last page and returns it with no
    /// items.
    /// </summary>
    public Task<ReadOutcome<InboxPage>> InboxAsync(string? cursor = null) =>
        this.DemoRead("inbox", WireV5.InboxPage, p =>
            cursor is { Length: > 0 } ? p with { Items = Array.Empty<WorkItem>(), NextCursor = null } : p)
        ?? Done(Read(() =>
        {
            // The inbox keeps non-actionable items and shows newest first, ties by descending
            // ordinal id.
            var all = WorkItems(Role).OrderByDescending(i => i.At).ThenByDescending(i => i.Id, StringComparer.Ordinal).ToList();
            // Only a cursor shaped `o:N` sets an offset. Null, `o:`, `x:5` or `o:abc` all start at
            // 0.
            var offset = cursor is { Length: > 2 }
                && cursor.StartsWith("o:", StringComparison.Ordinal)
                && int.TryParse(cursor[2..], NumberStyles.Integer, CultureInfo.InvariantCulture, out var o) ? o : 0;
            var list = new List<WorkItem>();
            list.AddRange(all.Skip(offset).Take(50));
            // Pages hold 50 items. With 120 items, offset 0 gives `o:50`, offset 50 gives `o:100`,
            // and offset 100 gives no cursor because 150 is not below 120.
            return new InboxPage(Now, list,
                offset + 50 < all.Count ? "o:" + (offset + 50).ToString(CultureInfo.InvariantCulture) : null);
        }));

    public Task<ReadOutcome<Portfolio>> PortfolioAsync()
    {
        // Cost-blind roles are denied the whole portfolio rather than shown zeros.
        if (!SeesCost(Role))
            return Done(DeniedRead<Portfolio>());
        return this.DemoRead("portfolio", WireV5.Portfolio) ?? Done(Read(() =>
        {
            // One current-project cash summary reused by each portfolio row.
            decimal certified = 0m, retention = 0m, advance = 0m, cumNet = 0m, collected = 0m, overdue = 0m;
            DateTimeOffset? nextDue = null;
            int? openIpc = null;

            foreach (var (no, _, to, value, status) in History())
            {
                // The open IPC is the first one in history order whose status is draft, submitted,
                // approved or rejected.
                if ((status is "draft" or "submitted" or "approved" or "rejected") && openIpc is null)
                    openIpc = no;
                // Only certified or paid IPCs add to the cash figures.
                if (status is not ("certified" or "paid"))
                    continue;

                var layer = LayerOf(value);
                certified += value;
                retention += layer.Retention;
                advance += layer.Advance;
                cumNet += layer.Net;
                var got = CollectedOf(no, value);
                collected += got;
                // Clamped at zero, so overpayment on one IPC cannot offset another.
                var left = Math.Max(0m, NetOf(value) - got);
                // Due equals certification plus terms. Certified 7 Sep with 30 days gives 7 Oct,
                // which counts as overdue once it is before `Now`. The next due date is the
                // earliest unpaid one, even if it has already passed.
                if (left > 0 && CertifiedOn(to, status) is { } certAt)
                {
                    var due = certAt.AddDays(Terms());
                    if (due < Now)
                        overdue += left;
                    if (nextDue is null || due < nextDue)
                        nextDue = due;
                }
            }

            var t = _g.BoqTotals();
            var actualCost = _g.ActualCost();
            // Margin is certified value minus the golden actual cost, and the margin percentage is
            // left at 0 when nothing is certified.
            var margin = certified - actualCost;

            // Every project row carries the same cash summary. Outstanding is cumulative net minus
            // collected, and progress is the plain executed-to-effective ratio, not a percentage.
            var rows = _g.Node("PROJECTS").EnumerateArray()
                .Select(r => new PortfolioProject(GoldenData.Str(r, "id"), GoldenData.Str(r, "name"),
                    GoldenData.Dec(r, "contract"), GoldenData.Dec(r, "effective"), GoldenData.Dec(r, "executed"), certified,
                    collected, cumNet - collected, overdue, retention, advance,
                    actualCost,
                    margin,
                    certified > 0 ? margin / certified * 100m : 0,
                    GoldenData.Dec(r, "effective") > 0 ? GoldenData.Dec(r, "executed") / GoldenData.Dec(r, "effective") : 0,
                    GoldenData.Int(r, "overLimit", 0), openIpc, nextDue)).ToList();

            // Totals sum the rows, so with three rows the certified total is three times
            // `certified`. The margin percentage is recomputed from the summed values rather than
            // averaged.
            return new Portfolio(Now, rows, new PortfolioTotals(rows.Count,
                rows.Sum(r => r.ContractValue), rows.Sum(r => r.EffectiveValue), rows.Sum(r => r.ExecutedValue),
                rows.Sum(r => r.CertifiedValue), rows.Sum(r => r.Collected), rows.Sum(r => r.Outstanding),
                rows.Sum(r => r.Overdue), rows.Sum(r => r.RetentionHeld), rows.Sum(r => r.AdvanceRecovered),
                rows.Sum(r => r.ActualCost),
                rows.Sum(r => r.MarginValue),
                rows.Sum(r => r.CertifiedValue) > 0
                    ? rows.Sum(r => r.MarginValue) / rows.Sum(r => r.CertifiedValue) * 100m : 0,
                nextDue));
        }));
    }
}
