namespace Talrara.App.V5;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;

using System.Linq;

using Talrara.App.Data;

using Talrara.Design.V5;

using static Talrara.Design.V5.Ui;

/// <summary>
/// Create — pick a base template (or none), collect the name, contract reference and stated
/// contract value, optionally a cost-plus basis, and create the project.
/// </summary>
public sealed partial class ProjectsPage
{
    /// <summary>The create panel, gated by the account's remaining project allowance, read
    /// fresh. A full account gets the refusal instead of the form.</summary>
    async Task OpenCreateAsync()
    {
        ProjectAllowanceInfo? allowance = await AllowanceAsync().ConfigureAwait(true);
        // The allowance is read again here instead of taken from the page, so a create is checked
        // against the current count.
        if (BillingModel.RefusesCreate(allowance)) { await RefuseFullAsync(allowance).ConfigureAwait(true); return; }
        // An unreadable template library leaves only the no-base choice.
        IReadOnlyList<ProjectTemplate> templates = List(await Ctx.Client.ProjectTemplatesAsync().ConfigureAwait(true));
        TextBox name = FieldErrors.Bind(Crud.Text(C.T("contract:crud.project.name"), null,
            hint: C.T("shell:entry.auto.named")), "name");
        TextBox no = ContractNoField(null);
        StackPanel noNotes = new() { Spacing = 6 };
        TextBox value = ValueField(C.T("contract:crud.project.contractValue"), null);
        // "" is the bare project, with no base template.
        string ShapeHint = C.T("shell:crud.kinds.project.hint");
        var shapeOptions = new List<(string Key, string Label)>();
        shapeOptions.AddRange(templates.Select(s => (s.Shape, s.Label)));
        // The no-base choice comes last and is the default selection.
        shapeOptions.Add(("", C.T("home:r4wizard.none")));
        ComboBox shape = FieldErrors.Bind(Crud.Choice(ShapeHint, shapeOptions, ""), "shape");
        // Not required: an empty library has no pick to make.
        shape.Description = C.T("shell:entry.project.shapeOptional");
        // Cost-plus creation. Only a client that speaks it offers the basis.
        bool convert = Ctx.Client is IMoneyTermsClient;
        ComboBox basis = FieldErrors.Bind(Crud.Choice(C.T("home:onboarding.basics.basis"),
            ProjectMoneyModel.CreateBases.Select(b =>
                (b, C.T("home:onboarding.basics.basisOptions." + b + ".label"))).ToList(), "boq"),
            "contractBasis");
        // The explanation lives at the choice it describes.
        basis.Description = C.T("home:onboarding.basics.basisOptions.boq.hint");
        var cost = new ConvertFields(null, true);
        cost.View.Visibility = Visibility.Collapsed;   // collapsed until a cost-plus basis is picked
        basis.SelectionChanged += (_, _) =>
        {
            // A cleared selection counts as "boq", which hides the cost fields.
            string newBasis = Crud.Key(basis) ?? "boq";
            basis.Description = C.T("home:onboarding.basics.basisOptions." + newBasis + ".hint");
            cost.View.Visibility = newBasis == "boq" ? Visibility.Collapsed : Visibility.Visible;
        };
        StackPanel notes = new() { Spacing = 6 };
        var form = new FormSlots();
        OpenPanel(new EditPanel(Crud.AddLabel(Noun), Stack(6,
            // The account's remaining allowance, where the form lives.
            AllowanceView.Line(allowance, V5Style.Caption),
            form.Add(NameSlot(name)), no, noNotes, form.Add(ValueSlot(value, () => true)),
            convert ? basis : null, convert ? cost.View : null, form.Add(new(shape, "shape")), notes),
            async () =>
            {
                notes.Children.Clear();
                noNotes.Children.Clear();
                if (!form.ValidateAll()) return false;
                bool costPlus = convert && Crud.Key(basis) is { } b && b != "boq";
                CostPlusConversion? conversion = null;
                // A null conversion means the cost fields reported their own problem, so the panel
                // stays open.
                if (costPlus && (conversion = cost.Read()) is null) return false;
                ProjectDraft? typed = ProjectFields.Draft(name.Text, no.Text, Crud.Key(shape), value.Text, out ProjectFields.Problem refusal);
                if (typed is null)
                {
                    notes.Children.Add(Crud.Note(V5Tone.Possible, Crud.W("form.fixFields")));
                    return false;
                }
                // Only cost-plus creates use the picked key; all others send "boq".
                string pickedBasis = costPlus ? Crud.Key(basis)! : "boq";
                // An allowance refusal is shown in the panel beside its own action, and the
                // allowance is re-read so the page names the same truth.
                WriteOutcome<ProjectDetail> outcome = conversion is not null && Ctx.Client is IMoneyTermsClient moneyTerms
                    ? await moneyTerms.CreateProjectOnBasisAsync(typed, pickedBasis, conversion).ConfigureAwait(true)
                    : await Ctx.Client.CreateProjectAsync(typed).ConfigureAwait(true);
                if (outcome is WriteOutcome<ProjectDetail>.Error { Value: var failed } && BillingModel.IsRefusal(failed))
                {
                    notes.Children.Add(AllowanceRefusal(failed.Words));
                    // Started without an await; the panel returns at once and the refresh
                    // completes in the background.
                    RefreshAllowanceAsync();
                    return false;
                }
                if (outcome is WriteOutcome<ProjectDetail>.Ok made)
                {
                    RefreshAllowanceAsync();
                    Ctx.KnownNames[made.Value.Id] = made.Value.Name;
                    // A cost-plus create navigates away and skips the usual saved toast and open
                    // action.
                    if (conversion is not null) { OpenCreatedCostPlus(made.Value); return true; }
                }
                // A cost-plus create that did not land reports inside the panel.
                if (conversion is not null && outcome is not (WriteOutcome<ProjectDetail>.Ok or WriteOutcome<ProjectDetail>.Queued))
                {
                    // The error goes first to the cost fields, then to the form, and only then to
                    // a general note.
                    if (!cost.Place(outcome) && !form.Place(outcome))
                        notes.Children.Add(Crud.Note(V5Tone.Possible, Crud.Failure(outcome)));
                    return false;
                }
                return form.Saved(Ctx, outcome, null,
                    outcome is WriteOutcome<ProjectDetail>.Ok o ? (Crud.W("row.open"), () => Ctx.OpenProjectAsync(o.Value.Id, o.Value.Name)) : null);
            }, null, Crud.W("form.save"),
            Dirty: () => name.Text.Length + no.Text.Length + value.Text.Length > 0
                || cost.Dirty));
    }

