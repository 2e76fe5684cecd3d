using System.Runtime.InteropServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>The area's instance flows: which tab the route opens, the moves between tabs, the ledger
/// import's reading and re-reading, and a cost line's detail and actions.</summary>
public sealed partial class CostPlusArea
{
    /// <summary>The line statuses the ledger's chips filter by.</summary>
    private static readonly string[] Statuses = ["submitted", "in-statement", "approved", "questioned", "locked"];

    /// <summary>The route the host page was opened on.</summary>
    private V5Route Route => _ctx.Route;

    /// <summary>The ledger-import calls, where the client serves them.</summary>
    private ICostImportClient? Importer => _ctx.Client as ICostImportClient;

    /// <summary>Whether this seat may import a ledger into the project.</summary>
    private bool MayImport => CostPlusImportModel.MayImport(_ctx.Role, IsClient, _dash?.SeeMoney == true);

    /// <summary>The area as the route asks for it: the dashboard is read first, since it says which
    /// party is looking; the tab then picks the surface.</summary>
    public async Task<FrameworkElement> ViewAsync()
    {
        var read = await _cp.CostDashboardAsync(_p).ConfigureAwait(true);
        _dash = read is ReadOutcome<CostPlusDashboard>.Ok ok ? ok.Value : null;
        return Route.Tab switch
        {
            "expenses" => await LedgerAsync().ConfigureAwait(true),
            "import" => Import(),
            "orders" => await OrdersAsync().ConfigureAwait(true),
            "crews" => await CrewsAsync().ConfigureAwait(true),
            "statement" when Route.Filter is { Length: > 0 } id => await StatementAsync(id).ConfigureAwait(true),
            "statements" or "statement" => await StatementsAsync().ConfigureAwait(true),
            "funding" => await FundingAsync().ConfigureAwait(true),
            "final" => await FinalAsync().ConfigureAwait(true),
            _ => Ui.Stack(24,
                Head(V5Nav.Destinations[Dest.Cost].Label, Tabs()),
                _dash is { } d ? Overview(_ctx, d, _p) : State(read),
                _dash is { SeeMoney: true } ? await BudgetSection().ConfigureAwait(true) : null),
        };
    }

    /// <summary>The area's surfaces, one button each.</summary>
    private FrameworkElement[] Tabs() =>
    [
        Ui.Button(R("ledgerTitle"), V5ButtonKind.Ghost, "receipt", () => Go("expenses"), true),
        Ui.Button(T("variations.title"), V5ButtonKind.Ghost, null, () => Go("orders"), true),
        Ui.Button(T("labour.piecework"), V5ButtonKind.Ghost, null, () => Go("crews"), true),
        Ui.Button(T("final.title"), V5ButtonKind.Ghost, null, () => Go("final"), true),
        .. IsClient ? Array.Empty<FrameworkElement>()
            : [Ui.Button(T("statements.emit"), V5ButtonKind.Secondary, null, () => _ = DraftStatementAsync(null), true)],
    ];

    /// <summary>Open one of the area's tabs.</summary>
    private void Go(string tab) => _ctx.Navigate(new V5Route(Dest.Cost, _p, Tab: tab));

    /// <summary>The ledger header's import verbs: pick a sheet, and go back to one in hand.</summary>
    private IEnumerable<FrameworkElement> ImportActions()
    {
        if (!MayImport) yield break;
        if (CostImportSessions.Of(_p) is not null)
            yield return Ui.Button(I("title"), V5ButtonKind.Secondary, "list", () => Go("import"), true);
        yield return Ui.Button(I("pick"), V5ButtonKind.Ghost, "list", Pick, true);
    }

    private void Pick() => _ = ImportPickAndPreviewAsync();

    private Task StartImportAsync() => ImportPickAndPreviewAsync();

    /// <summary>Read the same file again; without the bytes in hand the owner picks it anew.</summary>
    private Task RereadAsync(CostImportSession s)
        => s.File is { } file && Importer is { } importer
            ? PreviewFileAsync(importer, file, s.Selection.Preview.FileName, s)
            : ImportPickAndPreviewAsync();

    /// <summary>Have the server read a sheet and hold its preview for the import screen; a re-read
    /// carries the earlier session's decisions onto the new preview.</summary>
    private async Task PreviewFileAsync(ICostImportClient importer, byte[] bytes, string fileName, CostImportSession? earlier)
    {
        var outcome = await importer.PreviewCostImportAsync(_p, bytes, fileName).ConfigureAwait(true);
        if (outcome is PreviewOutcome<CostImportPreview>.Failed bad)
        {
            _ctx.Toast($"{bad.Title} — {bad.Text}", V5Tone.Danger);
            return;
        }
        var preview = ((PreviewOutcome<CostImportPreview>.Ok)outcome).Value;
        if (earlier is null) CostImportSessions.Start(_p, preview, bytes);
        else CostImportSessions.Reread(_p, earlier, preview);
        if (Route.Tab == "import") _ctx.Refresh();
        else Go("import");
    }

