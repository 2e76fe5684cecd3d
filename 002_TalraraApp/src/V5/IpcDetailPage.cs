/*
 * Builds the detail page for one certificate. BuildAsync fetches the certificate by Route.No and
 * rewrites its line unit labels from the BOQ read. It then assembles a header with actions that
 * depend on status, lock and breach notices, a four-figure summary ledger that includes the amount
 * collected from the payment ledger, and a tabbed body. The selected tab is held in _tab, seeded
 * from the route; click handlers change it before asking Ctx to refresh or navigate, so the next
 * build picks the matching body. Submit and export report their outcomes through a toast.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;

using ColumnsFit = Talrara.Design.V5.V5Parts.Columns;

namespace Talrara.App.V5;

public sealed class IpcDetailPage : V5Page
{
    /// <summary>
    /// Current tab key, read once per build to choose the body; any value other than "lines",
    /// "chain" or "docs" renders the summary.
    /// </summary>
    private string _tab;

    public IpcDetailPage(V5Context ctx) : base(ctx)
    {
        // A route without a tab opens on the summary.
        _tab = ctx.Route.Tab ?? "summary";
    }

    protected override async Task<FrameworkElement> BuildAsync()
    {
        // A route with no number falls back to 0, and 0 is still requested from the client.
        int no = Route.No ?? 0;
        ReadOutcome<IpcDetail> got = await Ctx.Client.IpcAsync(P, no).ConfigureAwait(true);
        // An Error outcome shows a not-found empty state with a link back to the list; any other
        // non-Ok outcome is rendered by StateOf.
        if (got is not ReadOutcome<IpcDetail>.Ok o)
        {
            return Ui.Stack(24,
                Header(C.T("money:ipc.no") + " " + no.ToString(CultureInfo.InvariantCulture)),
                got is ReadOutcome<IpcDetail>.Error
                    ? V5Parts.Empty(
                        C.T("money:detail.notFound"),
                        null,
                        C.T("money:detail.backToList"),
                        () => Ctx.Navigate(new V5Route(Dest.Ipc, P)),
                        "info")
                    : StateOf(got));
        }

        // The record copy means the relabelled lines below replace Lines on a new value and leave
        // o.Value as it was.
        IpcDetail ipc = o.Value with { };
        IReadOnlyList<IpcLine> ipcLines = o.Value.Lines;
        // Unit labels are rewritten against the project's BOQ before any tab uses them, so the
        // lines tab's UnitText comes from this step.
        ipc = ipc with { Lines = UnitWords.Relabel(ipcLines, List(await Ctx.Client.BoqAsync(P).ConfigureAwait(true))) };

        // Export is always the first action, whatever the status.
        List<FrameworkElement> acts = new() { ExportMenu(ipc) };
        // Reviewable statuses get a review button that navigates to this same number with the
        // trailing flag set; draft or rejected get submit; every other status keeps only export.
        if (MoneyModel.Reviewable(ipc.Status))
        {
            acts.Add(Ui.Button(C.T("money:detail.review"), V5ButtonKind.Primary, "stamp", () => Ctx.Navigate(new V5Route(Dest.Ipc, P, null, no, null, null, true)), false));
        }
        else if (ipc.Status == "draft" || ipc.Status == "rejected")
        {
            acts.Add(Ui.Button(C.T("money:detail.submit"), V5ButtonKind.Primary, "check", async () =>
            {
                // Both Ok and Queued count as success for the toast's text and tone; any other
                // outcome is described by WriteFailure in the danger tone.
                WriteOutcome<IpcDetail> sent = await Ctx.Client.SubmitIpcAsync(P, no).ConfigureAwait(true);
                Ctx.Toast(
                    sent is WriteOutcome<IpcDetail>.Ok ? C.T("money:detail.submitted")
                        : sent is WriteOutcome<IpcDetail>.Queued ? C.T("money:detail.submitQueued")
                        : V5Context.WriteFailure(sent),
                    sent is WriteOutcome<IpcDetail>.Ok or WriteOutcome<IpcDetail>.Queued ? V5Tone.Ok : V5Tone.Danger,
                    null,
                    null);
                // Refresh runs whatever the outcome, so the header reloads with the server's
                // current status.
                Ctx.Refresh();
            }, false));
        }

        // A self-approved certificate shows a chip beside its status; otherwise the status stands
        // alone.
        FrameworkElement period = ipc.SelfApproved
            ? Ui.Row(8, Status(ipc.Status, false), CostPlusArea.SelfApprovedChip())
            : Status(ipc.Status, false);

        FrameworkElement head = Header(
            C.T("money:ipc.no") + " " + no.ToString(CultureInfo.InvariantCulture),
            period,
            Ui.Stack(10,
                MoneyParts.Spine(ipc.Status),
                Ui.Row(8,
                    Ui.Text(C.T("money:ipc.period"), V5Style.Small, "TalraraV5Ink2Brush", false, true),
                    Period(ipc.From, ipc.To, V5Style.Small),
                    Ui.Text("·", V5Style.Small, "TalraraV5Ink3Brush", false, true),
                    Ui.Text(C.T("money:ipc.asOf"), V5Style.Small, "TalraraV5Ink2Brush", false, true),
                    Ui.Token(Talrara.Calc.SiteClock.Stamp(ipc.AsOf), V5Style.Small, "TalraraV5Ink2Brush", false)
                )
            ),
            acts,
            Crumbs((C.T("money:crumb.ipcs"), () => Ctx.Navigate(new V5Route(Dest.Ipc, P))),
                (C.T("money:ipc.short") + " " + no.ToString(CultureInfo.InvariantCulture), null)));

        // The notices stack stays empty when the certificate is neither locked nor over a limit.
        List<UIElement> notices = new();
        if (ipc.Lock is { } lk)
        {
            // The correction action switches to the lines tab by setting _tab and refreshing,
            // without writing the tab into the route.
            notices.Add(Locked(lk, C.T("money:detail.lockedTitle"), () => { _tab = "lines"; Ctx.Refresh(); }, C.T("money:detail.correctionLabel")));
        }

        if (ipc.Breach is { } br)
        {
            notices.Add(Limit(br, null, () => Ctx.Navigate(new V5Route(Dest.Variations, P))));
        }

        // Collected stays 0 when the payments read gives no ledger or no certificate entry has
        // this number; with duplicate numbers the first entry wins.
        decimal collected = 0m;
        PaymentLedger? pl = Ok(await Ctx.V5Client.PaymentsAsync(P).ConfigureAwait(true));
        if (pl is not null)
        {
            IpcPaymentState? cert = pl.Certificates.FirstOrDefault(c => c.No == no);
            if (cert is not null) { collected = cert.Collected; }
        }
        // Net is the headline figure; tapping Work opens the lines tab, and tapping Collected goes
        // to the payments page.
        FrameworkElement ledger = V5Parts.Ledger(
            new[]
            {
                new LedgerItem(C.T("money:detail.net"), Ui.Money(ipc.Cur.Net, V5Style.Display, null, true), null, null, true),
                new LedgerItem(C.T("money:detail.work"), Ui.Money(ipc.Cur.Work, V5Style.Title), null, () => { _tab = "lines"; Ctx.Refresh(); }, false),
                new LedgerItem(C.T("money:detail.cumNet"), Ui.Money(ipc.Cum.Net, V5Style.Title), null, null, false),
                new LedgerItem(C.T("money:detail.collected"), Ui.Money(collected, V5Style.Title), null, () => Ctx.Navigate(new V5Route(Dest.Payments, P)), false)
            },
            null);

        (string key, string label, int? badge)[] tabItems =
        {
            ("summary", C.T("money:detail.tabSummary"), null),
            ("lines", C.T("money:detail.tabLines"), ipc.Lines.Count),
            ("chain", C.T("money:detail.tabChain"), null),
            ("docs", C.T("money:detail.tabDocs"), null)
        };
        // A tab click updates both _tab and the route's Tab, so the two agree on the next build.
        FrameworkElement tabs = V5Parts.Tabs(tabItems, _tab, k => { _tab = k; Ctx.Navigate(Route with { Tab = k }); });

        // The terms opener exists only for a money-terms client. Without it TermsLink returns nothing,
        // and readiness gets no terms action.
        System.Action? goTerms = Ctx.Client is IMoneyTermsClient ? () => _ = OpenTermsAsync() : null;
        // Summary, and any unknown key from the route, take the else branch; in the switch the
        // discard arm can only be "docs".
        string badgeKey = _tab;
        FrameworkElement body;
        if (badgeKey is "lines" or "chain" or "docs")
        {
            body = _tab switch
            {
                "lines" => Lines(ipc),
                "chain" => Chain(ipc),
                _ => await DocsAsync(ipc).ConfigureAwait(true)
            };
        }
        else
        {
            // The callback sets this flag when an advisory's fix target is Terms. It is read only
            // after ReadinessAsync completes, and when set, TermsLink is left out so the summary
            // has no second terms prompt.
            bool serverSaidTerms = false;
            FrameworkElement readiness = await MoneyParts.ReadinessAsync(Ctx, P, ipc, false, goTerms,
                rd => serverSaidTerms = rd.Advisories.Any(a => ProjectMoneyModel.AdvisoryFix(a.Target) == ProjectMoneyModel.AdvisoryTarget.Terms)).ConfigureAwait(true);
            FrameworkElement terms = Ui.Stack(8,
                Ledger(ipc),
                AdvanceBasis(ipc),
                serverSaidTerms ? null : TermsLink(ipc, goTerms));
            // Field mode stacks terms above readiness; otherwise they sit in two columns weighted
            // 1.6 to 1.0.
            body = Ui.Field
                ? Ui.Stack(24, terms, readiness)
                : Ui.Columns(40, new[] { 1.6, 1.0 }, ColumnsFit.IpcSummary, terms, readiness);
        }

        return Ui.Stack(28,
            head,
            Ui.Stack(12, notices.ToArray()),
            ledger,
            Ui.Stack(20, tabs, body));
    }

    /// <summary>
    /// One flyout item per format. Each item requests an export with document "ipc" and a DocRef of
    /// the number label plus the number; DocsAsync matches jobs on that same text, so the two must
    /// change together.
    /// </summary>
    private FrameworkElement ExportMenu(IpcDetail ipc)
    {
        DropDownButton btn = new()
        {
            Content = Ui.Row(6, Ui.Glyph("export", 18, "TalraraV5InkBrush"), Ui.Text(C.T("money:export.menu"), V5Style.Label, null, false, false)),
            MinHeight = Ui.Density.Control,
            CornerRadius = new CornerRadius(TokensV5.Radius.Control),
            Background = Ui.B("TalraraV5PanelBrush"),
            BorderBrush = Ui.B("TalraraV5LineStrongBrush")
        };
        MenuFlyout flyout = new();
        foreach (string f in new[] { "pdf", "docx", "xlsx", "workbook", "whatsapp" })
        {
            MenuFlyoutItem item = new() { Text = C.T("money:export." + f) };
            // foreach gives each handler its own f, so every item requests its own format.
            item.Click += async (_, _) =>
            {
                WriteOutcome<ExportJob> sent = await Ctx.Client.RequestExportAsync(
                    new ExportSpec(P, "ipc", C.T("money:ipc.no") + " " + ipc.No.ToString(CultureInfo.InvariantCulture), f, C.T("money:export.template"))).ConfigureAwait(true);
                // As with submit, Ok and Queued read as success. The toast's open action leads to
                // the reports page, where the job appears.
                Ctx.Toast(
                    sent is WriteOutcome<ExportJob>.Ok ? C.T("money:export.requested") + " — " + C.T("money:export.requestedNote")
                        : sent is WriteOutcome<ExportJob>.Queued ? C.T("money:export.queued")
                        : V5Context.WriteFailure(sent),
                    sent is WriteOutcome<ExportJob>.Ok or WriteOutcome<ExportJob>.Queued ? V5Tone.Ok : V5Tone.Danger,
                    C.T("money:export.open"), () => Ctx.Navigate(new V5Route(Dest.Reports, P)));
            };
            flyout.Items.Add(item);
            // A separator after "workbook" sets the "whatsapp" entry apart from the file formats.
            if (f == "workbook")
            {
                flyout.Items.Add(new MenuFlyoutSeparator());
            }
        }

        // The flyout's presenter is laid out right to left.
        flyout.MenuFlyoutPresenterStyle = new Style(typeof(MenuFlyoutPresenter))
        {
            Setters = { new Setter(FrameworkElement.FlowDirectionProperty, FlowDirection.RightToLeft) }
        };
        btn.Flyout = flyout;
        return btn;
    }

    /// <summary>
    /// The certificate's ledger: work and the deductions, previous, current and cumulative,
    /// with the net as the footer row.
    /// </summary>
    internal static FrameworkElement Ledger(IpcDetail ipc)
    {
        // Rows come in a fixed order: work, then retention, advance and tax, each with its rate
        // under the label, then any extra rows from IpcExtras. Deduction rows pass every amount
        // through AsDeduction, and the current column is always bold.
        IpcRules r = ipc.Rules;
        string u = " " + C.T("money:ledger.unit");
        V5Column[] cols =
        {
            new(C.T("money:ledger.row"), Flex: 1.4),
            new(C.T("money:ledger.prev") + u, 150, true),
            new(C.T("money:ledger.cur") + u, 170, true),
            new(C.T("money:ledger.cum") + u, 150, true)
        };
        List<V5Row> ledger = new()
        {
            LedgerRow(C.T("money:ledger.work"), null, ipc.Prev.Work, ipc.Cur.Work, ipc.Cum.Work, false, false),
            LedgerRow(C.T("money:ledger.retention"), Pct(r.RetentionPct), ipc.Prev.Retention, ipc.Cur.Retention, ipc.Cum.Retention, deduction: true, strong: false),
            LedgerRow(C.T("money:ledger.advance"), Pct(r.AdvanceRecoveryPct), ipc.Prev.Advance, ipc.Cur.Advance, ipc.Cum.Advance, deduction: true, strong: false),
            LedgerRow(C.T("money:ledger.tax"), Pct(r.TaxPct), ipc.Prev.Tax, ipc.Cur.Tax, ipc.Cum.Tax, deduction: true, strong: false)
        };
        // Extra rows are deductions too and carry no percent cell.
        ledger.AddRange(IpcExtras.OtherRows(r, ipc.Prev, ipc.Cur, ipc.Cum, C.T("money:ledger.other"))
            .Select(o => LedgerRow(o.Label, null, o.Prev, o.Cur, o.Cum, deduction: true, strong: false)));

        // The net footer shows the certificate's own Net figures; nothing here sums the rows.
        return V5Parts.Table(
            cols,
            ledger,
            new[]
            {
                Ui.Text(C.T("money:ledger.net"), V5Style.Label, null, true, true),
                Ui.Figure(ipc.Prev.Net, 0, V5Style.Label, "TalraraV5Ink2Brush", true),
                Ui.Figure(ipc.Cur.Net, 0, V5Style.Title, null, true),
                Ui.Figure(ipc.Cum.Net, 0, V5Style.Label, "TalraraV5Ink2Brush", true)
            },
            C.T("money:ledger.label"));
    }

    /// <summary>The advance's paid basis as a caption under the ledger; nothing when no
    /// paid advance is recorded or no recovery rate is set.</summary>
    internal static FrameworkElement AdvanceBasis(IpcDetail ipc)
    {
        // Returns nothing when no paid advance is recorded or the recovery rate is 0. For example,
        // a null AdvancePaid at 10% gives nothing, while an AdvancePaid of 0 at 10% gives the
        // none-paid caption.
        if (ipc.Rules.AdvancePaid is not { } basis || ipc.Rules.AdvanceRecoveryPct == 0m)
        {
            return null;
        }

        // Only a non-zero paid basis is shown as an amount.
        return basis != 0m
            ? Ui.Row(6,
                Ui.Text(C.T("money:ledger.advancePaidNote"), V5Style.Caption, "TalraraV5Ink2Brush", wrap: true),
                Ui.Money(basis, V5Style.Caption, "TalraraV5Ink2Brush"))
            : Ui.Text(C.T("money:ledger.advanceNonePaid"), V5Style.Caption, "TalraraV5Ink2Brush", wrap: true);
    }

    /// <summary>A deduction row's percent cell.</summary>
    internal static FrameworkElement Pct(decimal v) =>
        Ui.Pct(v, MoneyModel.PctDecimals(v), V5Style.Caption, "TalraraV5Ink2Brush");

    /// <summary>One ledger row; a deduction row shows its amount as a deduction.</summary>
    internal static V5Row LedgerRow(
        string label, FrameworkElement pct, decimal prev, decimal cur, decimal cum, bool deduction, bool strong)
        => new(
            new FrameworkElement[]
            {
                Ui.Stack(0, Ui.Text(label, strong ? V5Style.Label : V5Style.Body, "TalraraV5InkBrush", strong, true), pct),
                Ui.Figure(deduction ? MoneyModel.AsDeduction(prev) : prev, 0, strong ? V5Style.Label : V5Style.Numeric, "TalraraV5Ink2Brush", strong),
                Ui.Figure(deduction ? MoneyModel.AsDeduction(cur) : cur, 0, strong ? V5Style.Title : V5Style.Numeric, "TalraraV5InkBrush", true),
                Ui.Figure(deduction ? MoneyModel.AsDeduction(cum) : cum, 0, strong ? V5Style.Label : V5Style.Numeric, "TalraraV5Ink2Brush", strong)
            });


    /// <summary>
    /// A prompt to set the contract terms, shown only when an opener is given and the
    /// model says the hint applies to this certificate.
    /// </summary>
    internal static FrameworkElement TermsLink(IpcDetail ipc, System.Action openTerms)
    {
        // A null opener, as given for a client that is not a money-terms client, or the model's
        // verdict hides the prompt.
        if (openTerms is null || !ProjectMoneyModel.TermsHintShown(ipc.No, ipc.Status, ipc.Rules))
        {
            return null;
        }

        Button cta = Ui.Button(C.T("contract:terms.action"), V5ButtonKind.Secondary, "settings", openTerms, true);
        return Ui.Row(8, Ui.Text(C.T("shell:r6.money.ipc.termsUnset"), V5Style.Caption, "TalraraV5Ink2Brush", wrap: true), cta);
    }

    private async Task OpenTermsAsync()
    {
        // A null panel opens nothing.
        EditPanel p = await ProjectMoneyEntry.TermsPanelAsync(Ctx, P, Ctx.ProjectName(P)).ConfigureAwait(true);
        if (p is not null) { OpenPanel(p); }
    }

    /// <summary>
    /// The certificate's lines; a line the client returned is marked and carries the
    /// given reason.
    /// </summary>
    private FrameworkElement Lines(IpcDetail ipc)
    {
        // Rejections are keyed by line code with ordinal comparison; a null list counts as empty,
        // and ToDictionary throws on two rejections with the same code.
        Dictionary<string, IpcRejection> rej = (ipc.Rejections ?? System.Array.Empty<IpcRejection>())
            .ToDictionary(r => r.Code, System.StringComparer.Ordinal);
        // Quantities show 3 decimals, the rate 2 and the amount 0; the rate and amount headers
        // carry a fixed currency suffix.
        V5Column[] cols =
        {
            new(C.T("money:lines.code"), 70),
            new(C.T("money:lines.desc"), Flex: 2),
            new(C.T("money:lines.unit"), 60),
            new(C.T("money:lines.prevQty"), 110, true),
            new(C.T("money:lines.curQty"), 110, true),
            new(C.T("money:lines.cumQty"), 110, true),
            new(C.T("money:lines.rate") + " د.ع", 120, true),
            new(C.T("money:lines.amount") + " د.ع", 150, true)
        };
        List<V5Row> rows = new();
        // A returned line gets a warning tone, a warning-coloured amount and a note with its
        // reason. Clicking any row opens the BOQ at that line's code.
        rows.AddRange(ipc.Lines.Select(l => new V5Row(
            new FrameworkElement[]
            {
                Ui.Token(l.Code),
                Ui.Prose(l.Desc),
                Ui.Text(l.UnitText, V5Style.Caption, "TalraraV5Ink2Brush", false, true),
                Ui.Figure(l.PrevQty, 3, V5Style.Numeric, "TalraraV5Ink2Brush"),
                Ui.Figure(l.CurQty, 3, V5Style.Numeric, null, true),
                Ui.Figure(l.CumQty, 3, V5Style.Numeric),
                Ui.Figure(l.Rate, 2, V5Style.Numeric),
                Ui.Figure(l.Amount, 0, V5Style.Numeric, rej.ContainsKey(l.Code) ? "TalraraV5WarnBrush" : null, true)
            },
            () => Ctx.Navigate(new V5Route(Dest.Boq, P, null, null, l.Code)),
            rej.ContainsKey(l.Code) ? V5Tone.Warn : null,
            rej.TryGetValue(l.Code, out IpcRejection r)
                ? Ui.Why(V5Tone.Warn, C.T("money:lines.returned") + ": " + r.Reason)
                : null)));
        return V5Parts.Table(cols, rows, null, C.T("money:lines.label"));
    }

    private static FrameworkElement Chain(IpcDetail ipc)
    {
        // Each approval step gets a coloured dot and a state label, plus the step's day when At is
        // set.
        FrameworkElement approvals = Ui.Stack(
            10,
            ipc.Chain.Select<ApprovalStep, UIElement>(c =>
            {
                string dotKey;
                switch (c.State)
                {
                    case "done":
                        dotKey = "TalraraV5InkBrush"; break;
                    case "current":
                        dotKey = "TalraraV5ActionBrush"; break;
                    case "rejected":
                        dotKey = "TalraraV5DangerBrush"; break;
                    default:
                        dotKey = "TalraraV5LineBrush"; break;
                }
                Border dot = new()
                {
                    Width = 12,
                    Height = 12,
                    CornerRadius = new CornerRadius(6),
                    Background = Ui.B(dotKey)
                };
                // The current step's label is bold and in the strong action colour.
                return Ui.Row(
                    12,
                    dot,
                    Ui.Text(c.Role, V5Style.Label, null, true, true),
                    Ui.Prose(c.Name, V5Style.Body, "TalraraV5Ink2Brush"),
                    Ui.Text(
                        C.T(
                            "money:detail.step" + (
                                c.State == "done"
                                    ? "Done"
                                    : c.State == "current"
                                        ? "Current"
                                        : c.State == "rejected"
                                            ? "Rejected"
                                            : c.State == "waiting"
                                                ? "Waiting"
                                                : "Todo")),
                        V5Style.Small,
                        c.State == "current"
                            ? "TalraraV5ActionStrongBrush"
                            : "TalraraV5Ink2Brush",
                        c.State == "current",
                        true),
                    c.At is { } at ? Ui.Day(at, V5Style.Caption) : null);
            }).ToArray());
        // A signature without a name shows the unnamed text. Signed slots get an Ok chip with a
        // check, and the date appears only when present.
        FrameworkElement signatures = Ui.Stack(
            10,
            ipc.Signatures.Select<SignatureSlotDto, UIElement>(s =>
                Ui.Row(
                    12,
                    Ui.Text(s.Role, V5Style.Label, null, true, true),
                    Ui.Prose(s.Name ?? C.T("money:detail.unnamed"), V5Style.Body, "TalraraV5Ink2Brush"),
                    s.Signed
                        ? Ui.Chip(C.T("money:detail.signed"), V5Tone.Ok, "check")
                        : Ui.Chip(C.T("money:detail.notSigned")),
                    s.Date is { } date ? Ui.Day(date, V5Style.Caption) : null
                )).ToArray());
        // Field stacks the approval chain above the signature block; otherwise the two
        // sit side by side as equal columns.
        return Ui.Field
            ? Ui.Stack(28,
                V5Parts.Section(C.T("money:detail.chainTitle"), approvals),
                V5Parts.Section(C.T("money:detail.signaturesTitle"), signatures))
            : Ui.Columns(40, new[] { 1.0, 1.0 },
                V5Parts.Section(C.T("money:detail.chainTitle"), approvals),
                V5Parts.Section(C.T("money:detail.signaturesTitle"), signatures));
    }

    private async Task<FrameworkElement> DocsAsync(IpcDetail ipc)
    {
        // Must match the DocRef text built in ExportMenu, or this certificate's jobs will not be
        // found.
        string docRef = C.T("money:ipc.no") + " " + ipc.No.ToString(CultureInfo.InvariantCulture);
        // Only jobs for document "ipc" with this exact reference are kept, in the order the client
        // returns them.
        List<ExportJob> jobs = List(await Ctx.Client.ExportJobsAsync(P).ConfigureAwait(true))
            .Where(j => j.Spec.Document == "ipc" && j.Spec.DocRef == docRef)
            .ToList();
        // The state key is built by capitalising the first letter, so "ready" looks up
        // "money:detail.docReady". Ready shows in the ok colour, failed or expired in danger, and
        // anything else in the secondary ink.
        FrameworkElement body = jobs.Count == 0
            ? Ui.Text(C.T("money:detail.docsEmpty"), V5Style.Body, "TalraraV5Ink2Brush", false, true)
            : Ui.Stack(
                2,
                jobs.Select<ExportJob, UIElement>(j =>
                    V5Parts.ListRow(
                        "reports",
                        Ui.Row(
                            6,
                            Ui.Token(j.Ref),
                            Ui.Text("· " + j.Spec.Format.ToUpperInvariant(), V5Style.Body, "TalraraV5Ink2Brush", false, true)),
                        trail: Ui.Text(
                            C.T("money:detail.doc" + j.State[0].ToString(CultureInfo.InvariantCulture).ToUpperInvariant() + j.State[1..]),
                            V5Style.Small,
                            j.State == "ready" ? "TalraraV5OkBrush" : j.State is "failed" or "expired" ? "TalraraV5DangerBrush" : "TalraraV5Ink2Brush", true, true),
                        meta: Meta(j.Spec.Template, j.RequestedAt),
                        onEnter: () => Ctx.Navigate(new V5Route(Dest.Reports, P)))).ToArray());
        // The section's action leads to the reports page, as does entering any listed row.
        return V5Parts.Section(
            C.T("money:detail.docsTitle"),
            body,
            action: C.T("money:export.open"),
            onAction: () => Ctx.Navigate(new V5Route(Dest.Reports, P)));
    }
}
