/*
 * Renders the closeout screen for a final account and runs the writes that move that account
 * through prepare, agree, certify and retention release. BuildAsync either reuses an account that
 * a dialog just returned (held in _answer) or fetches one, then assembles the page from the Hero,
 * Agreements, Document, Ledger, Checks and Releases builders and a per-line table. Each action
 * dialog calls the client and holds itself open on failure; on success it stores the returned
 * account in _answer, shows a toast and calls Ctx.Refresh, so the next build shows the fresh
 * figures without another fetch. The lines table lives in _linesHost and is redrawn in place by
 * FillLines when a ledger row picks a column to trace. PreparedHere is static, so it is shared by
 * every instance of the page in the process.
 */
using Talrara.App.Data;
using Talrara.Design.V5;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

using ColumnsFit = Talrara.Design.V5.V5Parts.Columns;

namespace Talrara.App.V5;

/// <summary>The final account: the money owed, where it came from, who agreed, and the next step.</summary>
public sealed class CloseoutPage : V5Page
{
    public CloseoutPage(V5Context ctx) : base(ctx) { }

    /// <summary>
    /// Every page string lives under the "closeout:" namespace, so T("title") looks up
    /// "closeout:title" through C.T.
    /// </summary>
    private static string T(string key) => C.T("closeout:" + key);

    /// <summary>
    /// Builds the PreparedHere key from P and the revision, using the invariant culture so the
    /// digits never depend on locale: revision 3 gives P + ":3". A new revision therefore no longer
    /// matches an earlier entry.
    /// </summary>
    private string Key(FinalAccount f) => P + ":" + f.Revision.ToString(System.Globalization.CultureInfo.InvariantCulture);

    private static DateTimeOffset Today(V5Context ctx) => ctx.Now;

    protected override async Task<FrameworkElement> BuildAsync()
    {
        // The first crumb navigates back to the Ipc destination; the second is the current page
        // and has no action.
        var crumbs = Crumbs((C.T("money:crumb.ipcs"), () => Ctx.Navigate(new V5Route(Dest.Ipc, P))), (T("crumb"), null));
        // Without a V51Client nothing is fetched, and the page is only a header and an empty state
        // whose action goes back to the Ipc list.
        if (Ctx.V51Client is not { } api)
            return Ui.Stack(28,
                Header(T("title"), null, null, null, crumbs),
                V5Parts.Empty(T("emptyTitle"), T("emptyText"), T("emptyAction"),
                    () => Ctx.Navigate(new V5Route(Dest.Ipc, P)), "info"));
        // _answer is read once and cleared at once, so only the build right after a successful
        // write skips the fetch; any later build refetches.
        var result = _answer;
        _answer = null;
        if (result is null)
        {
            // ConfigureAwait(true) keeps the continuation on the UI thread, which the element
            // building below requires.
            var fetched = await api.FinalAccountAsync(P).ConfigureAwait(true);
            // Any outcome other than Ok is rendered by StateOf in place of the account body.
            if (fetched is not ReadOutcome<FinalAccount>.Ok ok)
                return Ui.Stack(28,
                    Header(T("title"), null, null, null, crumbs),
                    StateOf(fetched, T("emptyTitle"), T("emptyText"), T("emptyAction"),
                        () => Ctx.Navigate(new V5Route(Dest.Ipc, P))));
            result = ok.Value;
        }
        var f = result;
        // Unknown status strings fall through to the neutral tone.
        var tone = f.Status switch { "certified" => V5Tone.Ok, "agreed" => V5Tone.Info, "draft" => V5Tone.Pending, _ => V5Tone.Neutral };
        // Status "none" means no account has been drafted yet, so the subtitle says preview rather
        // than showing a revision and an as-of day.
        var sub = f.Status == "none"
            ? (FrameworkElement)Ui.Text(T("preview"), V5Style.Caption, "TalraraV5Ink2Brush")
            : Ui.Row(6, Ui.Text(T("revision"), V5Style.Caption, "TalraraV5Ink2Brush"),
                Ui.Figure(f.Revision, style: V5Style.Caption, ink: "TalraraV5Ink2Brush"),
                Ui.Text("·", V5Style.Caption, "TalraraV5Ink3Brush"),
                Ui.Text(T("asOf"), V5Style.Caption, "TalraraV5Ink2Brush"),
                Ui.Day(f.AsOf, V5Style.Caption, "TalraraV5Ink2Brush"));
        // Only a certified account gets the stamp glyph on its status chip.
        var header = Header(T("title"), Ui.Chip(T("status." + f.Status), tone, f.Status == "certified" ? "stamp" : null), sub, null, crumbs);
        var banners = new List<UIElement>();

        if (f.Lock is { } appLock)
            banners.Add(Locked(appLock, T("status.certified")));
        // The consultant banner needs both the flag and a non-empty explanation; the flag alone
        // shows nothing.
        if (f.NeedsConsultant && !string.IsNullOrEmpty(f.NeedsConsultantText))
            banners.Add(V5Parts.Banner(V5Tone.Warn,
                C.T("shell:r12.final.needsConsultantTitle"), f.NeedsConsultantText,
                null, new FrameworkElement[]
                {
                    Ui.Button(C.T("shell:r12.final.inviteConsultant"), V5ButtonKind.Secondary, "members",
                        () => Ctx.Navigate(new V5Route(Dest.Members))),
                }, "members"));
        // The bill-of-quantities lines are fetched only to look up unit text by code for the lines
        // table.
        var lines = await Ctx.Client.BoqAsync(P).ConfigureAwait(true);
        // GroupBy then First keeps the first unit text for a repeated code, so ToDictionary never
        // sees a duplicate key and cannot throw.
        _units = List(lines).GroupBy(b => b.Code).ToDictionary(g => g.Key, g => g.First().UnitText, StringComparer.Ordinal);
        // The host grid must exist before FillLines runs, because FillLines returns early while
        // _linesHost is null. FillLines also records f in _answerFor, which Trace later redraws
        // from.
        _linesHost = new Grid();
        FillLines(f);
        var ledger = V5Parts.Section(T("ledger.label"), Ledger(f));
        var releases = Releases(f);
        var checks = Checks(f);
        var lineSection = V5Parts.Section(T("lines.title"), Ui.Stack(10, Ui.Prose(T("lines.text"), V5Style.Caption, "TalraraV5Ink2Brush"), _linesHost));

        // Ui.Field selects a single stacked column; otherwise the ledger and releases share a left
        // column that is 1.7 times the width of the checks column.
        var pair = Ui.Field
            ? Ui.Stack(32, ledger, checks, releases)
            : Ui.Columns(40, new[] { 1.7, 1 }, ColumnsFit.Closeout,
                Ui.Stack(32, ledger, releases), checks);
        // Document can return null, and the stack then leaves that section out.
        return Ui.Stack(28, header, Ui.Stack(12, banners.ToArray()),
            Hero(f),
            Agreements(f), Document(f), pair, lineSection);
    }

