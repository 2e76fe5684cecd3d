/*
 * Builds the project's reports screen from three client reads: export jobs, IPCs and the BOQ
 * count. The page has two tabs, export and builder, and both show the newest export job with its
 * actions. The export view lists each document with format buttons, or with a reason and a link
 * when the document is not available. It also shows the full job history. The builder view loads a
 * report and shows its templates, blocks and fields. Tab and IPC choices live in two fields and
 * survive rebuilds, because each change calls Ctx.Refresh, which runs BuildAsync again.
 */
namespace Talrara.App.V5;

using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Calc;
using Talrara.Design;
using Talrara.Design.V5;

/// <summary>The reports page: the documents the project can export, the export history, and a
/// report builder. The offers come from <see cref="ExportOffers.Of"/>.</summary>
public sealed class ReportsPage : V5Page
{
    /// <summary>
    /// The key of the selected tab. Any value other than "builder" renders the export view.
    /// </summary>
    private string _tab;
    /// <summary>
    /// The IPC number the document references use. It stays in the page across rebuilds, and
    /// ExportOffers.Pick reconciles it with the loaded IPCs on each build.
    /// </summary>
    private int? _ipcNo;

    public ReportsPage(V5Context ctx) : base(ctx)
    {
        // With no tab in the route the page opens on the export tab.
        _tab = ctx.Route.Tab ?? "export";
    }

