/*
 * Shows a trigger button with a building icon, the project name and a chevron. Clicking it only
 * raises Opened, and handlers supply whatever comes next. ProjectName reads and writes the text
 * block directly. FocusTrigger moves keyboard focus back to the trigger from code.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.Design;

/// <summary>
/// The project switcher. This control only raises the request when its trigger is clicked.
/// </summary>
public sealed class ProjectSwitcher : UserControl
{
    private readonly TextBlock _name;
    private readonly Button _trigger = new();

    public ProjectSwitcher()
    {
        _name = Kit.Text(string.Empty, Tokens.Type.Action, "TalraraInkPrimaryBrush", true);
        // Keeps a long project name on one line beside the icons.
        _name.TextWrapping = TextWrapping.NoWrap;
        _trigger.Content = Kit.Row(8,
            TalraraIcon.Of("building", Tokens.IconSm, "TalraraInkSecondaryBrush"),
            _name,
            TalraraIcon.Of("chevron-down", Tokens.IconSm, "TalraraInkMutedBrush"));
        _trigger.BorderThickness = new Thickness(0);
        _trigger.CornerRadius = new CornerRadius(4);
        _trigger.MinHeight = 36;
        // The event carries no project data, so handlers must get it elsewhere.
        _trigger.Click += (_, _) => Opened?.Invoke(this, EventArgs.Empty);
        Content = _trigger;
    }

    public event EventHandler? Opened;

    public string ProjectName
    {
        get => _name.Text;
        set => _name.Text = value;
    }

    public void FocusTrigger() => _trigger.Focus(FocusState.Programmatic);
}