    private FrameworkElement? Document(FinalAccount f)
    {
        // Clients that do not implement IR12DataClient cannot export, so the document section is
        // left out entirely.
        if (Ctx.Client is not IR12DataClient api)
            return null;
        var status = new StackPanel { Spacing = 6 };

        // Runs one export: disables its button, shows a busy line, requests the job, then polls
        // until the job is ready or failed, for at most 20 rounds of 2 seconds (about 40 seconds).
        async Task Export(string format, Button button)
        {
            button.IsEnabled = false;
            status.Children.Clear();
            status.Children.Add(Ui.Text(C.T("shell:r12.final.docBusy"), V5Style.Caption, "TalraraV5Ink2Brush"));
            var requested = await api.RequestFinalExportAsync(P, format).ConfigureAwait(true);
            // A request that is not Ok leaves job null, which ends the polling loop on its first
            // check.
            var job = requested is WriteOutcome<FinalExportJob>.Ok ok ? ok.Value : null;
            for (int i = 0; i < 20; i++)
            {
                if (job is null || job.State is "ready" or "failed")
                    break;
                await Task.Delay(2000).ConfigureAwait(true);
                // Each poll reloads the job list and takes the entry with the same id; if the read
                // fails or the id is absent, the previous job object is kept.
                if (await api.FinalExportsAsync(P).ConfigureAwait(true) is ReadOutcome<IReadOnlyList<FinalExportJob>>.Ok all)
                    job = all.Value.FirstOrDefault(j => job is not null && j.Id == job.Id) ?? job;
            }
            status.Children.Clear();
            button.IsEnabled = true;
            // The file opens only for a ready job whose download text parses as an absolute URI;
            // every other case falls to the message below.
            if (job is not null && job.State == "ready"
                && job.DownloadUrl is { } url && !string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                await Windows.System.Launcher.LaunchUriAsync(uri);
                status.Children.Add(Ui.Why(V5Tone.Ok, C.T("shell:r12.final.docOpened")));
            }
            else
            {
                // Message priority: the job's own failure text, then a still-waiting message if
                // the request itself succeeded, then the write failure of the request.
                status.Children.Add(Ui.Why(V5Tone.Danger,
                    job?.FailureText is { Length: > 0 } failed ? failed
                    : requested is WriteOutcome<FinalExportJob>.Ok ? C.T("shell:r12.final.docWaiting")
                    : V5Context.WriteFailure(requested)));
            }
        }

        // The pdf choice carries the export icon. Buttons are enabled from Ctx.Online as it stood
        // when the page was built.
        Button Choice(string format, string label, V5ButtonKind kind)
        {
            var choice = Ui.Button(label, kind, format == "pdf" ? "export" : null);
            choice.Click += (_, _) => Export(format, choice);
            choice.IsEnabled = Ctx.Online;
            return choice;
        }

        // A certified account gets different explanatory text above the same three export formats.
        return V5Parts.Section(C.T("shell:r12.final.docTitle"), Ui.Stack(10,
            Ui.Prose(C.T(f.Status == "certified" ? "shell:r12.final.docTextCertified" : "shell:r12.final.docText"),
                V5Style.Caption, "TalraraV5Ink2Brush"),
            Ui.Row(8,
                Choice("pdf", C.T("shell:r12.final.pdf"), V5ButtonKind.Secondary),
                Choice("docx", C.T("shell:r12.final.docx"), V5ButtonKind.Ghost),
                Choice("xlsx", C.T("shell:r12.final.xlsx"), V5ButtonKind.Ghost)),
            status));
    }

    /// <summary>The sum that settles the account, with the arithmetic printed under it.</summary>
    private FrameworkElement Hero(FinalAccount f)
    {
        // The sign of AmountDue picks the wording: 1200 gives "due", -500 gives "overpaid", 0
        // gives "settled".
        var sign = f.AmountDue > 0 ? "due" : f.AmountDue < 0 ? "overpaid" : "settled";
        // While no account is drafted (status "none") the label carries a "(preview)" suffix.
        var state = T(sign) + (f.Status == "none" ? " (" + T("preview") + ")" : string.Empty);
        FrameworkElement Line(string words, decimal value)
            => Ui.Row(8,
                Ui.Text(words, V5Style.Body, "TalraraV5InkBrush"),
                Ui.Money(value, V5Style.Number, "TalraraV5InkBrush", true));
        var body = new StackPanel { Spacing = 6 };
        // The printed arithmetic is final net, then certified net, then the penalty; the penalty
        // line appears only when it is non-zero.
        body.Children.Add(Line(T("whyNet"), f.Final.Net));
        body.Children.Add(Line(T("whyMinusCertified"), f.Certified.Net));
        if (f.Penalty != 0m)
            body.Children.Add(Line(T("whyMinusPenalty"), f.Penalty));
        // The over-certification explanation appears only when the account is overpaid and
        // certified work exceeds final work, showing both work figures.
        if (sign == "overpaid" && f.Certified.Work > f.Final.Work)
            body.Children.Add(Ui.Stack(4, Ui.Prose(T("whyOver"), V5Style.Body, "TalraraV5InkBrush"),
                Ui.Row(8, Ui.Money(f.Certified.Work, V5Style.Number, null, true), Ui.Text(T("whyOverAnd"), V5Style.Body, "TalraraV5Ink2Brush"), Ui.Money(f.Final.Work, V5Style.Number, null, true))));
        body.Children.Add(Ui.Prose(T("whyAdvance"), V5Style.Caption, "TalraraV5Ink2Brush"));
        if (f.Inputs?.Note is { Length: > 0 } note)
            body.Children.Add(Ui.Why(V5Tone.Pending, T("note") + ": " + note));
        // When DueNow is present it becomes the lead figure, and the balance, retention due now
        // and advance remaining are listed under it. Otherwise AmountDue leads.
        if (f.DueNow is { } now)
        {
            var ledger = new StackPanel { Spacing = 8 };
            if (f.DueNowText is { Length: > 0 } rule)
                ledger.Children.Add(Ui.Prose(rule, V5Style.Body, "TalraraV5InkBrush"));
            ledger.Children.Add(Ui.Row(8,
                Ui.Text(C.T("shell:r12.final.balance") + (f.Status == "none" ? " (" + T("preview") + ")" : string.Empty), V5Style.Body, "TalraraV5Ink2Brush", false, true),
                Ui.Money(f.AmountDue, V5Style.Number, f.AmountDue < 0 ? "TalraraV5DangerBrush" : "TalraraV5InkBrush", true)));
            // Retention and advance rows are skipped when missing or zero.
            if (f.RetentionDueNow is { } retentionDue && retentionDue != 0m)
                ledger.Children.Add(Ui.Row(8,
                    Ui.Text(C.T("shell:r12.final.retentionDueNow"), V5Style.Body, "TalraraV5Ink2Brush", false, true),
                    Ui.Money(retentionDue, V5Style.Number, null, true)));
            if (f.AdvanceRemaining is { } advanceRemaining && advanceRemaining != 0m)
                ledger.Children.Add(Ui.Row(8,
                    Ui.Text(C.T("shell:r12.final.advanceRemaining"), V5Style.Body, "TalraraV5Ink2Brush", false, true),
                    Ui.Money(advanceRemaining, V5Style.Number, null, true)));
            ledger.Children.Add(body);
            // A negative DueNow switches to the "you owe" heading with danger ink and a warning
            // tone; positive gets the ok tone; zero gets no tone.
            return V5Parts.Lead(C.T(now < 0 ? "shell:r12.final.dueNowOwe" : "shell:r12.final.dueNow"),
                Ui.Money(now, V5Style.Display, now < 0 ? "TalraraV5DangerBrush" : "TalraraV5InkBrush", true),
                ledger, NextActions(f), now < 0 ? V5Tone.Warn : now > 0 ? V5Tone.Ok : null);
        }
        // Without DueNow, the headline is AmountDue under the due, overpaid or settled label
        // worked out above.
        return V5Parts.Lead(state, Ui.Money(f.AmountDue, V5Style.Display,
            sign == "overpaid" ? "TalraraV5DangerBrush" : "TalraraV5InkBrush", true), body, NextActions(f),
            sign == "overpaid" ? V5Tone.Warn : sign == "due" ? V5Tone.Ok : null);
    }