    /// <summary>
    /// The three reads run one after another. Of the BOQ rows only the count is used, and it goes
    /// to ExportOffers.Of.
    /// </summary>
    protected override async Task<FrameworkElement> BuildAsync()
    {
        var jobs = List(await Ctx.Client.ExportJobsAsync(P));
        var ipcs = List(await Ctx.Client.IpcsAsync(P));
        var boqCount = List(await Ctx.Client.BoqAsync(P)).Count;

        // The result is written back to the field, so a later rebuild starts from it. It may be
        // null, which the document references treat as 0.
        _ipcNo = ExportOffers.Pick(ipcs, _ipcNo);
        var offers = ExportOffers.Of(ipcs, boqCount);
        var day = SiteClock.Day(Ctx.Today);

        var header = Header(C.T("pricing:reports.title"), null,
            Ui.Text(C.T("pricing:reports.lead"), V5Style.Prose, "TalraraV5Ink2Brush", preferOrContinuation: true),
            null, Crumbs((C.T("pricing:reports.title"), null)));

        // Clicking a tab stores its key and rebuilds the whole page. There is no in-place switch.
        var tabs = V5Parts.Tabs([("export", C.T("pricing:reports.tabs.export"), null!),
            ("builder", C.T("pricing:reports.tabs.builder"), null!)], _tab, k => { _tab = k; Ctx.Refresh(); });

        // The latest export — its state, details and actions.
        var latest = jobs.OrderByDescending(j => j.RequestedAt).FirstOrDefault();
        // The latest job is the one with the greatest RequestedAt. When no jobs exist, the lead
        // shows a single sentence instead of details and actions.
        FrameworkElement head = latest is null
            ? V5Parts.Lead(C.T("pricing:reports.latestLabel"),
                Ui.Text(C.T("pricing:reports.latestNone"), V5Style.Prose, "TalraraV5Ink2Brush", preferOrContinuation: true))
            : V5Parts.Lead(C.T("pricing:reports.latestLabel"),
                description: Ui.Row(12, Ui.Prose(latest.Spec.DocRef, V5Style.Lead, null, true), JobChip(latest)),
                meta: JobMeta(latest), actions: JobActions(latest));

        if (_tab == "builder")
        {
            // The builder tab stops here, so it never builds the document list or the history
            // below. The three reads above still run.
            return Ui.Stack(28, header, tabs, head, await BuilderAsync());
        }

        // The formats each document is offered in.
        var disable = new Dictionary<string, string[]>(StringComparer.Ordinal)
        {
            ["ipc"] = ["pdf", "docx", "xlsx", "workbook", "whatsapp"],
            ["daily"] = ["pdf", "docx", "whatsapp"],
            ["boq"] = ["pdf", "xlsx"],
            ["annex"] = ["pdf", "xlsx"]
        };

        // Every offer's Doc must be one of the four keys in the dictionary above, or the indexer
        // at the top of the loop throws.
        var docs = new StackPanel { Spacing = 14 };

        // The IPC picker only when there is more than one to choose.
        var refs = ExportOffers.IpcNumbers(ipcs);
        // With one IPC or none there is nothing to choose, so no picker is added.
        if (refs.Count > 1)
        {
            ComboBox? pick = null;
            var items = new List<int>(refs);
            pick = new ComboBox { Header = C.T("pricing:reports.ipcPick"), MinWidth = 200 };
            foreach (var n in refs)
            {
                pick.Items.Add(new ComboBoxItem { Content = C.T("pricing:reports.refs.ipc", ("no", n.ToString(CultureInfo.InvariantCulture))), Tag = n });
            }

            // IndexOf returns -1 when the stored number is not in the list, and Math.Max turns
            // that into the first item. For example, refs [3, 4, 5] with _ipcNo 7 selects index 0,
            // which shows IPC 3.
            pick.SelectedIndex = Math.Max(0, items.IndexOf(_ipcNo ?? refs[0]));
            // The handler is attached after the initial selection is set, so building the picker
            // does not itself fire a refresh.
            pick.SelectionChanged += (_, _) =>
            {
                // Re-selecting the current number does nothing. Only a different number is stored
                // and triggers a rebuild.
                if (pick.SelectedItem is ComboBoxItem i && i.Tag is int n && n != _ipcNo)
                {
                    _ipcNo = n;
                    Ctx.Refresh();
                }
            };
            docs.Children.Add(pick);
        }

        foreach (var o in offers)
        {
            var formats = disable[o.Doc];
            var name = Ui.Text(C.T("pricing:reports.docs." + o.Doc), V5Style.Bold, null, true, preferOrContinuation: true);

            // An unavailable offer shows a chip, its note, a reason and a button to the page that
            // would supply what is missing.
            if (!o.Available)
            {
                // Any Missing value other than "noBoq" is treated as a missing IPC. The tuple
                // picks the reason text, the destination and the button label.
                var (why, to, act) = o.Missing == "noBoq"
                    ? (C.T("shell:r4pages.reports.noBoqText"), Dest.Boq, C.T("contract:wbs.openBoq"))
                    : (C.T("pricing:reports.crud.noIpc") + " — " + C.T("shell:r4pages.reports.noIpcText"),
                        Dest.Ipc, C.T("money:payments.emptyAction"));
                docs.Children.Add(Ui.Stack(8,
                    Ui.Row(10, name, Ui.Chip(o.Missing == "noBoq" ? C.T("contract:boq.emptyTitle") : C.T("pricing:reports.crud.noIpc"),
                        V5Tone.Neutral, icon: null!, solid: true)),
                    Ui.Text(C.T("pricing:reports.docNotes." + o.Doc), V5Style.Bullet, "TalraraV5Ink2Brush", preferOrContinuation: true),
                    Ui.Row(8, Ui.Prose(why, V5Style.Bullet, "TalraraV5Ink2Brush"), Ui.Button(act, V5ButtonKind.Subtle,
                        click: () => Ctx.Navigate(new V5Route(to, P)), preferOrContinuation: true))));
                docs.Children.Add(Ui.Hairline());
                // Unavailable documents get no format buttons.
                continue;
            }

            // The reference is filled with the chosen IPC number, or 0 when none is chosen, and
            // with today's site day. It is computed once per document and captured by every format
            // button.
            var docRef = C.T("pricing:reports.refs." + o.Doc, ("no", (_ipcNo ?? 0).ToString(CultureInfo.InvariantCulture)), ("day", day));
            // The first format in the document's list gets the primary style and the rest are
            // secondary. The request runs without being awaited, and its outcome reaches the user
            // only through the toast in RequestAsync.
            var row = Ui.Row(6, [.. formats.Select((f, i) =>
                Ui.Button(C.T("pricing:reports.formats." + f), i == 0 ? V5ButtonKind.Primary : V5ButtonKind.Secondary,
                    f == "whatsapp" ? "whatsapp" : "download", () => _ = RequestAsync(o.Doc, docRef, f),
                    preferOrContinuation: true))]);

            // A wide row of format buttons scrolls sideways.
            docs.Children.Add(Ui.Stack(8, Ui.Row(10, name, Ui.Prose(docRef, V5Style.Short, "TalraraV5Ink2Brush")),
                Ui.Text(C.T("pricing:reports.docNotes." + o.Doc), V5Style.Bullet, "TalraraV5Ink2Brush", preferOrContinuation: true),
                new ScrollViewer { Content = row, HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden,
                    HorizontalScrollMode = ScrollMode.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Disabled }));
            docs.Children.Add(Ui.Hairline());
        }

        docs.Children.Add(Ui.Text(C.T("pricing:reports.workbookNote"), V5Style.Bullet, "TalraraV5Ink3Brush", preferOrContinuation: true));

        // The history — newest first; an empty one a sentence.
        FrameworkElement rest = jobs.Count == 0
            ? Ui.Text(C.T("pricing:reports.jobsEmpty"), V5Style.Prose, "TalraraV5Ink2Brush", preferOrContinuation: true)
            : Ui.Stack(8,
                [.. jobs.OrderByDescending(j => j.RequestedAt)
                    .Select<ExportJob, UIElement>(j => Ui.Stack(8, Ui.Row(10, JobChip(j),
                            Ui.Prose(j.Spec.DocRef, V5Style.Bold, null, true),
                            Ui.Text("· " + j.Spec.Format.ToUpperInvariant(), V5Style.Short, "TalraraV5Ink2Brush", preferOrContinuation: true)),
                        JobMeta(j), Ui.Row(8, [.. JobActions(j)]),
                        Ui.Hairline()))
                .Concat([Ui.Text(C.T("pricing:reports.jobsNote"), V5Style.Bullet, "TalraraV5Ink3Brush", preferOrContinuation: true)])]);

        // The history comes after the document list, in newest-first order, with a closing note
        // after the last job.
        FrameworkElement history = V5Parts.Section(C.T("pricing:reports.history"), rest);

        // When Ui.Field is true the documents and history stack vertically. Otherwise they sit in
        // two columns weighted 1.1 to 1.0.
        return Ui.Stack(28, header, tabs, head,
            Ui.Field ? Ui.Stack(28, V5Parts.Section(C.T("pricing:reports.documents"), docs), history)
                : Ui.Columns(40, [1.1, 1.0], V5Parts.Section(C.T("pricing:reports.documents"), docs), history));
    }

