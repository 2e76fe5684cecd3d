/*
 * Builds the confirmation dialogs behind the cost-plus write actions and, once confirmed, sends
 * each write through the service, passing the outcome to Done for feedback. Any answer other than
 * the primary button ends a method without writing. Reversals ask CostPlusModel for a
 * counter-entry and save that entry, so the original stays booked. Import reads a picked CSV or
 * XLSX file into bytes and hands them to PreviewFileAsync.
 */
using Talrara.App.Data;
using Talrara.Calc;
using Talrara.Design.V5;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Storage.Pickers;

using static Talrara.Design.V5.Ui;

namespace Talrara.App.V5;

/// <summary>The cost-plus write surfaces: drafting a period statement, reversing a cost line or an owner's float
/// deposit (booked against, never deleted), signing the final account and picking a cost sheet to import. Each
/// travels the connection and hands the answer on.</summary>
public sealed partial class CostPlusArea
{
    /// <summary>
    /// With a null periodTo the user picks the period end, which defaults to today. The dialog
    /// appears only when a date must be picked, unreviewed draft lines exist, or the dashboard
    /// shows money due to the engineer. For example, a given date with nothing unreviewed and no
    /// float note drafts at once.
    /// </summary>
    private async Task DraftStatementAsync(DateTimeOffset? periodTo)
    {
        var to = periodTo ?? _ctx.Today;
        var unreviewed = CostPlusRowModel.Unreviewed(_dash?.StatementDraft);
        // True only when DueToEngineer is set and a Float value exists; the dialog shows that
        // float's absolute value as the amount due.
        var floatNote = _dash is { DueToEngineer: true, Float: not null };
        if (periodTo == null || unreviewed != null || floatNote)
        {
            var pick = periodTo == null ? Crud.Date(T("statements.periodTo"), to, to) : null;
            var preview = new StackPanel { Spacing = 6 };
            // The handler writes the new date into the captured local `to` and clears the preview
            // panel.
            if (pick != null) pick.DateChanged += (_, __) => { if (pick.Date is { } d) to = d; preview.Children.Clear(); };
            var c = V5Dialogs.Make(_ctx, T("statements.draftTitle"), Stack(12,
                periodTo != null
                    ? (_dash?.StatementDraft is { } plan ? Prose(plan.Text, V5Style.Small, "TalraraV5Ink2Brush", false) : null)
                    : Prose(T("statements.planOther"), V5Style.Small, "TalraraV5Ink2Brush", false),
                pick, preview, unreviewed is { } ur ? UnreviewedBlock(ur) : null,
                floatNote ? Stack(4, Pair(C.T("shell:r7cost.dueNow"),
                        Talrara.Design.V5.Ui.Money(Math.Abs(_dash!.Float!.Value), V5Style.MoneyLg, "TalraraV5WarnBrush")),
                    Why(V5Tone.Warn, C.T("shell:r7cost.floatNegative"))) : null));
            c.PrimaryButtonText = T("statements.draftConfirm");
            c.CloseButtonText = T("common.cancel");
            c.DefaultButton = ContentDialogButton.Primary;
            if (await c.ShowAsync() != ContentDialogResult.Primary) return;
            // The picker is read again after confirmation, so a cleared date cancels the draft.
            if (pick != null) { if (pick.Date is not { } d) return; to = d; }
        }
        // On success the toast puts the statement number in place of {n} and the new statement
        // opens; every other outcome goes to Done.
        var outcome = await _cp.DraftCostStatementAsync(_p, to, null);
        if (outcome is WriteOutcome<CostStatement>.Ok created)
        {
            _ctx.Toast(T("statements.drafted").Replace("{n}", No(created.Value.No), StringComparison.Ordinal), V5Tone.Ok);
            OpenStatement(created.Value.Id);
            return;
        }
        Done(outcome, T("statements.drafted"));
    }