    private FrameworkElement Gate(FinalActionGate g)
    {
        // The shortcut to the duties tab of settings is offered only when the gate points at the
        // approval chain and the current role is Admin.
        var settings = g.SettingsHint == "approvalChain" && Ctx.Role == RoleKind.Admin
            ? Ui.Button(C.T("shell:r12.duty.open"), V5ButtonKind.Ghost, "lock", () => Ctx.Navigate(new V5Route(Dest.Settings, Tab: "duties")), true)
            : null;
        return Ui.Stack(6, Ui.Why(V5Tone.Pending, g.Text), settings);
    }

    /// <summary>
    /// Works out the next-step controls from f.Next, f.MayAct and the server-provided action gates,
    /// always returning a list, which may be empty.
    /// </summary>
    private List<FrameworkElement> NextActions(FinalAccount f)
    {
        var actions = new List<FrameworkElement>();
        // The role gives a default party: Resident acts as consultant, every other role as
        // contractor.
        string party = Ctx.Role == RoleKind.Resident ? "consultant" : "contractor";
        if (f.Next == "none")
        {
            actions.Add(Ui.Text(T("waiting.none"), V5Style.Body, "TalraraV5Ink2Brush"));
            return actions;
        }
        // When the user may not act, a disallowed agree or certify gate with text explains why;
        // otherwise a generic waiting line keyed by f.Next is shown.
        if (!f.MayAct)
        {
            var actions0 = f.Actions;
            var gate = f.Next switch { "agree" => actions0?.Agree, "certify" => actions0?.Certify, _ => null };
            actions.Add(gate is { Allowed: false, Text.Length: > 0 } gated
                ? Gate(gated)
                : Ui.Text(T("waiting." + f.Next), V5Style.Body, "TalraraV5Ink2Brush"));
            return actions;
        }
        // "Prepare again" is built for draft or agreed accounts but is added below only when the
        // next step is agree or certify.
        var retract = f.Status is "draft" or "agreed"
            ? Ui.Button(T("next.prepareAgain"), V5ButtonKind.Secondary, "refresh", () => PrepareAsync(f)) : null;
        // A contractor or consultant party named by the server's agree gate takes precedence over
        // the role guess.
        var side = f.Actions?.Agree is { Party: "contractor" or "consultant" } named ? named.Party : party;
        // When f.Actions is present, its gates decide between a button and a Gate explanation.
        // Without it, agree falls back to the role's party and shows waiting if that party already
        // agreed. Both release steps map to the "handover" or "dlp" kind, and any other value
        // gives no button.
        FrameworkElement? next = f.Next switch
        {
            "prepare" => Ui.Button(T("next.prepare"), V5ButtonKind.Primary, "calculator", () => PrepareAsync(f)),
            "agree" when f.Actions is { } agreeActions =>
                agreeActions.Agree.Allowed
                    ? Ui.Button(T(side == "consultant" ? "next.agreeConsultant" : "next.agreeContractor"), V5ButtonKind.Primary, "check", () => AgreeAsync(f, side))
                    : Gate(agreeActions.Agree),
            "agree" when f.Agreements.Any(x => x.Party == party) =>
                Ui.Text(T("waiting.agree"), V5Style.Body, "TalraraV5Ink2Brush"),
            "agree" => Ui.Button(T(party == "consultant" ? "next.agreeConsultant" : "next.agreeContractor"), V5ButtonKind.Primary, "check", () => AgreeAsync(f, party)),
            "certify" when f.Actions is { } certifyActions =>
                certifyActions.Certify.Allowed
                    ? Ui.Button(T("next.certify"), V5ButtonKind.Primary, "stamp", () => CertifyAsync(f))
                    : Gate(certifyActions.Certify),
            "certify" => Ui.Button(T("next.certify"), V5ButtonKind.Primary, "stamp", () => CertifyAsync(f)),
            "release-handover" or "release-dlp" =>
                Ui.Button(T("next." + f.Next), V5ButtonKind.Primary, "coins", () => ReleaseAsync(f, f.Next == "release-handover" ? "handover" : "dlp")),
            _ => null,
        };
        if (next is not null)
            actions.Add(next);
        if (retract is not null && f.Next is "agree" or "certify")
            actions.Add(retract);
        // When this process prepared the current revision, a note is added beside the certify
        // step.
        if (f.Next == "certify" && PreparedHere.Contains(Key(f)))
            actions.Add(Ui.Text(T("certify.preparedHere"), V5Style.Caption, "TalraraV5Ink2Brush"));
        return actions;
    }

    /// <summary>
    /// Draws the four-step approval spine as done, current or future: with status "draft", the
    /// contractor agreed and the consultant not, the steps read done, done, current, future. With
    /// status "none", only the first step is current.
    /// </summary>
    private static FrameworkElement Agreements(FinalAccount f)
    {
        var drafted = f.Status != "none";
        var contractor = f.Agreements.FirstOrDefault(x => x.Party == "contractor");
        var consultant = f.Agreements.FirstOrDefault(x => x.Party == "consultant");
        // Done wins over next, so a step is marked current only while it is not yet done.
        string At(bool done, bool next) => done ? "done" : next ? "current" : "future";
        var certified = f.Status == "certified";
        var spine = V5Parts.Spine(new[]
        {
            new SpineStep(T("spine.prepared"), At(drafted, !drafted), f.PreparedBy),
            new SpineStep(T("spine.contractor"), At(contractor is not null, drafted && contractor is null), contractor?.By),
            new SpineStep(T("spine.consultant"), At(consultant is not null, drafted && consultant is null), consultant?.By),
            new SpineStep(T("spine.certified"), At(certified, f.Status == "agreed"), f.CertifiedBy),
        });
        // The cleared note appears only while the account is draft or agreed.
        return V5Parts.Section(T("agreements.title"), Ui.Stack(10, spine,
            f.Status is "draft" or "agreed" ? Ui.Text(T("agreements.cleared"), V5Style.Caption, "TalraraV5Ink2Brush") : null));
    }

