/*
 * Builds the final account, plus several other reads and writes, for an in-memory data client,
 * always recomputing the account from golden BOQ data, interim certificate history and mutable
 * fields that the write methods change. Those fields are _finalInputs, _finalStatus,
 * _finalRevision, _agreements, _releases and _finalCertifiedAt. The account moves through a fixed
 * sequence: preparing sets draft and clears agreements, two distinct agreements make it agreed,
 * certification locks it, and handover retention must be released before DLP retention. The
 * final-account writes check role and demo state, then validate the current status, mutate the
 * fields, publish a notification and return a freshly built account.
 */
using System.Globalization;
using System.Text.Json;
using Talrara.Calc;

namespace Talrara.App.Data;

/// <summary>
/// عميل البيانات الكامل فوق البيانات الذهبية والآلة الحاسبة.
/// </summary>
public sealed partial class MockDataClient :
    ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient,
    ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>
    /// قرار أمر التغيير: اعتماداً أو عودة، وفي الاعتماد بكمية لا أكبر من المطلوب.
    /// </summary>
    public Task<WriteOutcome<Variation>> DecideVariationAsync(string variationId, VariationDecision decision)
    {
        ArgumentNullException.ThrowIfNull(decision);
        if (this.Offline<Variation>() is { } offline) return Task.FromResult(offline);
        // Callers whose role is not in Decide get Denied, which is distinct from the Refused
        // result returned for invalid input.
        if (Array.IndexOf(Decide, Role) < 0) return Task.FromResult<WriteOutcome<Variation>>(new WriteOutcome<Variation>.Denied(DenialOf()));
        var v = V5Variation(DefaultProjectId);
        // A decision is accepted only while the variation is pending and the trimmed note has at
        // least three characters, so a note of "  ab " is refused.
        if (v.Status != "pending" || decision.Note.Trim().Length < 3)
            return Task.FromResult<WriteOutcome<Variation>>(Refused<Variation>());
        // Any outcome other than "approve", including an unknown string, is recorded as a
        // rejection with no quantity.
        switch (decision.Outcome)
        {
            case "approve":
                // The approved quantity must be present and within 0..v.Qty. With v.Qty 10, q 7
                // gives "amended", q 10 gives "approved" and q 11 is refused.
                if (decision.ApprovedQty is not { } q || q < 0 || q > v.Qty) return Task.FromResult<WriteOutcome<Variation>>(Refused<Variation>());
                _variationDecision = (q < v.Qty ? "amended" : "approved", q, decision.Note);
                break;
            default:
                _variationDecision = ("rejected", null, decision.Note);
                break;
        }
        // Returns a newly built variation rather than the earlier v.
        return Task.FromResult<WriteOutcome<Variation>>(new WriteOutcome<Variation>.Ok(V5Variation(DefaultProjectId)));
    }

    public Task<WriteOutcome<IpcDetail>> ReturnIpcLinesAsync(string projectId, int no, IReadOnlyList<IpcLineReturn> lines)
    {
        ArgumentNullException.ThrowIfNull(lines);
        if (this.Offline<IpcDetail>() is { } offline) return Task.FromResult(offline);
        if (Array.IndexOf(Decide, Role) < 0) return Task.FromResult<WriteOutcome<IpcDetail>>(new WriteOutcome<IpcDetail>.Denied(DenialOf()));
        // A demo snapshot for this project and number returns before any validation or state
        // change.
        var snap = DemoIpcSnapshot(projectId, no);
        if (snap is not null) return snap;
        // First throws InvalidOperationException if the history has no entry with this number.
        var status = History().First(h => h.Item1 == no).Item5;
        var known = BuildIpc(projectId, no).Lines.Select(l => l.Code).ToHashSet();
        // One unknown code or one reason shorter than three trimmed characters refuses the whole
        // batch, as does an empty list or a status other than submitted or approved.
        if ((status is not "submitted" and not "approved") || lines.Count == 0 || lines.Any(l => !known.Contains(l.Code) || l.Reason.Trim().Length < 3))
            return Task.FromResult<WriteOutcome<IpcDetail>>(Refused<IpcDetail>());
        // Replaces any earlier returns for this number with the new list, each stamped with Now.
        _ipcReturns[no] = [.. lines.Select(l => new IpcRejection(l.Code, l.Reason, "م. سامر نبيل كاظم", Now))];
        _ipcStatus[no] = "rejected";
        return Task.FromResult<WriteOutcome<IpcDetail>>(new WriteOutcome<IpcDetail>.Ok(BuildIpc(projectId, no)));
    }

    /// <summary>
    /// A null from DemoRead means no demo data, so the page is built from the single sheet that
    /// BuildSheet returns.
    /// </summary>
    private Task<ReadOutcome<SheetPage>> ProjectSheetsBase(string projectId, SheetQuery? query = null) =>
        this.DemoRead(At("projectSheets", projectId), WireV5.SheetPage,
            (SheetPage p) => DemoSheetPage(p, query))
        ?? Done(this.Read(() =>
        {
            var s = BuildSheet(projectId);
            var summary = new SheetSummary(s.Id, s.Ref, s.ProjectId, s.ItemCode, s.ItemDesc, s.Unit, s.Node, s.Formula,
                s.Status, s.MeasuredBy, s.MeasuredOn, s.Lines.Count, s.Total, s.Value, s.Breach is not null, s.Returned is not null);
            // A null filter field matches anything, so the page holds either the one summary or
            // nothing; a Status filter of "approved" against a "draft" sheet gives an empty page.
            IReadOnlyList<SheetSummary> sheets =
                (query?.Status is null || query.Status == summary.Status) && (query?.ItemCode is null || query.ItemCode == summary.ItemCode) ? [summary] : [];
            return new SheetPage(sheets, null);
        }));

    public Task<WriteOutcome<BoqLine>> AddBoqLineAsync(string projectId, BoqLineDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // Every call returns Locked and adds nothing; the draft is only null-checked.
        return Task.FromResult<WriteOutcome<BoqLine>>(new WriteOutcome<BoqLine>.Locked(new Lock(
            "الكشف مُقفل: المستخلص رقم 3 معتمد عليه",
            new DateTimeOffset(2026, 7, 6, 0, 0, 0, TimeSpan.Zero), "المقيم",
            new Correction("dated-addendum", "الزيادة والنقصان يدخلان كأمر تغيير يظهر في عمود «التغيير»، فيبقى الأصل والتعديل مقروءين معاً في الأثر."))));
    }

    public event Action<NotifyEvent>? Notified;

    private FinalAccount BuildFinal(string projectId)
    {
        var golden = BuildFinalGolden(projectId);
        // The golden account is always computed, and DemoFinal may replace it; a null from
        // DemoFinal keeps the golden one.
        return DemoFinal(projectId, golden) ?? golden;
    }

    private FinalAccount BuildFinalGolden(string projectId)
    {
        var rules = _g.IpcRules();
        decimal advance = _g.Advance();
        // Before preparation a default draft dated Now drives the figures, while the account still
        // reports null inputs because _finalInputs is passed through unchanged.
        FinalAccountDraft d = _finalInputs ?? new FinalAccountDraft(Now, 365, 50m, 0, 0m, 0m, null);
        decimal workAmt = 0, variationAmt = 0, finalAmt = 0, execAmt = 0;
        var lines = new List<FinalAccountLine>();
        // Amounts accumulate unrounded, and only each line value is rounded. With c 100, v 10, e
        // 105 and r 2,000, this adds work 200,000, variation 20,000, final 220,000 and executed
        // 210,000.
        foreach (var n in _g.Node("BOQ").EnumerateArray())
        {
            decimal c = GoldenData.Dec(n, "contract"), v = GoldenData.Dec(n, "variation"),
                    e = GoldenData.Dec(n, "executed"), r = GoldenData.Dec(n, "rate");
            workAmt += c * r; variationAmt += v * r; finalAmt += (c + v) * r; execAmt += e * r;
            lines.Add(new FinalAccountLine(
                GoldenData.Str(n, "code"), GoldenData.Str(n, "desc"), GoldenData.Str(n, "unit"),
                c, v, c + v, e, e, r, Rounding.RoundIqd(e * r)));
        }
        decimal cert = 0, heldC = 0, heldA = 0, heldT = 0, net = 0;
        var heldOut = new List<int>();
        // Only certified or paid IPCs add their work, retention, advance, tax and net split to the
        // prior totals; every other number goes to heldOut, which feeds the interim-certified
        // check.
        foreach (var (no, _, _, total, status) in History())
        {
            if (status is "certified" or "paid")
            {
                var layer = Compute.IpcLayer(total, rules);
                cert += layer.Work; heldC += layer.Retention; heldA += layer.Advance; heldT += layer.Tax; net += layer.Net;
            }
            else heldOut.Add(no);
        }
        // The final layer recomputes retention and tax on the whole executed amount and deducts
        // the full advance. With executed 1,000,000, retention 5%, tax 3% and advance 100,000, the
        // final net is 820,000.
        decimal retention = execAmt * rules.RetentionPct / 100m;
        decimal tax = execAmt * rules.TaxPct / 100m;
        decimal finalNet = execAmt - retention - advance - tax;
        decimal delay = d.DelayDays * d.DelayPerDay;
        // A cap of 0 means delay damages are uncapped. For 40 days at 50,000 with a 10% cap on a
        // final amount of 15,000,000, damages of 2,000,000 are cut to 1,500,000.
        decimal effective = d.DelayCapPct > 0 ? Math.Min(delay, finalAmt * d.DelayCapPct / 100m) : delay;
        // The amount due is the final net less the effective delay damages and less the net
        // already paid through interim certificates.
        decimal due = finalNet - effective - net;
        var finalHeld = Rounding.RoundIqd(retention);
        // The handover share comes from the rounded retention, and the remainder is kept for the
        // DLP release; a held amount of 500,000 at 50% splits 250,000 and 250,000.
        var handoverRelease = Rounding.RoundIqd(finalHeld * d.HandoverReleasePct / 100m);
        var prior = new IpcLayer(Rounding.RoundIqd(cert), Rounding.RoundIqd(heldC), Rounding.RoundIqd(heldA), Rounding.RoundIqd(heldT), Rounding.RoundIqd(net));
        var final = new IpcLayer(Rounding.RoundIqd(execAmt), finalHeld, Rounding.RoundIqd(advance), Rounding.RoundIqd(tax), Rounding.RoundIqd(finalNet));
        // Balances subtract unrounded sums before rounding, so they can differ by one rounding
        // step from final minus prior.
        var balance = new IpcLayer(Rounding.RoundIqd(execAmt - cert), Rounding.RoundIqd(retention - heldC), Rounding.RoundIqd(advance - heldA),
            Rounding.RoundIqd(tax - heldT), Rounding.RoundIqd(finalNet - net));
        var dlpEnds = d.HandoverOn.AddDays(d.DlpDays);
        var here = new NavTarget("final", projectId, null, null, null, null, null, null, null, null);
        bool handoverReleased = _releases.Any(r => r.Kind == "handover");
        bool dlpReleased = _releases.Any(r => r.Kind == "dlp");

        FinalAccountCheck Check(string key, string state, IReadOnlyList<string> refs, NavTarget? target) =>
            FinalCheck(here, key, state, refs, target);

        bool Pending(string party) => _agreements.All(x => x.Party != party);

        // Parties are listed as pending only in draft, so the both-agreed check has no references
        // in any other status.
        IReadOnlyList<string> pending = _finalStatus == "draft" ? [.. new[] { "contractor", "consultant" }.Where(Pending)] : [];
        IReadOnlyList<FinalAccountCheck> checks =
        [
            Check("interim-certified", "block", [.. heldOut.Select(n => n.ToString(CultureInfo.InvariantCulture))],
                heldOut.Count > 0 ? new NavTarget("ipc", projectId, null, null, heldOut[0], null, null, null, null, null) : here),
            Check("basis-current", "block", [], null),
            Check("measured-certified", "warn", [.. lines.Where(l => l.Final != l.Certified).Select(l => l.Code)], null),
            Check("within-effective", "warn", [.. lines.Where(l => l.Final > l.Effective).Select(l => l.Code)], null),
            Check("both-agreed", "block", pending, null),
            Check("release-due", "block", ReleaseDue(d.HandoverOn, dlpEnds, handoverReleased, dlpReleased), null),
        ];

        // Once the account is certified and both releases exist, there is no next action.
        var next = _finalStatus switch
        {
            "none" => "prepare",
            "draft" => "agree",
            "agreed" => "certify",
            "certified" when !handoverReleased => "release-handover",
            "certified" when !dlpReleased => "release-dlp",
            _ => "none",
        };
        // Preparing needs a role in Prepare, and every later step needs a role in Agree.
        var canAct = next switch
        {
            "prepare" => Array.IndexOf(Prepare, Role) >= 0,
            "agree" or "certify" or "release-handover" or "release-dlp" => Array.IndexOf(Agree, Role) >= 0,
            _ => false,
        };

        // Preparer fields are null until the account is prepared, and the lock exists only after
        // certification, directing corrections to a later settlement IPC.
        return new FinalAccount(
            projectId,
            _finalStatus,
            _finalRevision,
            Now,
            _finalInputs,
            new IpcRules(rules.RetentionPct, rules.AdvanceRecoveryPct, rules.TaxPct, advance),
            Rounding.RoundIqd(workAmt), Rounding.RoundIqd(variationAmt), Rounding.RoundIqd(finalAmt),
            prior, final, balance,
            Rounding.RoundIqd(effective), Rounding.RoundIqd(due),
            finalHeld, handoverRelease, finalHeld - handoverRelease,
            dlpEnds,
            lines,
            heldOut,
            _finalStatus == "none" ? null : "م. سامر نبيل كاظم",
            _finalStatus == "none" ? null : Now,
            [.. _agreements],
            _finalStatus == "certified" ? "المقيم" : null, _finalCertifiedAt,
            [.. _releases],
            checks,
            next,
            canAct,
            _finalStatus == "certified" ? new Lock("الحساب الختامي مصدَّق: نسخة نهائية", _finalCertifiedAt ?? Now, "المقيم",
                new Correction("settlement-ipc", "التصحيح بمستخلص تسوية لاحق يحمل الفرق بإشارته.")) : null);
    }

    /// <summary>موعد الإفراج التالي ما دام لم يحن بعد.</summary>
    private IReadOnlyList<string> ReleaseDue(DateTimeOffset handoverOn, DateTimeOffset dlpEnds, bool handoverReleased, bool dlpReleased)
    {
        // Nothing is listed before certification or after the DLP release.
        if (_finalStatus != "certified" || dlpReleased) return [];
        var due = handoverReleased ? dlpEnds : handoverOn;
        // The next release date is the handover date until the handover release exists and the DLP
        // end after that; it is listed only while it lies in the future, as an invariant
        // yyyy-MM-dd string.
        return Now < due ? [due.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)] : [];
    }

    public Task<ReadOutcome<FinalAccount>> FinalAccountAsync(string projectId)
    {
        // Only roles that see cost, plus the consultant, may read the account.
        if (!SeesCost(Role) && Role != "consultant") return Done(this.DeniedRead<FinalAccount>());
        // The demo payload is discarded and the account is rebuilt locally.
        return this.DemoRead(At("final", projectId), WireV51.FinalAccount, (FinalAccount _) => BuildFinal(projectId))
            ?? Done(this.Read(() => BuildFinal(projectId)));
    }

    /// <summary>
    /// Shared result for agree or certify calls made in the wrong status or blocked by checks.
    /// </summary>
    private static WriteOutcome<FinalAccount>.Error Conflict() => new(new ReadError(
        "لم يكتمل الإجراء", "الحساب الختامي لا يتقدّم قبل معالجة ما تبيّنه الفحوص.", false));

    public Task<WriteOutcome<FinalAccount>> PrepareFinalAccountAsync(string projectId, FinalAccountDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        if (DemoFinalSnapshot(projectId) is { } demo) return demo;
        // A certified account returns its own lock instead of accepting a new draft.
        if (_finalStatus == "certified") return Task.FromResult<WriteOutcome<FinalAccount>>(new WriteOutcome<FinalAccount>.Locked(BuildFinal(projectId).Lock!));
        if (Array.IndexOf(Prepare, Role) < 0) return Task.FromResult<WriteOutcome<FinalAccount>>(new WriteOutcome<FinalAccount>.Denied(DenialOf()));
        // Only DLP days (0..1095) and the handover release percentage (0..100) are range-checked,
        // both bounds inclusive.
        bool outOfDomain = draft.DlpDays is < 0 or > 1095
            || draft.HandoverReleasePct is < 0m or > 100m;
        if (outOfDomain) return Task.FromResult<WriteOutcome<FinalAccount>>(Refused<FinalAccount>());
        // Re-preparing a draft or agreed account bumps the revision and clears agreements, so both
        // parties must agree again.
        _finalInputs = draft;
        _finalStatus = "draft";
        _finalRevision++;
        _agreements.Clear();
        Publish("final-prepared", projectId, _finalRevision.ToString(CultureInfo.InvariantCulture), new NavTarget("final", projectId, null, null, null, null, null, null, null, null));
        return Task.FromResult<WriteOutcome<FinalAccount>>(new WriteOutcome<FinalAccount>.Ok(BuildFinal(projectId)));
    }

    public Task<WriteOutcome<FinalAccount>> AgreeFinalAccountAsync(string projectId, string party)
    {
        // The party must be contractor or consultant; only the consultant role may agree as
        // consultant, and only other roles may agree as contractor.
        if (Array.IndexOf(Agree, Role) < 0 || ((party == "consultant") != (Role == "consultant")) || party is not ("consultant" or "contractor"))
            return Task.FromResult<WriteOutcome<FinalAccount>>(new WriteOutcome<FinalAccount>.Denied(DenialOf()));
        if (DemoFinalSnapshot(projectId) is { } demo) return demo;
        var a = BuildFinal(projectId);
        // Agreement is allowed only from draft, and only the interim-certified and basis-current
        // checks can block it.
        if (_finalStatus != "draft" || a.Checks.Any(c => c.Key is "interim-certified" or "basis-current" && c.State == "block"))
            return Task.FromResult<WriteOutcome<FinalAccount>>(Conflict());
        // A second agreement by the same party is not added, but the call still publishes and
        // returns Ok.
        if (_agreements.All(x => x.Party != party)) _agreements.Add(new FinalAgreement(party, party == "consultant" ? "المقيم — م. رائد فاضل" : "م. سامر نبيل كاظم", Now));
        // Duplicates are skipped and only two parties exist, so a count of 2 means both parties
        // have agreed.
        if (_agreements.Count == 2) _finalStatus = "agreed";
        Publish("final-agreed", projectId, party, new NavTarget("final", projectId, null, null, null, null, null, null, null, null));
        return Task.FromResult<WriteOutcome<FinalAccount>>(new WriteOutcome<FinalAccount>.Ok(BuildFinal(projectId)));
    }

    public Task<WriteOutcome<FinalAccount>> CertifyFinalAccountAsync(string projectId)
    {
        if (Array.IndexOf(Agree, Role) < 0) return Task.FromResult<WriteOutcome<FinalAccount>>(new WriteOutcome<FinalAccount>.Denied(DenialOf()));
        if (DemoFinalSnapshot(projectId) is { } demo) return demo;
        if (_finalStatus != "agreed") return Task.FromResult<WriteOutcome<FinalAccount>>(Conflict());
        _finalStatus = "certified";
        // The certification time also becomes the timestamp on the account lock.
        _finalCertifiedAt = Now;
        Publish("final-certified", projectId, _finalRevision.ToString(CultureInfo.InvariantCulture), new NavTarget("final", projectId, null, null, null, null, null, null, null, null));
        return Task.FromResult<WriteOutcome<FinalAccount>>(new WriteOutcome<FinalAccount>.Ok(BuildFinal(projectId)));
    }

    public Task<WriteOutcome<RetentionRelease>> ReleaseRetentionAsync(string projectId, string kind, DateTimeOffset date)
    {
        // Like the other final-account writes, this one checks the role first.
        if (Array.IndexOf(Agree, Role) < 0) return Task.FromResult<WriteOutcome<RetentionRelease>>(new WriteOutcome<RetentionRelease>.Denied(DenialOf()));
        if (DemoForeign(projectId)) return Task.FromResult<WriteOutcome<RetentionRelease>>(Refused<RetentionRelease>());
        var f = BuildFinal(projectId);
        // A release needs a certified account, a date no earlier than its due date (Now stands in
        // when that date is missing) and no earlier release of the same kind; DLP additionally
        // needs the handover release to exist.
        var feasible = _finalStatus == "certified" && date >= (kind == "handover" ? f.Inputs?.HandoverOn ?? Now : f.DlpEndsOn ?? Now)
            && _releases.All(r => r.Kind != kind) && !(kind == "dlp" && _releases.All(r => r.Kind != "handover"));
        if (!feasible) return Task.FromResult<WriteOutcome<RetentionRelease>>(Refused<RetentionRelease>());
        // The amount is the handover share or the DLP remainder, and the due date is stored
        // alongside the actual release date.
        var release = new RetentionRelease(NextId("rel"), kind, kind == "handover" ? f.HandoverRelease : f.DlpRelease,
            kind == "handover" ? f.Inputs?.HandoverOn ?? Now : f.DlpEndsOn ?? Now, date, "المقيم", Now);
        _releases.Add(release);
        Publish("retention-released", projectId, kind, new NavTarget("final", projectId, null, null, null, null, null, null, null, null));
        return Task.FromResult<WriteOutcome<RetentionRelease>>(new WriteOutcome<RetentionRelease>.Ok(release));
    }
}