    /// <summary>The account's project allowance, read fresh from the account service, with the
    /// stored identity as the fallback.</summary>
    async Task<ProjectAllowanceInfo?> AllowanceAsync()
    {
        IdentityInfo? me = null;
        if (Ctx.Lifecycle is { } life
            && await life.MeAsync().ConfigureAwait(true) is { Kind: LifecycleKind.Ok, Value: { } live })
        {
            me = live;
        }
        // A live identity is stored for later reads; if it fails, the last stored identity
        // answers, or null when there is none.
        if (me is not null) { IdentityStore.Set(me, Ctx.Now); return me.ProjectAllowance; }
        return IdentityStore.Current?.ProjectAllowance;
    }

    /// <summary>A write, then the account's allowance re-read; the write's own outcome is
    /// returned.</summary>
    async Task<T> ThenAllowance<T>(Task<T> write)
    {
        T outcome = await write.ConfigureAwait(true);
        // The re-read result is discarded; the call is made for its side effect of updating the
        // stored identity.
        await AllowanceAsync().ConfigureAwait(true);
        return outcome;
    }

    /// <summary>Refreshes the stored identity after a write; the write's outcome stays the truth.</summary>
    Task RefreshAllowanceAsync() => Ctx.Lifecycle is { } life
        ? IdentityStore.RefreshAsync(life) : Task.CompletedTask;