    /// <summary>The ladder: contract, variations, effective base, and every stage down to payable.</summary>
    private FrameworkElement Ledger(FinalAccount f)
    {
        // The unit label is appended to every amount column heading.
        var unit = " " + T("ledger.unit");

        // A ladder row is clickable and traces its column into the lines table. It shows as
        // selected when _trace already names it, which is evaluated only when the ledger is built.
        V5Row Row(string sign, string label, decimal value, string trace, bool total) => new(
            new FrameworkElement[] { Ui.Row(6, Ui.Text(sign, V5Style.Body, "TalraraV5Ink3Brush"), Ui.Text(label, total ? V5Style.Sub : V5Style.Body, "TalraraV5InkBrush", total, true)),
                Ui.Figure(value, style: total ? V5Style.Sub : V5Style.Number, ink: "TalraraV5InkBrush", total: total) },
            action: () => Trace(trace), selected: _trace == trace);

        // A stage row shows one figure from each layer: Certified as previous, Balance as current
        // and Final as cumulative. Deduction stages pass each figure through
        // MoneyModel.AsDeduction first. Only stages given a trace key are clickable.
        V5Row Stage(string label, FrameworkElement? pct,
            Func<IpcLayer, decimal> pick, bool deduction, string? trace = null) => new(
            new FrameworkElement[] { Ui.Stack(0, Ui.Text(label, V5Style.Body, "TalraraV5InkBrush", false, true), pct!), Ui.Figure(deduction ? MoneyModel.AsDeduction(pick(f.Certified)) : pick(f.Certified), ink: "TalraraV5Ink2Brush"),
                Ui.Figure(deduction ? MoneyModel.AsDeduction(pick(f.Balance)) : pick(f.Balance), ink: "TalraraV5Ink2Brush"), Ui.Figure(deduction ? MoneyModel.AsDeduction(pick(f.Final)) : pick(f.Final), style: V5Style.Number, ink: "TalraraV5InkBrush", total: true) },
            trace is null ? null : () => Trace(trace));

        var ladder = V5Parts.Table(new[]
        {
            new V5Column(T("ledger.row"), 0, false, 1, 0),
            new V5Column(T("ledger.cum") + unit, 200, true, 1, 0),
        }, new[]
        {
            Row(" ", T("ledger.contract"), f.ContractValue, "contract", false),
            Row("+", T("ledger.variation"), f.VariationValue, "variation", false),
            Row("=", T("ledger.effective"), f.EffectiveValue, "effective", true),
            Row(" ", T("ledger.finalWork"), f.Final.Work, "final", false),
        }, null, T("ledger.label"));

        var columns = new[]
        {
            new V5Column(T("ledger.row"), 0, false, 1.3, 0),
            new V5Column(T("ledger.prev") + unit, 160, true, 1, 0),
            new V5Column(T("ledger.cur") + unit, 160, true, 1, 0),
            new V5Column(T("ledger.cum") + unit, 170, true, 1, 0),
        };

        var stages = new List<V5Row>
        {
            Stage(T("ledger.work"), null, x => x.Work, false, "certified"),
            Stage(T("ledger.retention"), Pct(f.Rules.RetentionPct), x => x.Retention, true),
            Stage(T("ledger.advance"), null, x => x.Advance, true),
            Stage(T("ledger.tax"), Pct(f.Rules.TaxPct), x => x.Tax, true),
        };
        // The "other" stage is added only when at least one of the three layers carries a non-zero
        // amount.
        if (f.Certified.Other != 0m || f.Balance.Other != 0m || f.Final.Other != 0m)
            stages.Add(Stage(T("ledger.other"), null, x => x.Other, true));

        var summary = V5Parts.Table(columns, stages, new FrameworkElement[]
        {
            Ui.Text(T("ledger.net"), V5Style.Sub, null, true, true),
            Ui.Figure(f.Certified.Net, style: V5Style.Sub, ink: "TalraraV5Ink2Brush", total: true),
            Ui.Figure(f.Balance.Net, style: V5Style.Sub, ink: "TalraraV5Ink2Brush", total: true),
            Ui.Figure(f.Final.Net, style: V5Style.Sub, total: true),
        }, T("ledger.label"));

        // The penalty row, with its delay days and rate per day, appears only for a non-zero
        // penalty; the current net row is always added.
        var adjustments = new List<V5Row>();
        if (f.Penalty != 0m)
        {
            var delayFigures = Ui.Row(6, Ui.Text(T("ledger.delay"), V5Style.Caption, "TalraraV5Ink2Brush"),
                Ui.Figure(f.Inputs?.DelayDays ?? 0, style: V5Style.Caption, ink: "TalraraV5Ink2Brush"),
                Ui.Text("·", V5Style.Caption, "TalraraV5Ink3Brush"),
                Ui.Money(f.Inputs?.DelayPerDay ?? 0m, V5Style.Caption, "TalraraV5Ink2Brush"),
                Ui.Text(T("ledger.perDay"), V5Style.Caption, "TalraraV5Ink2Brush"));
            adjustments.Add(new V5Row(
                [Ui.Stack(0, Ui.Text(T("ledger.penalty"), V5Style.Body, null, false, true), delayFigures), Ui.Figure(MoneyModel.AsDeduction(f.Penalty), style: V5Style.Number)]));
        }
        adjustments.Add(new V5Row([Ui.Text(T("ledger.net") + " · " + T("ledger.cur"), V5Style.Body, "TalraraV5Ink2Brush"),
            Ui.Figure(f.Balance.Net, ink: "TalraraV5Ink2Brush")]));
        // The footer shows AmountDue in danger ink when it is negative.
        var below = V5Parts.Table(new[]
        {
            new V5Column(T("ledger.row"), 0, false, 1, 0),
            new V5Column(T("ledger.amountDue") + unit, 220, true, 1, 0),
        }, adjustments, new FrameworkElement[] { Ui.Text(T("ledger.amountDue"), V5Style.Sub, null, true, true),
            Ui.Figure(f.AmountDue, style: V5Style.Title, ink: f.AmountDue < 0 ? "TalraraV5DangerBrush" : "TalraraV5InkBrush", total: true) },
            T("ledger.amountDue"));
        // AdvanceSoFar may return null, and the stack then leaves it out.
        return Ui.Stack(20, ladder, summary, AdvanceSoFar(f), below);
    }

    /// <summary>The advance recovered so far and what is still outstanding. Absent while no advance ran.</summary>
    internal static FrameworkElement? AdvanceSoFar(FinalAccount f)
    {
        // The only method here that checks its argument for null; the check throws
        // ArgumentNullException.
        ArgumentNullException.ThrowIfNull(f);
        // The block is hidden only when all three layers have a zero advance.
        if (f.Certified.Advance == 0m && f.Balance.Advance == 0m && f.Final.Advance == 0m)
            return null;
        // Recovered shows the Certified layer's advance, and remaining shows the Balance layer's
        // advance.
        return V5Parts.Ledger(
        [
            new LedgerItem(C.T("shell:r6.money.closeout.recovered"), Ui.Money(f.Certified.Advance, V5Style.Title, null, true)),
            new LedgerItem(C.T("shell:r6.money.closeout.remaining"), Ui.Money(f.Balance.Advance, V5Style.Title, null, false)),
        ], C.T("closeout:ledger.advance"));
    }

    /// <summary>
    /// The number of decimals is chosen per value by MoneyModel.PctDecimals.
    /// </summary>
    internal static FrameworkElement Pct(decimal v)
        => Ui.Pct(v, MoneyModel.PctDecimals(v), V5Style.Caption, "TalraraV5Ink2Brush", false, false);

    /// <summary>
    /// A NumberBox reports NaN when empty, so empty fails. Bounds are inclusive: with 0 to 1095,
    /// 1095 passes and 1096 fails.
    /// </summary>
    internal static bool Within(NumberBox n, double lo, double hi)
        => !double.IsNaN(n.Value) && n.Value >= lo && n.Value <= hi;

    /// <summary>
    /// Static: holds keys of accounts prepared by any instance of this page in the process, for the
    /// "prepared here" notes.
    /// </summary>
    private static readonly HashSet<string> PreparedHere = new(StringComparer.Ordinal);
    /// <summary>
    /// An account returned by a successful write; consumed and cleared by the next BuildAsync.
    /// </summary>
    private FinalAccount? _answer;
    /// <summary>
    /// The ledger column currently traced into the lines table, or null for none.
    /// </summary>
    private string? _trace;
    private Microsoft.UI.Xaml.Controls.Grid? _linesHost;
    /// <summary>
    /// The account FillLines last drew, so Trace can redraw without rebuilding the page.
    /// </summary>
    private FinalAccount? _answerFor;
    /// <summary>
    /// Maps a line code to unit text from the bill of quantities; rebuilt on every BuildAsync.
    /// </summary>
    private Dictionary<string, string> _units = new(StringComparer.Ordinal);

