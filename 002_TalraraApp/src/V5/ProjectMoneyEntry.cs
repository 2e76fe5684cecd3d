using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Talrara.App.Data;
using Talrara.Calc;
using WbsNode = Talrara.App.Data.WbsNode;
using Talrara.Design;
using Talrara.Design.V5;
using Windows.Foundation;

namespace Talrara.App.V5;

/// <summary>
/// The <b>money</b> of a project — the editable terms of payment, the conversion to cost-plus, and the advance payments.
/// <para/>
/// Who is allowed is not decided here: the server refuses whoever may not, and the refusal is shown.
/// <para/>
/// A terms of payment that is locked is drawn with its payment fields read-only beside the locked note; a refusal
/// for a lock lands as a banner with the server's reason.
/// </summary>
internal static class ProjectMoneyEntry
{
    private static string W(string key) => C.T("shell:r6.money." + key);
    private static string T(string key) => C.T("contract:terms." + key);
    private static string Cv(string key) => C.T("contract:r4convert." + key);

    private static FrameworkElement Group(string title, params UIElement[] children)
    {
        var panel = new StackPanel { Spacing = 6 };
        panel.Children.Add(Ui.Text(title, V5Style.Label, "TalraraV5Ink2Brush", bold: true, tabular: true));
        foreach (var child in children) if (child != null) panel.Children.Add(child);
        return panel;
    }

    /// <summary>Why a write did not take, as a sentence; null when it did.</summary>
    private static string Refused<T>(WriteOutcome<T> o) => o switch
    {
        WriteOutcome<T>.Ok or WriteOutcome<T>.Queued => null,
        WriteOutcome<T>.Locked l => l.Value.Reason + (l.Value.Correction.Text is { Length: > 0 } c ? " — " + c : string.Empty),
        _ => Crud.Failure(o),
    };

    /// <summary>The terms of payment of a project, for whoever may open the engineering settings.</summary>
    public static async Task<EditPanel?> TermsPanelAsync(V5Context ctx, string projectId, string? projectName)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        // A client that lacks the money calls gives no panel at all, rather than a panel that
        // cannot load or save.
        if (ctx.Client is not IMoneyTermsClient api) return null;

        var read = await api.ProjectTermsAsync(projectId).ConfigureAwait(true);
        if (read is not ReadOutcome<ProjectTerms>.Ok ok)
        {
            // A failed read shows a toast and gives no panel, so terms that were never loaded are
            // never edited or sent over the top of what the server holds.
            ctx.Toast(read switch
            {
                ReadOutcome<ProjectTerms>.Denied d => C.T("shell:crud.outcome.denied") + (d.Value.Who.Length > 0 ? " — " + C.T("shell:crud.outcome.deniedWho") + " " + d.Value.Who : string.Empty),
                ReadOutcome<ProjectTerms>.Error e => e.Value.Words,
                _ => C.T("shell:crud.outcome.error"),
            }, V5Tone.Danger, null, null);
            return null;
        }

        // The regions list resolves the code the terms keep to the name; a failed read leaves the code readable, it does
        // not take the terms away from the table.
        var regions = await api.RegionsAsync().ConfigureAwait(true) is ReadOutcome<IReadOnlyList<Region>>.Ok r
            ? r.Value
            : (IReadOnlyList<Region>)Array.Empty<Region>();
        var advanceSuggested = await ResolvedAdvanceAsync(ctx, projectId).ConfigureAwait(true);

        var terms = ok.Value;
        var model = ProjectMoneyModel.InputOf(terms);
        bool locked = terms.PaymentTermsLocked;
        var form = new FormSlots();
        var formKey = ProjectMoneyModel.FormKey();