    /// <summary>
    /// Any state not matched here, including an unknown one, is shown as queued.
    /// </summary>
    private static FrameworkElement JobChip(ExportJob j) => j.State switch
    {
        "ready" => Ui.Chip(C.T("pricing:reports.state.ready"), V5Tone.Success, "check", solid: true),
        "failed" => Ui.Chip(C.T("pricing:reports.state.failed"), V5Tone.Error, "warnCircle", solid: true),
        "running" => Ui.Chip(C.T("pricing:reports.state.running"), V5Tone.Info, "clock", solid: true),
        "expired" => Ui.Chip(C.T("pricing:reports.state.expired"), V5Tone.Neutral, "clock", solid: true),
        _ => Ui.Chip(C.T("pricing:reports.state.queued"), V5Tone.Neutral, "clock", solid: true)
    };

    /// <summary>A job's reference and pages plus its expiry, or its failure reason.</summary>
    private static FrameworkElement JobMeta(ExportJob j) => j.State switch
    {
        "ready" => Ui.Row(8, Ui.Token(j.Ref), Ui.Text("·", V5Style.Bullet, "TalraraV5Ink3Brush", preferOrContinuation: true),
            Slotted(C.T("pricing:reports.pages"), "n", Ui.Figure(j.Pages, preferOrContinuation: true), "TalraraV5Ink2Brush"),
            j.ExpiresOn is { } exp ? Slotted(C.T("pricing:reports.expiresOn"), "day", Ui.Day(exp), "TalraraV5Ink2Brush") : null!),
        "failed" => Ui.Why(V5Tone.Error, j.FailureText ?? C.T("pricing:reports.state.failed")),
        _ => Ui.Row(8, Ui.Token(j.Ref), Ui.Day(j.RequestedAt)),
    };

    /// <summary>Each state's own actions; a queued or running job has none.</summary>
    private IReadOnlyList<FrameworkElement> JobActions(ExportJob j) => j.State switch
    {
        "ready" => [Ui.Button(C.T("pricing:reports.open"), V5ButtonKind.Primary, "download",
                () => Ctx.Toast(C.T("pricing:reports.downloadPending"), V5Tone.Info, null, null)),
            Ui.Button(C.T("pricing:reports.share"), V5ButtonKind.Secondary, "whatsapp",
                () => Ctx.Toast(C.T("home:inbox.linkCopied"), V5Tone.Success, null, null))],
        "failed" => [Ui.Button(C.T("pricing:reports.retry"), V5ButtonKind.Secondary, "refresh", () => _ = RetryAsync(j))],
        "expired" => [Ui.Button(C.T("pricing:reports.regenerate"), V5ButtonKind.Secondary, "refresh", () => _ = RetryAsync(j))],
        _ => []
    };