    /// <summary>
    /// Sets the traced column, redraws the lines table and scrolls it to the top of the viewport.
    /// Nothing is redrawn until FillLines has run once.
    /// </summary>
    private void Trace(string column)
    {
        _trace = column;
        if (_answerFor is { } f)
        {
            FillLines(f);
            (_linesHost as FrameworkElement)?.StartBringIntoView(
                new BringIntoViewOptions { VerticalAlignmentRatio = 0d, AnimationDesired = true });
        }
    }

    private void FillLines(FinalAccount f)
    {
        // _answerFor is recorded before the null check, so Trace can redraw once the host exists.
        _answerFor = f;
        if (_linesHost is null) return;
        // Codes listed by the within-effective check are marked over, and codes listed by the
        // measured-certified check are marked as differing.
        var over = new HashSet<string>(f.Checks.FirstOrDefault(c => c.Key == "within-effective")?.Refs ?? Array.Empty<string>());
        var differs = new HashSet<string>(f.Checks.FirstOrDefault(c => c.Key == "measured-certified")?.Refs ?? Array.Empty<string>());
        // Maps the trace key to a column: contract, variation and effective all focus the
        // effective column, so tracing "variation" marks the effective heading with ◂ and
        // emphasises its cells.
        var focus = _trace switch { "contract" or "variation" or "effective" => "effective",
            "final" => "final", "certified" => "certified", _ => string.Empty };
        string Col(string key, string col) => T("lines." + key) + (focus == col ? " ◂" : string.Empty);
        // Quantities show three decimals; the focused column uses the strong action ink and total
        // weight, which overrides any warning ink passed in.
        Microsoft.UI.Xaml.Controls.TextBlock Cell(decimal v, string col, string? ink = null)
            => Ui.Figure(v, style: V5Style.Number, ink: focus == col ? "TalraraV5ActionStrongBrush" : ink, total: focus == col, decimals: 3);

        // The table is replaced, not patched, on every call.
        _linesHost.Children.Clear();
        _linesHost.Children.Add(V5Parts.Table(new[]
        {
            new V5Column(T("lines.code"), 70, false, 1, 0),
            new V5Column(T("lines.desc"), 0, false, 2, 0),
            new V5Column(T("lines.unit"), 60, false, 1, 0),
            new V5Column(Col("effective", "effective"), 110, true, 1, 0),
            new V5Column(Col("final", "final"), 110, true, 1, 0),
            new V5Column(Col("certified", "certified"), 110, true, 1, 0),
            // the rate and amount below are per that unit
            new V5Column(T("lines.rate") + " " + T("ledger.unit"), 120, true, 1, 0),
            new V5Column(T("lines.amount") + " " + T("ledger.unit"), 150, true, 1, 0),
        }, [.. f.Lines.Select(l => new V5Row(
            [Ui.Token(l.Code, V5Style.Sub, null, true),
                Ui.Prose(l.Desc, V5Style.Body), Ui.Text(_units.TryGetValue(l.Code, out var u) && u.Length > 0 ? u : l.Unit, V5Style.Caption, "TalraraV5Ink2Brush"),
                Cell(l.Effective, "effective"),
                Cell(l.Final, "final", over.Contains(l.Code) ? "TalraraV5WarnBrush" : null),
                Cell(l.Certified, "certified", "TalraraV5Ink2Brush"),
                Ui.Figure(l.Rate, decimals: 2),
                Ui.Figure(l.Amount, total: true)],
            action: () => Ctx.Navigate(new V5Route(Dest.Boq, P, Code: l.Code)), entail: over.Contains(l.Code) ? V5Tone.Warn : differs.Contains(l.Code) ? V5Tone.Pending : null,
            word: over.Contains(l.Code) ? Ui.Why(V5Tone.Warn, T("lines.over")) : differs.Contains(l.Code) ? Ui.Why(V5Tone.Pending, T("lines.differs")) : null))], null, T("lines.title")));
    }

    /// <summary>
    /// Lists every check with a tone and glyph, then the advisories. Any state other than pass or
    /// warn is shown as danger.
    /// </summary>
    private FrameworkElement Checks(FinalAccount f)
    {
        var list = new StackPanel { Spacing = 14 };
        list.Children.Add(Ui.Text(T("checks.text"), V5Style.Caption, "TalraraV5Ink2Brush"));
        foreach (var c in f.Checks)
        {
            var tone = c.State switch { "pass" => V5Tone.Ok, "warn" => V5Tone.Warn, _ => V5Tone.Danger };
            var glyph = c.State switch { "pass" => "checkCircle", "warn" => "warn", _ => "xCircle" };
            var entry = new StackPanel { Spacing = 4 };
            entry.Children.Add(Ui.Row(8, Ui.Glyph(glyph, 18, tone == V5Tone.Ok ? "TalraraV5OkBrush" : tone == V5Tone.Warn ? "TalraraV5WarnBrush" : "TalraraV5DangerBrush"),
                Ui.Text(T("checks.words." + c.Key + "." + c.State), V5Style.Body, c.State == "pass" ? "TalraraV5Ink2Brush" : "TalraraV5InkBrush", c.State != "pass", true)));
            // Only failing or warning checks show their references and, where relevant, an open
            // button.
            if (c.State != "pass")
            {
                // How the references are shown depends on the check: up to six IPC numbers, shown
                // as figures when they parse as integers and as tokens otherwise; agreed party
                // names joined with a separator; the first reference parsed as a date assumed to
                // be UTC; or up to six line codes as pills. Any other key shows none.
                FrameworkElement? names = c.Key switch
                {
                    "interim-certified" => Ui.Row(8, [.. c.Refs.Take(6).Select(r => (UIElement)Ui.Row(4,
                        Ui.Text(T("checks.ipc"), V5Style.Caption, "TalraraV5Ink2Brush"),
                        int.TryParse(r, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var n)
                            ? (UIElement)Ui.Figure(n, style: V5Style.Caption, total: true)
                            : Ui.Token(r, style: V5Style.Caption)))]),
                    "both-agreed" => Ui.Text(string.Join("، ", c.Refs.Select(r => T("checks.party." + r))), V5Style.Caption, "TalraraV5Ink2Brush"),
                    "release-due" => DateTimeOffset.TryParse(c.Refs.FirstOrDefault(), System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.AssumeUniversal, out var d) ? Ui.Day(d, V5Style.Caption, "TalraraV5Ink2Brush") : null,
                    "measured-certified" or "within-effective" => Ui.Row(4, [.. c.Refs.Take(6).Select(r =>
                        (UIElement)Ui.Box(Ui.Token(r, style: V5Style.Caption), fill: "TalraraV5SunkenBrush", radius: Talrara.Design.TokensV5.Radius.Pill, padding: new Thickness(6, 0, 6, 0)))]),
                    _ => null,
                };
                // These verdict checks have no page to open, so they get no open button.
                var verdict = c.Key is "release-due" or "both-agreed" or "basis-current";
                // The empty border keeps the references aligned under the check text rather than
                // under the glyph.
                entry.Children.Add(Ui.Row(8, new Microsoft.UI.Xaml.Controls.Border { Width = 18 /* icon column */ }, names,
                    !verdict ? Ui.Button(T("checks.open"), V5ButtonKind.Secondary, null,
                        () => Ctx.Navigate(V5Route.FromTarget(c.Target, null, P)), true) : null));
            }
            list.Children.Add(entry);
        }
        foreach (var a in f.Advisories)
        {
            var notes = new StackPanel { Spacing = 6 };
            notes.Children.Add(Ui.Why(V5Tone.Warn, a.Message));
            // Only advisories targeting the bill of quantities get a button, and its automation id
            // carries the check name.
            if (a.Target == "boq")
            {
                var open = Ui.Button(T("checks.open"), V5ButtonKind.Secondary, null,
                    () => Ctx.Navigate(new V5Route(Dest.Boq, P)), true);
                open.HorizontalAlignment = HorizontalAlignment.Left;
                AutomationProperties.SetAutomationId(open, "advisory-" + a.Check);
                notes.Children.Add(open);
            }
            list.Children.Add(notes);
        }
        return V5Parts.Section(T("checks.title"), list);
    }