    /// <summary>The in-panel refusal: for someone who may bill, the way to add projects;
    /// otherwise a word to ask the owner.</summary>
    FrameworkElement AllowanceRefusal(string words)
    {
        // An unknown billing right (null) is treated as allowed.
        bool canBill = IdentityStore.CanBill != false;
        return Stack(8,
            Crud.Note(V5Tone.Possible, words),
            canBill
                ? Button(C.T("shell:r14.billing.addProjects"), V5ButtonKind.Quiet, "receipt",
                    () => Ctx.Navigate(new(Dest.Settings, Tab: "billing")), shortcut: true)
                : Text(C.T("shell:r14.allowance.askOwner"), V5Style.Tiny, "TalraraV5Ink2Brush"));
    }

    /// <summary>The full-account refusal dialog. Someone who may bill gets the action that adds
    /// projects; anyone else is told to ask the owner.</summary>
    async Task RefuseFullAsync(ProjectAllowanceInfo allowance)
    {
        bool canBill = IdentityStore.CanBill != false;
        var d = V5Dialogs.Make(Ctx, C.T("shell:r14.allowance.fullTitle"), Stack(12,
            AllowanceView.Line(allowance, V5Style.Small),
            Prose(BillingModel.RefusalWords(allowance, WinUiBidi.Ltr), V5Style.Small, "TalraraV5InkBrush", false),
            canBill ? null : Text(C.T("shell:r14.allowance.askOwner"), V5Style.Tiny, "TalraraV5Ink2Brush")));
        // An empty primary text hides that button, leaving only close for people who cannot bill.
        d.PrimaryButtonText = canBill ? C.T("shell:r14.billing.addProjects") : string.Empty;
        d.CloseButtonText = C.T("field:common.close");
        d.DefaultButton = canBill ? ContentDialogButton.Primary : ContentDialogButton.Close;
        if (await d.ShowAsync() == ContentDialogResult.Primary)
            Ctx.Navigate(new(Dest.Settings, Tab: "billing"));
    }

    /// <summary>
    /// After a cost-plus project is created: announce it, reload the list, open the project's
    /// money page and offer the next step.
    /// </summary>
    void OpenCreatedCostPlus(ProjectDetail made)
    {
        Ctx.Toast(C.T("shell:r6.money.create.created"), V5Tone.Verified);
        Ctx.ReloadProjectsAsync(true);
        Ctx.SwitchProject(made.Id);
        Ctx.Navigate(new(Dest.Ipc, ProjectId: made.Id));
        // Not awaited; the dialog shows over the money page it just opened.
        NextAfterCostPlusAsync(made.Id);
    }

    async Task NextAfterCostPlusAsync(string projectId)
    {
        bool invite = false;
        ContentDialog? dialog = null;
        Button cta = Button(C.T("shell:r12.costWizard.inviteOwner"), V5ButtonKind.Link, "members",
            () => { invite = true; dialog?.Hide(); });
        dialog = V5Dialogs.Make(Ctx, C.T("shell:r12.costWizard.doneTitle"), Stack(12,
            Prose(C.T("shell:r12.costWizard.doneText"), V5Style.Small, "TalraraV5Ink2Brush", false),
            cta));
        dialog.PrimaryButtonText = C.T("shell:r12.costWizard.firstExpense");
        dialog.SecondaryButtonText = C.T("shell:r12.costWizard.budget");
        dialog.CloseButtonText = C.T("shell:r12.costWizard.later");
        dialog.DefaultButton = ContentDialogButton.Primary;   // expenses are where the work starts
        ContentDialogResult outcome = await dialog.ShowAsync();
        // The invite flag is checked first because a hidden dialog reports no button.
        if (invite) Ctx.Navigate(new(Dest.Members));
        else if (outcome == ContentDialogResult.Primary)
            Ctx.Navigate(new(Dest.Ipc, ProjectId: projectId, Tab: "expenses"));
        else if (outcome == ContentDialogResult.Secondary)
            Ctx.Navigate(new(Dest.Ipc, ProjectId: projectId, Tab: "budget"));
    }
}