    private async Task ReverseLineAsync(CostLine l)
    {
        // When CostPlusModel.Reversal yields no line, nothing is shown. The dialog shows the
        // negated booked IQD with null as zero: a line booked at 250000 shows -250000.
        if (CostPlusModel.Reversal(l, _ctx.Today) is not { } line) return;
        var c = V5Dialogs.Make(_ctx, R("reverseTitle").Replace("{n}", No(l.No), StringComparison.Ordinal),
            Stack(12, Prose(R("reverseText"), V5Style.Small, "TalraraV5Ink2Brush", false), Pair(T("detail.booked"), Talrara.Design.V5.Ui.Money(-(l.Iqd ?? 0), V5Style.MoneyLg))));
        c.PrimaryButtonText = R("reverseSave");
        c.CloseButtonText = T("common.cancel");
        // Cancel is the default, so pressing Enter does not book the reversal.
        c.DefaultButton = ContentDialogButton.Close;
        if (await c.ShowAsync() != ContentDialogResult.Primary) return;
        Done(await _cp.SaveCostLineAsync(_p, line), R("reversed"));
    }

    /// <summary>The owner's float reversal - a deposit booked against, never deleted.</summary>
    private async Task ReverseFundingAsync(OwnerFundingEntry e)
    {
        // When no reversal entry comes back, nothing is shown; the dialog shows the amount of the
        // reversal entry itself.
        if (CostPlusModel.ReverseFunding(e, _ctx.Today) is not { } rev) return;
        var c = V5Dialogs.Make(_ctx, T("float.reverseTitle"),
            Stack(12, Prose(T("float.reverseText"), V5Style.Small, "TalraraV5Ink2Brush", false), Pair(T("float.amount"), Talrara.Design.V5.Ui.Money(rev.Amount, V5Style.MoneyLg))));
        c.PrimaryButtonText = T("float.reverse");
        c.CloseButtonText = T("common.cancel");
        c.DefaultButton = ContentDialogButton.Close;
        if (await c.ShowAsync() != ContentDialogResult.Primary) return;
        Done(await _cp.RecordFundingAsync(_p, rev), T("float.reversed"));
    }

    /// <summary>Signs the cost-plus final account after a confirmation with no default button.</summary>
    private async Task SignFinalAccountAsync(string finalId)
    {
        var c = V5Dialogs.Make(_ctx, T("final.signTitle"), Prose(T("final.signText"), V5Style.Small, "TalraraV5Ink2Brush", false));
        c.PrimaryButtonText = T("final.signConfirm");
        c.CloseButtonText = T("common.cancel");
        c.DefaultButton = ContentDialogButton.None;
        if (await c.ShowAsync() != ContentDialogResult.Primary) return;
        Done(await R12.SignCpFinalAccountAsync(finalId), T("final.signed"));
    }

    private async Task ImportPickAndPreviewAsync()
    {
        // Read once into a local so the null check and the preview use the same importer.
        var importer = Importer;
        if (importer == null) return;
        // Offline, a warning toast appears and the file picker never opens.
        if (!_ctx.Online) { _ctx.Toast($"{I("needsConnection")} — {I("needsConnectionText")}", V5Tone.Warn); return; }
        var picker = new FileOpenPicker { ViewMode = PickerViewMode.List, SuggestedStartLocation = PickerLocationId.DocumentsLibrary };
        picker.FileTypeFilter.Add(".csv"); picker.FileTypeFilter.Add(".xlsx");
        // A WinUI desktop picker needs an owner window handle before it can show.
        WinRT.Interop.InitializeWithWindow.Initialize(picker, GetActiveWindow());
        var file = await picker.PickSingleFileAsync(); if (file == null) return;
        byte[] bytes;
        // Only IO, access and argument errors become a danger toast built from the Unreadable
        // failure outcome; other exceptions propagate.
        try { bytes = await File.ReadAllBytesAsync(file.Path); }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException)
        { if (LiveDataClient.Unreadable(string.Empty) is PreviewOutcome<CostImportPreview>.Failed bad) _ctx.Toast($"{bad.Title} — {bad.Text}", V5Tone.Danger); return; }
        await PreviewFileAsync(importer, bytes, file.Name, null);
    }
}
