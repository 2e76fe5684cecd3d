namespace Talrara.App.V5;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;

using Talrara.App.Data;

using Talrara.Design.V5;

using static Talrara.Design.V5.Ui;

/// <summary>
/// Editing a project from the list: its name, contract reference and stated contract value.
/// </summary>
public sealed partial class ProjectsPage
{
    /// <summary>The edit panel. The contract value is locked when the project's edit gate is
    /// only partial, and the panel says so.</summary>
    void OpenEdit(ProjectSummary p)
    {
        // A project with no gate data falls back to Allowed.Unknown so the edit form can still
        // open.
        Allowed allowed = p.Allowed ?? Allowed.Unknown;
        bool valueLocked = allowed.Edit.Partial;
        TextBox name = FieldErrors.Bind(Crud.Text(C.T("contract:crud.project.name"), p.Name,
            hint: C.T("shell:entry.auto.named")), "name");
        TextBox no = ContractNoField(p.ContractNo);
        StackPanel noNotes = new() { Spacing = 6 };
        TextBox value = ValueField(C.T(ContractValues.TypedIsEntered(p)
            ? "contract:r2b.entered" : "contract:crud.project.contractValue"),
            ProjectFields.Shown(p.ContractValue));
        // A disabled field keeps its value on show but is never read at save.
        value.IsEnabled = !valueLocked;

        StackPanel notes = new() { Spacing = 6 };
        var form = new FormSlots();
        OpenPanel(new EditPanel(C.T("contract:crud.project.editTitle"), Stack(6,
            form.Add(NameSlot(name)), no, noNotes, form.Add(ValueSlot(value, () => !valueLocked)),
            valueLocked ? Crud.Note(V5Tone.Neutral, C.T("contract:crud.project.valueLocked")) : null,
            notes),
            () => SaveAsync(p, name, no, value, valueLocked, notes, noNotes, form),
            C.T("contract:crud.project.editDesc"), Crud.W("edit.save")));
    }

    async Task<bool> SaveAsync(ProjectSummary p, TextBox name, TextBox no, TextBox value, bool valueLocked,
        StackPanel notes, StackPanel noNotes, FormSlots form)
    {
        // Old notes are cleared first so that a second attempt does not stack messages.
        notes.Children.Clear();
        noNotes.Children.Clear();
        // A refused form names every wrong field at the field and writes nothing.
        if (!form.ValidateAll()) return false;
        decimal? typed = null;
        // A locked value skips parsing entirely, and typed stays null.
        if (!valueLocked && !ProjectFields.TryTypedValue(value.Text, out typed))
        {
            notes.Children.Add(Crud.Note(V5Tone.Possible, Crud.W("form.fixFields")));
            return false;
        }
        // Only changed fields are sent; unchanged ones go as absent.
        string saveName = ProjectFields.Name(name.Text);
        // The V6 client is assumed present, since edit is offered only from rows that have one.
        return form.Saved(Ctx, await Ctx.V6Client!.UpdateProjectAsync(p.Id, new(
            Name: saveName != p.Name ? saveName : null,
            ContractNo: no.Text.Trim() != p.ContractNo ? no.Text.Trim() : null,
            // A value-locked project sends no value at all.
            ContractValue: valueLocked ? null : ProjectFields.ValueChange(typed, p.ContractValue)
        )).ConfigureAwait(true), C.T("contract:crud.project.saved"));
    }
}