    /// <summary>
    /// Lists the amount of retention held, then one row for each of the two releases, handover and
    /// end of the defects period.
    /// </summary>
    private FrameworkElement Releases(FinalAccount f)
    {
        var list = new StackPanel { Spacing = 12 };
        list.Children.Add(Ui.Row(8, Ui.Text(T("releases.held"), V5Style.Label, "TalraraV5Ink2Brush"), Ui.Money(f.RetentionHeld, V5Style.Number, null, true)));
        list.Children.Add(Ui.Prose(T("releases.text"), V5Style.Caption, "TalraraV5Ink2Brush"));
        var dues = new (string kind, decimal amount, DateTimeOffset? dueOn)[]
        {
            ("handover", f.HandoverRelease, f.Inputs?.HandoverOn),
            ("dlp", f.DlpRelease, f.DlpEndsOn),
        };
        var check = f.Checks.FirstOrDefault(c => c.Key == "release-due");
        for (int i = 0; i < dues.Length; i++)
        {
            var (kind, amount, dueOn) = dues[i];
            var recorded = f.Releases.FirstOrDefault(r => r.Kind == kind);
            var named = f.Next == "release-" + kind;
            // A release counts as mistimed only when it is the named next step and the release-due
            // check is blocking.
            var mistimed = named && check?.State == "block";

            // State priority is recorded, then not yet certified, then named next step, then
            // waiting. In a certified account whose next step is release-dlp with a blocking
            // check, dlp reads "notYet", while an unrecorded handover reads "afterHandover".
            var state = recorded is not null ? "done"
                : f.Status != "certified" ? "afterCertify"
                : named ? (mistimed ? "notYet" : "ready")
                : "afterHandover";
            // A user who may act gets a release button when ready, and a ghost release button
            // beside the not-yet chip. Anyone else gets a chip keyed by the state.
            FrameworkElement status = state switch
            {
                "done" => Ui.Chip(T("releases.releasedOn"), V5Tone.Ok, "check", true),
                "ready" when f.MayAct => Ui.Button(T("releases.release"), V5ButtonKind.Secondary, "coins", () => ReleaseAsync(f, kind), true),
                "ready" => Ui.Chip(T("releases.ready"), V5Tone.Info, null, true),
                "notYet" when f.MayAct => Ui.Row(8, Ui.Chip(T("releases.notYet"), V5Tone.Neutral, "clock", true),
                    Ui.Button(T("releases.release"), V5ButtonKind.Ghost, null, () => ReleaseAsync(f, kind), true)),
                _ => Ui.Chip(T("releases." + state), V5Tone.Neutral, null, true),
            };
            // A recorded release shows its own amount, release day and recorded text, falling back
            // to the certifier's name; otherwise the computed amount and due day are shown.
            var left = Ui.Stack(4,
                    Ui.Row(12, Ui.Text(T("releases." + kind), V5Style.Sub, null, true, true), Ui.Money(recorded?.Amount ?? amount, V5Style.Number, null, true)),
                    recorded is null
                        ? Ui.Row(6, Ui.Text(T("releases.dueOn"), V5Style.Caption, "TalraraV5Ink2Brush"), Ui.Day(dueOn, V5Style.Caption, "TalraraV5Ink2Brush"))
                        : Ui.Row(6, Ui.Text(T("releases.releasedOn"), V5Style.Caption, "TalraraV5Ink2Brush"),
                            Ui.Day(recorded.ReleasedOn, V5Style.Caption, "TalraraV5Ink2Brush"), Ui.Text("· " + (recorded.RecordedText is { Length: > 0 } meaning
                                ? meaning : C.T("shell:r12.final.recordedBy") + " " + recorded.CertifiedBy), V5Style.Caption, "TalraraV5Ink2Brush")));
            list.Children.Add(Ui.Box(Ui.Columns(16, new[] { 1.0, 0 }, left, status),
                null, "TalraraV5LineBrush", 0, new Thickness(0, 12, 0, 0)));
        }
        return V5Parts.Section(T("releases.title"), list);
    }

    /// <summary>
    /// Turns a write outcome into a toast: Ok gives done, Queued gives queued, Error gives its
    /// message or the generic refusal, and anything else gives V5Context.WriteFailure. Only Ok and
    /// Queued use the ok tone.
    /// </summary>
    private void Answer<TV>(WriteOutcome<TV> o, string done, string queued)
    {
        var no = o is WriteOutcome<TV>.Ok or WriteOutcome<TV>.Queued
            ? (o is WriteOutcome<TV>.Queued ? queued : done)
            : o is WriteOutcome<TV>.Error refused ? refused.Value.Message ?? T("refused") : V5Context.WriteFailure(o);
        Ctx.Toast(no, o is WriteOutcome<TV>.Ok or WriteOutcome<TV>.Queued ? V5Tone.Ok : V5Tone.Danger, null, null);
    }

    #region C-880 actions