        var employer = TermBox(T("employer"), "employerName", model.Employer);
        var consultant = TermBox(T("consultant"), "consultantName", model.Consultant);
        var resident = TermBox(T("residentEngineer"), "residentEngineerName", model.Resident);
        var contractor = TermBox(C.T("shell:r12.terms.contractor"), "contractorName", terms.ContractorName ?? string.Empty);
        var (locChoices, locSelect) = ProjectMoneyModel.GovernorateChoices(regions, model.Governorate, T("governoratePick"));
        var governorate = FieldErrors.Bind(Crud.Choice(T("governorate"), locChoices, locSelect), "governorate");
        var city = TermBox(T("city"), "city", model.City);
        // The form's date is the site's calendar day, at the site's offset.
        var iso = model.CommencementOn != null && DateTime.TryParseExact(model.CommencementOn, "yyyy-MM-dd",
            CultureInfo.InvariantCulture, DateTimeStyles.None, out var commencement)
            ? (DateTimeOffset?)new DateTimeOffset(commencement.Year, commencement.Month, commencement.Day, 0, 0, 0, SiteClock.Offset)
            : null;
        var commencementBox = FieldErrors.Bind(Crud.Date(T("commencement"), iso), "commencementOn");
        var duration = FieldErrors.Bind(Crud.Number(T("duration"), EntryNumbers.Parse(model.Duration)), "durationDays");
        duration.Description = T("durationUnit");
        duration.MaxWidth = 240; // days are a small number — a full-width box stretches the digits over the page.
        duration.HorizontalAlignment = HorizontalAlignment.Left;

        // Every percentage ships as a fraction over 1 (0.10 = 10%).
        TextBox Ratio(string label, string field, string? value)
        {
            // A stored value that is not a ratio leaves the box empty.
            var box = FieldErrors.Bind(Crud.Number(label, ProjectMoneyModel.RatioOf(value) is null ? null : EntryNumbers.Parse(value)), field);
            // A locked contract keeps its payment fields read-only; the parties and dates stay
            // editable and are still sent, with the server making the final decision.
            box.IsEnabled = !locked;
            box.MaxWidth = 240;
            box.HorizontalAlignment = HorizontalAlignment.Left;
            return box;
        }
        TextBox advancePct = Ratio(T("advance"), "advancePaymentPct", model.Advance);
        TextBox recovery = Ratio(T("advanceRecovery"), "advanceRecoveryPct", model.Recovery);
        TextBox retention = Ratio(T("retention"), "retentionPct", model.Retention);
        TextBox tax = Ratio(T("tax"), "taxPct", model.Tax);
        // The limit is one of two: a percentage or an amount in dinars — the percentage ships as a fraction like
        // the rest, the amount in whole dinars.
        TextBox limitPct = Ratio(T("retentionLimit"), "retentionLimitPct", model.LimitPct);
        // The amount is whole dinars, not a fraction; it locks with the payment fields, so a
        // locked contract shows it read-only.
        TextBox limitAmount = FieldErrors.Bind(Crud.Number(T("retentionLimitAmount") + " د.ع", EntryNumbers.Parse(model.LimitAmount)), "retentionLimitAmount");
        limitAmount.IsEnabled = !locked;
        limitAmount.MaxWidth = 320;
        limitAmount.HorizontalAlignment = HorizontalAlignment.Left;
        var recoveryStart = Ratio(T("recoveryStart"), "advanceRecoveryStartPct", model.RecoveryStart);
        var endorse = new CheckBox { Content = Ui.Text(T("endorse"), V5Style.Small) };
        endorse.IsChecked = model.Endorse;

        var notes = new StackPanel { Spacing = 6 };

        // The advance entitled by the rules of the project's latest IPC, shown beside the advance percentage;
        // nothing when there is none.
        FrameworkElement? suggestionView = advanceSuggested is decimal suggestion && suggestion > 0m
            ? Ui.Row(6, Ui.Text(C.T("money:advance.entitled"), V5Style.Tiny, "TalraraV5Ink2Brush"), Ui.Money(advanceSuggested, V5Style.Tiny, "TalraraV5Ink2Brush"))
            : null;