    /// <summary>A section's head with the trail above it and a line beneath.</summary>
    private static FrameworkElement Head(string title, IReadOnlyList<FrameworkElement>? actions, FrameworkElement? lead,
        FrameworkElement? sub, FrameworkElement? crumbs)
        => Ui.Stack(6, crumbs, Head(title, actions), lead, sub);

    /// <summary>The capture sheet over the project's categories and contract.</summary>
    private async Task OpenCaptureAsync()
    {
        var categories = await _cp.CostCategoriesAsync(_p).ConfigureAwait(true);
        var contract = await _cp.CostPlusContractAsync(_p).ConfigureAwait(true);
        await CaptureAsync(V5Page.List(categories), V5Page.Ok(contract)).ConfigureAwait(true);
    }

    // -- One cost line ---------------------------------------------------

    private static FrameworkElement DuplicateBadge() =>
        Ui.Chip(T("detail.archiveReasons.duplicate"), V5Tone.Warn, "copy", true);

    private static FrameworkElement LineStatus(CostLine l) =>
        Ui.Chip(T("lines.status." + l.Status), l.Status switch
        {
            "approved" => V5Tone.Good,
            "questioned" => V5Tone.Warn,
            "locked" or "in-statement" => V5Tone.Neutral,
            _ => V5Tone.Running,
        });

    /// <summary>The statement's figures for the part of the period nobody has reviewed yet.</summary>
    private static FrameworkElement UnreviewedBlock(UnreviewedNote note) =>
        Ui.Stack(4,
        [
            Ui.Why(V5Tone.Warn, note.Text),
            .. note.Lines.Select(l => Meta("#" + No(l.No), l.OccurredOn, l.Description,
                Ui.Money(l.Iqd, V5Style.Small, "TalraraV5Ink2Brush", false, 0, "د.ع", false))),
        ]);

    /// <summary>A drafted statement, on its own desk.</summary>
    private void OpenStatement(string statementId)
        => _ctx.Navigate(new V5Route(Dest.Cost, _p, Tab: "statement", Filter: statementId));

    /// <summary>A line's detail: what was booked, in which state, and what may be done with it.</summary>
    private async Task DetailAsync(CostLine l)
    {
        var actions = LineActions(l).Where(a => a.Go is not null).ToList();
        ContentDialog? c = null;
        // One dialog at a time: an action closes the detail before it opens its own.
        c = V5Dialogs.Make(_ctx, R("ledgerTitle") + " · " + No(l.No), Ui.Stack(12,
            Ui.Prose(l.Description, V5Style.Body, "TalraraV5InkBrush", false),
            Meta(l.CategoryLabel, l.Supplier, l.OccurredOn, ReceiptWords(l)),
            Pair(T("detail.booked"), Ui.Money(l.Iqd, V5Style.MoneyLg)),
            Pair(T("detail.status"), LineStatus(l)),
            Waiting(l),
            actions.Count == 0 ? null : Ui.Row(8, [.. actions.Select(a =>
                Ui.Button(a.Label, a.Danger ? V5ButtonKind.Ghost : V5ButtonKind.Secondary, null, () => { c?.Hide(); a.Go!(); }, true))])));
        c.CloseButtonText = T("capture.close");
        await c.ShowAsync();
    }

    /// <summary>What may be done with a line, as its permissions allow: approve it, book its
    /// reversal, or archive it with a reason.</summary>
    private IReadOnlyList<CrudAction> LineActions(CostLine l)
    {
        var list = new List<CrudAction>();
        if (l.Allowed.Approve)
            list.Add(new CrudAction(T("variations.approve"), async () =>
                Done(await _cp.ReviewCostLineAsync(l.Id, "approve").ConfigureAwait(true), T("lines.status.approved"))));
        if (!IsClient && CostPlusModel.Reversal(l, _ctx.Today) is not null)
            list.Add(new CrudAction(R("reverseDesc").Replace("{n}", No(l.No), StringComparison.Ordinal), () => _ = ReverseLineAsync(l)));
        if (l.Allowed.Archive)
            list.Add(new CrudAction(T("detail.archiveConfirm"), () => _ = ArchiveLineAsync(l), Danger: true));
        return list;
    }

    private async Task ArchiveLineAsync(CostLine l)
    {
        var title = T("detail.archiveTitle").Replace("{n}", No(l.No), StringComparison.Ordinal);
        var reason = await V5Dialogs.Reason(_ctx, title, T("detail.archiveText"), T("detail.archiveReason"),
            T("detail.archiveReason"), T("detail.archiveConfirm"), T("common.cancel"), ReasonKind.Danger).ConfigureAwait(true);
        if (reason is null) return;
        Done(await _cp.ArchiveCostLineAsync(l.Id, reason).ConfigureAwait(true),
            T("detail.archived").Replace("{n}", No(l.No), StringComparison.Ordinal));
    }

    /// <summary>The window a file picker is tied to in a desktop app.</summary>
    [DllImport("user32.dll")]
    private static extern IntPtr GetActiveWindow();
}