    /// <summary>Retries a job; the toast says whether it went through.</summary>
    private async Task RetryAsync(ExportJob j)
    {
        // On success the toast names the reference of the returned job. Any other outcome shows
        // the text from V5Context.WriteFailure in the error tone.
        var w = await Ctx.Client.RetryExportAsync(j.Id);
        Ctx.Toast(w is WriteOutcome<ExportJob>.Ok ok
                ? C.T("pricing:reports.requested", ("ref", ok.Value.Ref)) : V5Context.WriteFailure(w),
            w is WriteOutcome<ExportJob>.Ok ? V5Tone.Success : V5Tone.Error, null, null);
    }

    /// <summary>Requests an export; the toast says whether it went through.</summary>
    private async Task RequestAsync(string doc, string docRef, string format)
    {
        // The template sent with the request is the localized name keyed by the document, not the
        // one chosen in the builder.
        var w = await Ctx.Client.RequestExportAsync(
            new ExportSpec(P, doc, docRef, format, C.T("pricing:reports.templates." + doc)));
        Ctx.Toast(w is WriteOutcome<ExportJob>.Ok ok
                ? C.T("pricing:reports.requested", ("ref", ok.Value.Ref)) + " — " + C.T("pricing:reports.requestedNote")
                : V5Context.WriteFailure(w),
            w is WriteOutcome<ExportJob>.Ok ? V5Tone.Success : V5Tone.Error, null, null);
    }

    /// <summary>The builder — the templates, the report's blocks and its named fields.</summary>
    private async Task<FrameworkElement> BuilderAsync()
    {
        // Any outcome other than Ok returns the shared state view in place of the builder.
        var w = await Ctx.Client.ReportAsync(P, Ctx.Now);
        if (w is not ReadOutcome<Report>.Ok okr)
        {
            return StateOf(w);
        }

        var report = okr.Value;

        var tpl = new ComboBox { Header = C.T("pricing:reports.builder.templates"), MinWidth = 260 };
        foreach (var t in report.Templates)
        {
            tpl.Items.Add(t);
        }

        // The first template is selected by default; with no templates nothing is selected, since
        // index 0 is out of range for an empty ComboBox.
        tpl.SelectedIndex = tpl.Items.Count > 0 ? 0 : -1;

        // Each block row shows a checkbox seeded from On, the localized kind, and a live chip only
        // when Live is set.
        FrameworkElement blocks = V5Parts.Section(C.T("pricing:reports.builder.blocks"), Ui.Stack(4,
            [.. report.Blocks.Select(b => Ui.Row(10, new CheckBox { IsChecked = b.On, MinWidth = 0,
                    Content = Ui.Text(b.Name, V5Style.Prose, preferOrContinuation: true) },
                Ui.Text(C.T("pricing:reports.builder.kinds." + b.Kind), V5Style.Bullet, "TalraraV5Ink2Brush", preferOrContinuation: true),
                b.Live ? Ui.Chip(C.T("pricing:reports.builder.live"), V5Tone.Accent, solid: true) : null!))]));

        // Each field is a label and its value in two columns weighted 1 to 2.
        FrameworkElement fields = V5Parts.Section(C.T("pricing:reports.builder.fields"), Ui.Stack(8,
            [.. report.Fields.Select(f => Ui.Columns(12, [1, 2],
                Ui.Text(f.Label, V5Style.Short, "TalraraV5Ink2Brush", preferOrContinuation: true),
                Ui.Prose(f.Value)))]));

        // The issue button always requests the daily document as a PDF, with a reference built
        // from today's site day.
        return Ui.Stack(24,
            Ui.Row(12, tpl, Ui.Button(C.T("pricing:reports.builder.issue"), V5ButtonKind.Primary, "reports",
                () => _ = RequestAsync("daily", C.T("pricing:reports.refs.daily", ("day", SiteClock.Day(Ctx.Today))), "pdf"))),
            Ui.Field ? Ui.Stack(24, blocks, fields) : Ui.Columns(40, [1, 1.2], blocks, fields),
            Ui.Text(C.T("pricing:reports.builder.liveNote"), V5Style.Bullet, "TalraraV5Ink3Brush", preferOrContinuation: true));
    }
}