        var view = Ui.Stack(18,
            // The contract's completion date comes first, read-only; an unrecognised stored date shows nothing.
            ((terms.CompletionOn != null && DateTime.TryParseExact(terms.CompletionOn, "yyyy-MM-dd",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out var completion))
                ? (FrameworkElement)Ui.Row(6, Ui.Text(T("completion"), V5Style.Label, "TalraraV5Ink2Brush"),
                    Ui.Day(new DateTimeOffset(completion, TimeSpan.Zero), V5Style.Label))
                : null),
            // A cost-plus contract says so before its terms.
            CostPlus.Is(terms.ContractBasis)
                ? Ui.Why(V5Tone.Info, C.T("shell:r12.terms.costPlusBefore"))
                : null,
            Group(T("parties"), employer, consultant, resident, contractor, governorate, city),
            Group(T("dates"), commencementBox, form.Add(new FieldSlot(duration, "durationDays",
                () => ProjectMoneyModel.DurationProblem(duration.Text) is ProjectMoneyModel.Problem.None ? null : new FieldProblem("durationDays", ProjectMoneyModel.Key(ProjectMoneyModel.Problem.DurationRange))))),
            // A problem lands beside the box it is about ([FormSlots] / [FieldErrors]), not as a message above the form.
            Group(T("payment"),
                locked ? Crud.Note(V5Tone.Info, T("locked")) : null,
                form.Add(PctSlot(advancePct, "advancePaymentPct")),
                suggestionView,
                form.Add(PctSlot(recovery, "advanceRecoveryPct")),
                form.Add(PctSlot(retention, "retentionPct")),
                form.Add(PctSlot(tax, "taxPct")),
                Ui.Text(T("limits"), V5Style.Label, "TalraraV5Ink2Brush", bold: true),
                Ui.Prose(T("limitsHint"), V5Style.Tiny, "TalraraV5Ink3Brush"),
                form.Add(new FieldSlot(limitPct, "retentionLimitPct", () => LimitSlot("retentionLimitPct"))),
                form.Add(new FieldSlot(limitAmount, "retentionLimitAmount", () => LimitSlot("retentionLimitAmount"))),
                Ui.Prose(T("retentionLimitHint"), V5Style.Tiny, "TalraraV5Ink3Brush"),
                form.Add(PctSlot(recoveryStart, "advanceRecoveryStartPct")),
                Ui.Prose(T("recoveryStartHint"), V5Style.Tiny, "TalraraV5Ink3Brush"),
                endorse,
                Ui.Prose(T("endorseHint"), V5Style.Tiny, "TalraraV5Ink3Brush")),
            notes);

        async Task<bool> SaveAsync()
        {
            notes.Children.Clear();
            // Nothing is sent while any slot reports a problem, and the notes are cleared first so
            // an old refusal does not stay beside a new try.
            if (!form.ValidateAll()) return false;   // problems land beside the boxes (FormSlots)
            if (!ctx.Online)
            {
                notes.Children.Add(Crud.Note(V5Tone.Warning, W("online")));
                return false;
            }
            // The draft is built from the boxes and the loaded terms; the contractor is then set
            // apart because the draft keeps an empty name apart from one never set.
            var draft = ProjectMoneyModel.Draft(ReadInput(), terms) with
            {
                // A blanked contractor is cleared; one never set stays unset.
                ContractorName = contractor.Text.Trim() is { Length: > 0 } cn ? cn
                    : terms.ContractorName is null ? null : string.Empty,
            };
            var outcome = await api.PutProjectTermsAsync(projectId, draft, formKey).ConfigureAwait(true);
            // Field problems sent back by the server are placed beside their boxes first; only an
            // outcome that names no field falls through to a note.
            if (form.Place(outcome)) return false;
            var refusal = Refused(outcome);
            if (refusal != null)
            {
                // A lock shows as a banner with the server's reason and its correction apart; any
                // other refusal shows as a plain note built from the same outcome.
                notes.Children.Add(outcome switch
                {
                    WriteOutcome<ProjectTerms>.Locked l => V5Parts.Banner(V5Tone.Warning, l.Value.Reason,
                        l.Value.Correction.Text is { Length: > 0 } c ? c : null, icon: "lock"),
                    _ => Crud.Note(V5Tone.Danger, refusal),
                });
                return false;
            }
            return Crud.Saved(ctx, outcome, T("saved"));
        }

        ProjectMoneyModel.TermsInput ReadInput() => new(
            employer.Text, consultant.Text, resident.Text, Crud.Key(governorate), city.Text,
            commencementBox.Date is { } d ? SiteClock.Day(SiteClock.Picked(d)) : null,
            duration.Text, advancePct.Text, recovery.Text, retention.Text, tax.Text,
            limitPct.Text, limitAmount.Text, recoveryStart.Text, endorse.IsChecked == true);
        FieldProblem? LimitSlot(string field)
        {
            // Both limit boxes are checked together because the limit is one or the other; the
            // problem lands only on the box the model names, so one rule never marks both.
            var (p, which) = ProjectMoneyModel.LimitProblem(limitPct.Text, limitAmount.Text);
            return p is not ProjectMoneyModel.Problem.None && which == field
                ? new FieldProblem(field, ProjectMoneyModel.Key(p))
                : null;
        }