    /// <summary>
    /// Opens the preparation form, pre-filled from the current inputs, or with today, 365 days, 50
    /// percent and zeros where none exist, and writes a new draft of the account.
    /// </summary>
    private async Task PrepareAsync(FinalAccount f)
    {
        var api = Ctx.V51Client;
        var status = new StackPanel();
        var handover = Crud.Date(T("prepare.handoverOn"), f.Inputs?.HandoverOn ?? Today(Ctx));
        var dlp = V5Dialogs.Number(T("prepare.dlpDays") + " (" + T("prepare.days") + ")", f.Inputs?.DlpDays ?? 365, 0);
        var pct = V5Dialogs.Number(T("prepare.handoverPct"), (double)(f.Inputs?.HandoverReleasePct ?? 50m), 2);
        var delayDays = V5Dialogs.Number(T("prepare.delayDays"), f.Inputs?.DelayDays ?? 0, 0);
        var delayPerDay = V5Dialogs.Number(T("prepare.delayPerDay"), (double)(f.Inputs?.DelayPerDay ?? 0m), 0);
        var cap = V5Dialogs.Number(T("prepare.delayCap"), (double)(f.Inputs?.DelayCapPct ?? 0m), 2);
        delayDays.Description = T("prepare.delayHint");
        cap.Description = T("prepare.capHint");
        var note = new TextBox { Header = T("prepare.note"), Text = f.Inputs?.Note ?? string.Empty, AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 64 };
        var body = Ui.Stack(14, Ui.Prose(T("prepare.text"), V5Style.Body, "TalraraV5Ink2Brush"),
            handover, Ui.Columns(12, new[] { 1.0, 1 }, dlp, pct),
            Ui.Columns(12, new[] { 1.0, 1, 1 }, delayDays, delayPerDay, cap), note, status);
        var dialog = V5Dialogs.Make(Ctx, T("prepare.title"), (FrameworkElement)new ScrollViewer { Content = body, MaxHeight = 520 });
        dialog.PrimaryButtonText = T("prepare.save");
        dialog.CloseButtonText = T("prepare.cancel");
        dialog.DefaultButton = ContentDialogButton.Primary;
        foreach (var field in new[] { dlp, pct, delayDays, delayPerDay, cap })
            field.ValueChanged += (_, _) => ValidateAsync();
        handover.DateChanged += (_, _) => ValidateAsync();
        // Runs on every field change and once before the dialog opens; saving needs a handover
        // date, every number within its inclusive range and a connection.
        void ValidateAsync()
        {
            var ok = handover.Date is not null
                && Within(dlp, 0, 1095) && Within(pct, 0, 100)
                && Within(cap, 0, 100) && Within(delayDays, 0, 100_000) && Within(delayPerDay, 0, 1_000_000_000_000_000d);
            dialog.IsPrimaryButtonEnabled = ok && Ctx.Online;
            status.Children.Clear();
            if (!ok) status.Children.Add(Ui.Why(V5Tone.Warn, T("prepare.invalid")));
        }
        ValidateAsync();
        WriteOutcome<FinalAccount>? result = null;
        // The deferral holds the dialog open while the write runs; on any outcome other than Ok or
        // Queued, e.Cancel keeps it open with a refusal banner and re-enables saving.
        dialog.PrimaryButtonClick += async (sender, e) =>
        {
            var defer = e.GetDeferral();
            dialog.PrimaryButtonText = T("prepare.busy");
            dialog.IsPrimaryButtonEnabled = false;
            // The days fields are truncated by the int casts, and the rate per day is rounded to a
            // whole amount away from zero, so 12.5 becomes 13. A blank note is sent as null, and
            // any other note is trimmed.
            result = await api.PrepareFinalAccountAsync(
                P,
                new FinalAccountDraft(
                    handover.Date ?? f.Inputs?.HandoverOn ?? Today(Ctx),
                    (int)dlp.Value,
                    (decimal)pct.Value,
                    (int)delayDays.Value,
                    decimal.Round((decimal)delayPerDay.Value, 0, MidpointRounding.AwayFromZero),
                    (decimal)cap.Value,
                    string.IsNullOrWhiteSpace(note.Text) ? null : note.Text.Trim())).ConfigureAwait(true);
            if (result is not WriteOutcome<FinalAccount>.Ok and not WriteOutcome<FinalAccount>.Queued)
            {
                e.Cancel = true;
                status.Children.Clear();
                status.Children.Add(V5Parts.Banner(V5Tone.Danger, T("refused"), result is WriteOutcome<FinalAccount>.Error refused ? refused.Value.Text : V5Context.WriteFailure(result)));
                dialog.PrimaryButtonText = T("prepare.save");
                dialog.IsPrimaryButtonEnabled = true;
            }
            defer.Complete();
        };
        // Primary is returned only when the last click was not cancelled, and result is null when
        // no save ever ran.
        if (await dialog.ShowAsync() == ContentDialogResult.Primary && result is not null)
        {
            // Only an Ok result records the new revision's key as prepared here and stores the
            // account for the next build.
            if (result is WriteOutcome<FinalAccount>.Ok ok) { PreparedHere.Add(Key(ok.Value)); _answer = ok.Value; }
            Answer(result, T("prepare.done"), T("queued"));
            Ctx.Refresh();
        }
    }

    /// <summary>
    /// Confirms one party's agreement after showing the due-now figure (when present), the balance
    /// or amount due, the party and the revision. There is no default button, so Enter alone never
    /// confirms.
    /// </summary>
    private async Task AgreeAsync(FinalAccount f, string party)
    {
        var api = Ctx.V51Client;
        var status = new StackPanel();
        var dueNow = f.DueNow is { } due
            ? Ui.Stack(2, Ui.Text(C.T(due < 0 ? "shell:r12.final.dueNowOwe" : "shell:r12.final.dueNow"), V5Style.Label, "TalraraV5Ink2Brush"),
                Ui.Money(due, V5Style.Title, due < 0 ? "TalraraV5DangerBrush" : null, true),
                f.DueNowText is { Length: > 0 } rule ? Ui.Prose(rule, V5Style.Caption, "TalraraV5Ink2Brush") : null)
            : null;
        var body = Ui.Stack(14, Ui.Prose(T("agree.text"), V5Style.Body, "TalraraV5Ink2Brush"),
            dueNow,
            Ui.Stack(2, Ui.Text(f.DueNow is null ? T(f.AmountDue < 0 ? "overpaid" : "due") : C.T("shell:r12.final.balance"), V5Style.Label, "TalraraV5Ink2Brush"),
                Ui.Money(f.AmountDue, f.DueNow is null ? V5Style.Title : V5Style.Number, null, f.DueNow is null)),
            Ui.Row(6, Ui.Text(T("agreements." + party), V5Style.Sub, null, true, true), Ui.Text("·", V5Style.Body, "TalraraV5Ink3Brush"),
                Ui.Text(T("revision"), V5Style.Body, "TalraraV5Ink2Brush"), Ui.Figure(f.Revision, style: V5Style.Body)),
            status);
        var dialog = V5Dialogs.Make(Ctx, T("agree.title"), body);
        dialog.PrimaryButtonText = T("agree.confirm");
        dialog.CloseButtonText = T("agree.cancel");
        dialog.DefaultButton = ContentDialogButton.None;
        dialog.IsPrimaryButtonEnabled = Ctx.Online;
        WriteOutcome<FinalAccount>? result = null;
        // Same deferral pattern as preparing: anything other than Ok or Queued cancels the close
        // and shows the refusal.
        dialog.PrimaryButtonClick += async (sender, e) =>
        {
            var defer = e.GetDeferral();
            dialog.PrimaryButtonText = T("agree.busy");
            dialog.IsPrimaryButtonEnabled = false;
            result = await api.AgreeFinalAccountAsync(P, party).ConfigureAwait(true);
            if (result is not WriteOutcome<FinalAccount>.Ok and not WriteOutcome<FinalAccount>.Queued)
            {
                e.Cancel = true;
                status.Children.Clear();
                status.Children.Add(V5Parts.Banner(V5Tone.Danger, T("refused"), result is WriteOutcome<FinalAccount>.Error refused ? refused.Value.Text : V5Context.WriteFailure(result)));
                dialog.PrimaryButtonText = T("agree.confirm");
                dialog.IsPrimaryButtonEnabled = true;
            }
            defer.Complete();
        };
        if (await dialog.ShowAsync() == ContentDialogResult.Primary && result is not null)
        {
            if (result is WriteOutcome<FinalAccount>.Ok ok) _answer = ok.Value;
            Answer(result, T("agree.done"), T("queued"));
            Ctx.Refresh();
        }
    }

