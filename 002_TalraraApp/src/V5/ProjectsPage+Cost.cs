namespace Talrara.App.V5;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;

using Talrara.App.Data;

using Talrara.Design.V5;

using static Talrara.Design.V5.Ui;


/// <summary>Projects — the cost-plus money panels opened from a project row.</summary>
public sealed partial class ProjectsPage
{
    /// <summary>Terms: the project's cost-plus terms panel, opened when it can be built.</summary>
    async Task OpenTermsAsync(string projectId, string name)
    {
        EditPanel? panel = await ProjectMoneyEntry.TermsPanelAsync(Ctx, projectId, name).ConfigureAwait(true);
        // A null panel means it could not be built, so nothing opens.
        if (panel is not null) OpenPanel(panel);
    }

    /// <summary>Convert a BOQ project to cost-plus — the conversion panel, opened when it can
    /// be built.</summary>
    async Task OpenConvertAsync(ProjectSummary p)
    {
        EditPanel? panel = await ProjectMoneyEntry.ConvertPanelAsync(Ctx, p.Id, p.Name).ConfigureAwait(true);
        if (panel is not null) OpenPanel(panel);
    }
}
