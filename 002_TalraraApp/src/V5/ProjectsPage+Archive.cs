namespace Talrara.App.V5;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;

using Talrara.App.Data;

using Talrara.Design.V5;

using static Talrara.Design.V5.Ui;


/// <summary>
/// Archiving a project: a confirmation that asks for the project's contract number to be
/// typed back, then the archive write with its restore as the undo.
/// </summary>
public sealed partial class ProjectsPage
{
    /// <summary>The archive dialog — the project's name, its contract number to type back, and
    /// the write at the end.</summary>
    async Task ArchiveAsync(ProjectSummary p)
    {
        string identifier = p.ContractNo.Trim();
        // Without a contract number there is nothing to type back; the dialog says so and the
        // action is open at once.
        bool byName = identifier.Length == 0;
        var confirm = new TextBox { Header = C.T("contract:crud.project.archiveConfirm"), PlaceholderText = p.ContractNo };
        var d = V5Dialogs.Make(Ctx, C.T("contract:crud.project.archiveTitle"), Stack(14,
            Prose(p.Name, V5Style.Body, null, true),
            byName ? null : Token(p.ContractNo, V5Style.Label, null, true),
            Prose(C.T("contract:crud.project.archiveText"), V5Style.Small, "TalraraV5Ink2Brush", false),
            byName ? Prose(C.T("contract:crud.project.archiveNoNumber"), V5Style.Small, "TalraraV5Ink2Brush", false) : confirm,
            new StackPanel()));
        d.PrimaryButtonText = C.T("contract:crud.project.archiveAction");
        d.CloseButtonText = Crud.W("form.cancel");
        d.DefaultButton = ContentDialogButton.None;
        // With a number the action starts disabled, and only an exact match of the trimmed typed
        // text enables it.
        d.IsPrimaryButtonEnabled = byName;
        // The typed text is compared against the trimmed stored number, so surrounding spaces
        // on either side do not matter.
        confirm.TextChanged += (_, _) => d.IsPrimaryButtonEnabled = confirm.Text.Trim() == identifier;
        if (await d.ShowAsync() != ContentDialogResult.Primary) return;
        // Both the archive and its restore re-read the account's allowance afterwards — an
        // archive frees a project slot.
        string subjectName = C.T("contract:crud.project.row", ("name", p.Name));
        await Crud.ArchiveAsync(Ctx, subjectName,
            () => ThenAllowance(Ctx.V6Client!.ArchiveProjectAsync(p.Id, confirm.Text.Trim())),
            () => ThenAllowance(Ctx.V6Client!.RestoreProjectAsync(p.Id))).ConfigureAwait(true);
    }
}