    /// <summary>Certifying is the irreversible act, so the releases it opens are stated beside a check
    /// the button waits on.</summary>
    private async Task CertifyAsync(FinalAccount f)
    {
        var api = Ctx.V51Client;
        var check = new CheckBox { Content = Ui.Text(T("certify.check"), V5Style.Sub, "TalraraV5InkBrush") };
        var status = new StackPanel();
        var body = Ui.Stack(16, Ui.Stack(2, Ui.Text(T("certify.net"), V5Style.Label, "TalraraV5Ink2Brush", false, true),
                Ui.Money(f.AmountDue, V5Style.Display, f.AmountDue < 0 ? "TalraraV5DangerBrush" : "TalraraV5InkBrush", true)),
            Ui.Stack(6, Ui.Text(T("certify.releases"), V5Style.Label, "TalraraV5Ink2Brush", true, true),
                V5Parts.Ledger(new[] { new LedgerItem(T("releases.handover"), Ui.Money(f.HandoverRelease, V5Style.Title)), new LedgerItem(T("releases.dlp"), Ui.Money(f.DlpRelease, V5Style.Title)) }, null)),
            Ui.Text(T("certify.permanent"), V5Style.Sub, "TalraraV5InkBrush", true, true),
            Ui.Why(V5Tone.Pending, PreparedHere.Contains(Key(f)) ? T("certify.preparedHere") : T("certify.fourEyes")),
            Ui.Hairline(), check, status);
        var dialog = V5Dialogs.Make(Ctx, T("certify.title"),
            (FrameworkElement)new ScrollViewer { Content = body, MaxHeight = 520 });
        dialog.PrimaryButtonText = T("certify.confirm");
        dialog.CloseButtonText = T("certify.cancel");
        dialog.DefaultButton = ContentDialogButton.None;
        dialog.IsPrimaryButtonEnabled = false;
        check.Checked += (_, _) => dialog.IsPrimaryButtonEnabled = Ctx.Online;
        check.Unchecked += (_, _) => dialog.IsPrimaryButtonEnabled = false;
        WriteOutcome<FinalAccount>? result = null;
        dialog.PrimaryButtonClick += async (sender, e) =>
        {
            var defer = e.GetDeferral();
            dialog.PrimaryButtonText = T("certify.busy");
            dialog.IsPrimaryButtonEnabled = false;
            result = await api.CertifyFinalAccountAsync(P).ConfigureAwait(true);
            // Queued, and an Error carrying that fixed server title, are both treated as offline:
            // the dialog stays open with a warning, and nothing is left queued for later.
            if (result is WriteOutcome<FinalAccount>.Queued || result is WriteOutcome<FinalAccount>.Error { Value.Title: "الاعتماد يحتاج اتصالاً: اعتمد وأنت متصل" })
            {
                e.Cancel = true;
                status.Children.Clear();
                status.Children.Add(V5Parts.Banner(V5Tone.Warn, T("certify.offline")));
                dialog.PrimaryButtonText = T("certify.confirm");
                // After a failure the confirm button comes back only if the box is still ticked.
                dialog.IsPrimaryButtonEnabled = check.IsChecked == true;
            }
            else if (result is not WriteOutcome<FinalAccount>.Ok)
            {
                e.Cancel = true;
                status.Children.Clear();
                status.Children.Add(V5Parts.Banner(V5Tone.Danger, T("refused"), result is WriteOutcome<FinalAccount>.Error refused ? refused.Value.Text : V5Context.WriteFailure(result)));
                dialog.PrimaryButtonText = T("certify.confirm");
                dialog.IsPrimaryButtonEnabled = check.IsChecked == true;
            }
            defer.Complete();
        };
        // Both Queued and failed outcomes cancel the close, so an outcome reaching this point is
        // Ok.
        if (await dialog.ShowAsync() == ContentDialogResult.Primary && result is not null)
        {
            if (result is WriteOutcome<FinalAccount>.Ok ok) _answer = ok.Value;
            Answer(result, T("certify.done"), T("certify.offline"));
            Ctx.Refresh();
        }
    }

    /// <summary>
    /// Records one retention release, dated today by default and editable. The write is sent under
    /// the chosen kind, "handover" or "dlp".
    /// </summary>
    private async Task ReleaseAsync(FinalAccount f, string kind)
    {
        var api = Ctx.V51Client;
        var status = new StackPanel();
        var dueOn = kind == "handover" ? f.Inputs?.HandoverOn : f.DlpEndsOn;
        var date = Crud.Date(T("releases.date"), Today(Ctx));
        var body = Ui.Stack(14, Ui.Stack(2, Ui.Text(T("releases." + kind), V5Style.Label, "TalraraV5Ink2Brush", false, true),
            Ui.Money(kind == "handover" ? f.HandoverRelease : f.DlpRelease, V5Style.Title, null, true)),
            Ui.Row(6, Ui.Text(T("releases.dueOn"), V5Style.Body, "TalraraV5Ink2Brush"), Ui.Day(dueOn, V5Style.Body, null)),
            date, Ui.Text(T("releases.permanent"), V5Style.Sub, "TalraraV5InkBrush", true, true), status);
        var dialog = V5Dialogs.Make(Ctx, T("releases.dialogTitle"), body);
        dialog.PrimaryButtonText = T("releases.confirm");
        dialog.CloseButtonText = T("releases.cancel");
        dialog.DefaultButton = ContentDialogButton.None;
        dialog.IsPrimaryButtonEnabled = Ctx.Online;
        // Confirming needs a picked date and a connection.
        date.DateChanged += (_, _) => dialog.IsPrimaryButtonEnabled = date.Date is not null && Ctx.Online;
        WriteOutcome<RetentionRelease>? result = null;
        dialog.PrimaryButtonClick += async (sender, e) =>
        {
            var defer = e.GetDeferral();
            dialog.PrimaryButtonText = T("releases.busy");
            dialog.IsPrimaryButtonEnabled = false;
            var releaseOn = date.Date ?? Today(Ctx);
            result = await api.ReleaseRetentionAsync(P, kind, releaseOn).ConfigureAwait(true);
            if (result is not WriteOutcome<RetentionRelease>.Ok and not WriteOutcome<RetentionRelease>.Queued)
            {
                // The refusal reason is worked out locally, in order: not certified, already
                // released, dated before the due day (dates only, so a release one day early gives
                // "early"), dlp before an unreleased positive handover, or else oversize.
                var reason = f.Status != "certified" ? "notCertified"
                    : f.Releases.Any(r => r.Kind == kind) ? "already"
                    : dueOn is { } due && releaseOn.Date < due.Date ? "early"
                    : kind == "dlp" && f.HandoverRelease > 0m && f.Releases.All(r => r.Kind != "handover") ? "handoverFirst"
                    : "oversize";
                e.Cancel = true;
                status.Children.Clear();
                status.Children.Add(V5Parts.Banner(V5Tone.Danger, T("releases.refused"),
                    result is WriteOutcome<RetentionRelease>.Denied ? V5Context.WriteFailure(result) : T("releases." + reason)));
                dialog.PrimaryButtonText = T("releases.confirm");
                dialog.IsPrimaryButtonEnabled = true;
            }
            defer.Complete();
        };
        if (await dialog.ShowAsync() == ContentDialogResult.Primary && result is not null)
        {
            // Unlike the other actions, _answer is not set here, so the refresh fetches the
            // account again.
            Answer(result, T("releases.done"), T("queued"));
            Ctx.Refresh();
        }
    }

    #endregion
}