        return new EditPanel(
            T("title"), view, SaveAsync,
            projectName is { Length: > 0 } ? T("row").Replace("{name}", projectName, StringComparison.Ordinal) : T("desc"),
            Crud.W("edit.save"),
            () => ProjectMoneyModel.Changed(ReadInput(), terms));
    }

    /// <summary>
    /// The advance that ought to be paid on this project — read from its engineering report
    /// (the Advance rule of the latest IPC): null when the project has none, or the report cannot be read.
    /// </summary>
    private static async Task<decimal?> ResolvedAdvanceAsync(V5Context ctx, string projectId)
    {
        // An empty list or a failed read both give null, so the panel simply shows no suggestion.
        if (await ctx.Client.IpcsAsync(projectId).ConfigureAwait(true) is not ReadOutcome<IReadOnlyList<IpcSummary>>.Ok { Value: { Count: > 0 } ipcs })
            return null;
        // The latest IPC is the one with the highest number, not the last in the list. The list is
        // known to be non-empty here, so Max does not throw.
        var latest = ipcs.Max(i => i.No);
        return await ctx.Client.IpcAsync(projectId, latest).ConfigureAwait(true) is ReadOutcome<IpcDetail>.Ok d
            ? d.Value.Rules.Advance
            : (decimal?)null;
    }

    /// <summary>
    /// The conversion of a project to cost-plus; drawn inert, and refused, when the project already is one.
    /// </summary>
    public static async Task<EditPanel?> ConvertPanelAsync(V5Context ctx, string projectId, string? projectName)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        if (ctx.Client is not IMoneyTermsClient api) return null;

        // A failed terms read counts as not yet converted; the server still refuses a project that
        // already is cost-plus.
        var already = await api.ProjectTermsAsync(projectId).ConfigureAwait(true) is ReadOutcome<ProjectTerms>.Ok t
                      && CostPlus.Is(t.Value.ContractBasis);

        // The WBS is read from the server; a failed read leaves the fields without it.
        var wbs = await ctx.Client.WbsAsync(projectId).ConfigureAwait(true) is ReadOutcome<WbsNode>.Ok w ? w.Value : null;
        ConvertFields fields = new(wbs, false);
        var notes = new StackPanel { Spacing = 6 };
        var formKey = ProjectMoneyModel.FormKey();

        var view = Ui.Stack(16,
            already ? V5Parts.Banner(V5Tone.Info, Cv("already"), icon: "info") : null,
            fields.View,
            notes);
        // Drawn inert and dimmed once converted; the save path below refuses as well, because the
        // dialog's submit does not rely on hit-testing.
        fields.View.IsHitTestVisible = !already;                    // nothing here is editable once the conversion has taken
        fields.View.Opacity = already ? 0.5 : 1.0;

        return new EditPanel(
            Cv("title"), view,
            async () =>
            {
                notes.Children.Clear();
                // A project already on cost-plus is refused here as well as drawn inert.
                if (already) { notes.Children.Add(Crud.Note(V5Tone.Info, Cv("already"))); return false; }
                if (!ctx.Online) { notes.Children.Add(Crud.Note(V5Tone.Warning, Cv("online"))); return false; }

                // A null from Read means a field problem was already shown at its box, so no call
                // is made.
                if (fields.Read() is not { } data) return false;     // mirrored at the fields; nothing was sent

                var outcome = await api.ConvertToCostPlusAsync(projectId, data, formKey).ConfigureAwait(true);
                if (outcome is WriteOutcome<CostPlusContract>.Ok)
                {
                    Converted(ctx, projectId);
                    return true;
                }
                // Field problems returned by the server go beside the fields; only when none could
                // be placed is a general note added, with a fallback text if the outcome names no
                // reason.
                if (!fields.Place(outcome))
                    notes.Children.Add(Crud.Note(V5Tone.Danger, Refused(outcome) ?? Cv("failed")));
                return false;
            },
            (projectName is { Length: > 0 } ? projectName + " — " : string.Empty) + Cv("desc"),
            Cv("submit"),
            () => fields.Dirty);
    }

    /// <summary>After a conversion: said once, the projects reloaded, and the project's IPCs opened.</summary>
    public static void Converted(V5Context ctx, string projectId)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        ctx.Toast(Cv("done"), V5Tone.Success, null, null);
        // The reload is not awaited, so the switch and navigation run straight away without
        // waiting for the projects list.
        ctx.ReloadProjectsAsync(true);
        ctx.SwitchProject(projectId);
        ctx.Navigate(new V5Route(Dest.Ipc, projectId));
    }

    internal static TextBox TermBox(string label, string field, string? value) => FieldErrors.Bind(Crud.Text(label, value), field);

    /// <summary>A percentage's slot: a value out of range, or not a number, is named beside its box.</summary>
    internal static FieldSlot PctSlot(TextBox t, string field) => new(t, field,
        () => ProjectMoneyModel.PctProblem(t.Text) is ProjectMoneyModel.Problem.None ? null : new FieldProblem(field, ProjectMoneyModel.Key(ProjectMoneyModel.Problem.PctRange)));

    /// <summary>The advance payments of the project — the record action comes after the list;
    /// null for any but the project bank.</summary>
    public static async Task<FrameworkElement?> AdvanceSectionAsync(V5Context ctx, string projectId)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        if (ctx.Client is not IMoneyTermsClient api) return null;

        var outcome = await api.AdvancePaymentsAsync(projectId).ConfigureAwait(true);
        var body = new StackPanel { Spacing = 10 };

        // A denial replaces the whole section with the reason, with no list and no record button,
        // so only those allowed see the action.
        if (outcome is ReadOutcome<IReadOnlyList<AdvancePayment>>.Denied denied)
        {
            body.Children.Add(Ui.Why(V5Tone.Neutral, C.T("shell:crud.outcome.denied")
                + (denied.Value.Who.Length > 0 ? " — " + C.T("shell:crud.outcome.deniedWho") + " " + denied.Value.Who : string.Empty)));
            return V5Parts.Section(C.T("money:advance.title"), body);
        }

        var record = Ui.Button(C.T("money:advance.add"), V5ButtonKind.Secondary, icon: "coins", onClick: () =>
        {
            // Started without awaiting so the click returns at once; the dialog reports its own
            // outcome.
            _ = RecordAdvanceAsync(ctx, projectId);
        });
        record.HorizontalAlignment = HorizontalAlignment.Left;
        body.Children.Add(Ui.Prose(C.T("money:advance.rule"), V5Style.Small, "TalraraV5Ink2Brush"));

        if (outcome is ReadOutcome<IReadOnlyList<AdvancePayment>>.Ok { Value: { Count: > 0 } payments })
        {
            var list = new StackPanel { Spacing = 2 };
            foreach (var p in payments)
            {
                var row = new Grid { ColumnSpacing = 12, Padding = new Thickness(0, 8, 0, 8) };
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                row.Children.Add(Ui.Stack(2,
                    Ui.Row(12, Ui.Money(p.Amount), Ui.Day(p.PaidOn), p.Reference.Length > 0 ? Ui.Prose(p.Reference, V5Style.Small, "TalraraV5Ink2Brush") : null),
                    p.RecordedBy.Length > 0 ? Ui.Prose(C.T("money:advance.recordedBy") + " " + p.RecordedBy, V5Style.Tiny, "TalraraV5Ink2Brush") : null));
                // The row's payment is copied into its own variable so the remove handler keeps
                // the payment of its own row.
                var one = p;
                var remove = Ui.Button(C.T("money:advance.remove"), V5ButtonKind.Danger, onClick: () =>
                {
                    _ = RemoveAdvanceAsync(ctx, api, projectId, one);
                });
                Grid.SetColumn(remove, 1);
                row.Children.Add(remove);
                list.Children.Add(row);
                list.Children.Add(Ui.Hairline());
            }
            AutomationProperties.SetName(list, C.T("money:advance.list"));
            body.Children.Add(list);
        }
        else if (outcome is ReadOutcome<IReadOnlyList<AdvancePayment>>.Error e)
        {
            body.Children.Add(Ui.Why(V5Tone.Danger, e.Value.Words));
        }
        else
        {
            // A well-read empty list says that no advances are recorded.
            body.Children.Add(Ui.Box(Ui.Prose(C.T("money:advance.none"), V5Style.Small, "TalraraV5InkBrush"), "TalraraV5WarnQuietBrush"));
        }

        body.Children.Add(record);
        return V5Parts.Section(C.T("money:advance.title"), body);
    }

    /// <summary>Record an advance payment on the project bank (the dialog stays open on a refusal, which lands
    /// in its status).</summary>
    public static async Task RecordAdvanceAsync(V5Context ctx, string projectId)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        if (ctx.Client is not IMoneyTermsClient api) return;

        // The suggested amount is the terms' advance percentage of the contract value the loaded project
        // summaries show.
        var pct = await api.ProjectTermsAsync(projectId).ConfigureAwait(true) is ReadOutcome<ProjectTerms>.Ok terms
            ? terms.Value.AdvancePaymentPct
            : null;
        var project = ctx.Projects.FirstOrDefault(p => p.Id == projectId);
        // The suggestion needs both the ratio and a contract value; a failed terms read or a
        // project missing from ctx.Projects gives no ratio or no value.
        var suggested = AdvanceSuggestion.Of(pct, project != null ? ContractValues.Shown(project) : (decimal?)null);
        var amount = Crud.Number(C.T("money:advance.amount") + " د.ع", suggested);

        // Beside the amount: how the suggestion was formed.
        StackPanel? suggestionBasis = null;
        // The basis row is shown only when both the suggestion and the ratio exist; a ratio of
        // 0.10 is shown as 10 (percent), next to the suggested amount.
        if (suggested is { } s0 && pct is { } ratio)
        {
            suggestionBasis = Ui.Row(6,
                Ui.Text(C.T("shell:r12.advance.suggested"), V5Style.Tiny, "TalraraV5Ink2Brush"),
                Ui.Money(s0, V5Style.Tiny, "TalraraV5Ink2Brush"),
                Ui.Text("=", V5Style.Tiny, "TalraraV5Ink3Brush"),
                Ui.Pct(ratio * 100m, MoneyModel.PctDecimals(ratio * 100m), V5Style.Tiny, "TalraraV5Ink2Brush"),
                Ui.Text(C.T("shell:r12.advance.ofContract"), V5Style.Tiny, "TalraraV5Ink2Brush"));
        }
        var date = Crud.Date(C.T("money:advance.paidOn"), ctx.Today, ctx.Today);
        var reference = new TextBox
        {
            Header = C.T("money:advance.reference"),
            PlaceholderText = C.T("money:advance.referenceHint"),
            Description = C.T("shell:entry.auto.optional"),
        };
        var status = new StackPanel { Spacing = 6 };

        var d = V5Dialogs.Make(ctx, C.T("money:advance.add"),
            Ui.Stack(14,
                Ui.Prose(C.T("money:advance.formHint"), V5Style.Small, "TalraraV5Ink2Brush"),
                amount,
                suggestionBasis,
                date,
                reference,
                status));
        d.PrimaryButtonText = C.T("money:advance.save");
        d.CloseButtonText = C.T("money:advance.cancel");
        d.DefaultButton = ContentDialogButton.Primary;

        void Revalidate()
        {
            status.Children.Clear();
            // Whole dinars, 1–15 digits, said before sending.
            var whole = Crud.Dec(amount) is { } n && n > 0m && n == decimal.Truncate(n)
                && n <= 999_999_999_999_999m;
            // Saving needs a valid amount, a date and a connection; each missing condition adds
            // its own note so the disabled button can be understood.
            d.IsPrimaryButtonEnabled = whole && date.Date != null && ctx.Online;
            if (amount.Text.Trim().Length > 0 && !whole) status.Children.Add(Crud.Note(V5Tone.Warning, C.T("money:advance.amountInvalid")));
            if (date.Date == null) status.Children.Add(Crud.Note(V5Tone.Warning, C.T("money:advance.dateInvalid")));
            if (!ctx.Online) status.Children.Add(Crud.Note(V5Tone.Warning, W("online")));
        }
        amount.TextChanged += (_, _) => Revalidate();
        date.DateChanged += (_, _) => Revalidate();
        // Run once at first so the suggested amount and today's date set the button before any
        // edit.
        Revalidate();

        WriteOutcome<IReadOnlyList<AdvancePayment>>? result = null;
        var formKey = ProjectMoneyModel.FormKey();
        async void OnPrimary(ContentDialog _, ContentDialogButtonClickEventArgs e)
        {
            // The deferral holds the dialog open across the await; without it the dialog would
            // close before the outcome is known, and a refusal could not cancel the close or land
            // in the status.
            var deferral = e.GetDeferral();
            d.IsPrimaryButtonEnabled = false;
            // Rounding to whole dinars matches the check in Revalidate, which only enables the
            // button for a whole amount, so the rounding leaves a valid entry unchanged. The 0m
            // fallback is reached only if the box is cleared between the check and the press.
            result = await api.RecordAdvancePaymentAsync(projectId, new AdvancePaymentDraft(decimal.Round(Crud.Dec(amount) ?? 0m, 0, MidpointRounding.AwayFromZero),
                SiteClock.Picked(date.Date ?? ctx.Today), reference.Text.Trim(), null), formKey).ConfigureAwait(true);
            if (Refused(result) is { } why)
            {
                // Cancelling keeps the dialog open on a refusal so the reason is read beside the
                // fields; the entered values stay for another try.
                e.Cancel = true;
                status.Children.Clear();
                status.Children.Add(Crud.Note(V5Tone.Danger, why));
                d.IsPrimaryButtonEnabled = true;
            }
            deferral.Complete();
        }
        d.PrimaryButtonClick += OnPrimary;

        // A Primary result alone is not enough: the saved toast and the refresh also need the last
        // recorded outcome to be Ok.
        if (await d.ShowAsync() == ContentDialogResult.Primary
            && result is WriteOutcome<IReadOnlyList<AdvancePayment>>.Ok)
        {
            ctx.Toast(C.T("money:advance.saved"), V5Tone.Success, null, null);
            ctx.Refresh();
        }
    }

    private static async Task RemoveAdvanceAsync(V5Context ctx, IMoneyTermsClient api, string projectId, AdvancePayment a)
    {
        var status = new StackPanel { Spacing = 6 };
        var d = V5Dialogs.Make(ctx, C.T("money:advance.removeTitle"), Ui.Stack(12,
            Ui.Prose(C.T("money:advance.removeText"), V5Style.Small, "TalraraV5Ink2Brush"),
            Ui.Row(8, Ui.Money(a.Amount), Ui.Text("·", V5Style.Small, "TalraraV5Ink3Brush"), Ui.Day(a.PaidOn)),
            status));
        d.PrimaryButtonText = C.T("money:advance.removeConfirm");
        d.CloseButtonText = C.T("money:advance.cancel");
        // No default button, so Enter does not archive a payment by accident.
        d.DefaultButton = ContentDialogButton.None;
        // Offline, the remove button starts disabled and the note says why; unlike the record
        // dialog, nothing re-checks this while the dialog is open.
        d.IsPrimaryButtonEnabled = ctx.Online;
        if (!ctx.Online) status.Children.Add(Crud.Note(V5Tone.Warning, W("online")));

        WriteOutcome<IReadOnlyList<AdvancePayment>>? result = null;
        async void OnPrimary(ContentDialog _, ContentDialogButtonClickEventArgs e)
        {
            var deferral = e.GetDeferral();
            // Held off while the call runs — the second press must not archive twice; after a refusal it
            // comes back only when the failure was the network.
            d.IsPrimaryButtonEnabled = false;
            result = await api.ArchiveAdvancePaymentAsync(projectId, a.Id).ConfigureAwait(true);
            if (Refused(result) is { } why) { e.Cancel = true; status.Children.Clear(); status.Children.Add(Crud.Note(V5Tone.Danger, why));
                // Only a network error brings the button back; a refusal from the server would
                // come back the same, so pressing again is held off.
                d.IsPrimaryButtonEnabled = result is WriteOutcome<IReadOnlyList<AdvancePayment>>.Error err && ErrorKinds.Of(err.Value) == ErrorKind.Network; }
            deferral.Complete();
        }
        d.PrimaryButtonClick += OnPrimary;

        // As with recording, the toast and refresh follow only an Ok outcome, not just the button
        // that closed the dialog.
        if (await d.ShowAsync() == ContentDialogResult.Primary
            && result is WriteOutcome<IReadOnlyList<AdvancePayment>>.Ok)
        {
            ctx.Toast(C.T("money:advance.removed"), V5Tone.Success, null, null);
            ctx.Refresh();
        }
    }
}
