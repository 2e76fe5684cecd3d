namespace Talrara.App.V5;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;

using Talrara.App.Data;

using Talrara.Design.V5;

using static Talrara.Design.V5.Ui;


/// <summary>A project row's entry menu and open path.</summary>
public partial class ProjectsPage
{
    /// <summary>The project row's picks: open, edit, the cost-plus actions and archive — or,
    /// in the bin, restore.</summary>
    V5Row WithEntry(V5Row row, ProjectSummary p)
    {
        var v6 = Ctx.V6Client;
        // Without a V6 client the row has no menu or edit actions and keeps only its open action.
        if (v6 is null) return row;
        Allowed allowed = p.Allowed ?? Allowed.Unknown;
        string name = C.T("contract:crud.project.row", ("name", p.Name));
        if (_bin)
        {
            // The bin's own menu: the way back, and no open.
            return row with
            {
                OnOpen = null,
                Menu = Crud.Menu(Ctx, new[] { new CrudAction(Crud.W("archive.restore"), () => Crud.RestoreAsync(Ctx, name, () => ThenAllowance(v6.RestoreProjectAsync(p.Id))), allowed.Restore) }),
                MenuLabel = Crud.W("row.menu") + " — " + name,
            };
        }
        var actions = new List<CrudAction>
        {
            new CrudAction(Crud.W("row.open"), () => { Ctx.SwitchProject(p.Id); Ctx.Navigate(new(Dest.Overview, ProjectId: p.Id)); }),
            new CrudAction(Crud.W("row.edit"), () => OpenEdit(p), allowed.Edit),
        };
        actions.AddRange(R6Actions(p));
        actions.Add(CrudAction.Separator);
        actions.Add(new CrudAction(Crud.W("row.archive"), () => _ = ArchiveAsync(p), allowed.Archive, true));
        return row with
        {
            Menu = Crud.Menu(Ctx, actions),
            OnEdit = allowed.Edit.Ok ? () => OpenEdit(p) : null,
            OnDelete = allowed.Archive.Ok ? () => _ = ArchiveAsync(p) : null,
            MenuLabel = Crud.W("row.menu") + " — " + name,
            EditLabel = Crud.W("row.edit") + " — " + name,
        };
    }

    /// <summary>
    /// The cost-plus money actions, offered only where the client speaks them: terms always,
    /// and the conversion where its gate allows it.
    /// </summary>
    System.Collections.Generic.IEnumerable<CrudAction> R6Actions(ProjectSummary p)
    {
        if (Ctx.Client is not IMoneyTermsClient) yield break;
        yield return new CrudAction(C.T("contract:terms.action"),
            () => _ = OpenTermsAsync(p.Id, p.Name));
        // A null gate means conversion does not apply to this project and role, so the item is
        // left out.
        Gate? convert = ProjectMoneyModel.ConvertGate(p.Allowed, Ctx.Role);
        if (convert is not null)
            yield return new CrudAction(C.T("contract:r4convert.action"), () => _ = OpenConvertAsync(p), convert);
    }
}
