using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// The settings page: this device's preferences (design mode, theme, density, working role), the
/// notification channels, the billing lines and the active project's people.
/// </summary>
public sealed partial class SettingsPage : V5Page
{
    /// <summary>
    /// The active project's people: the tenant-wide people by name only (no email),
    /// the assigned people with each person's role and project role, and, when the session
    /// can manage THIS project, the quick actions to add and remove. A save error paints its line
    /// inline beneath the block, never a modal; without a team-capable session the
    /// block says there is nothing to show.
    /// </summary>
    private async Task<FrameworkElement> ProjectMembersAsync()
    {
        // The head repaints with the rest of the block (data changes while the tree stays mounted),
        // never frozen at a first build.
        var head = Ui.Stack(4,
            Ui.Text(Team("title"), V5Style.Subtitle),
            Ui.Text(Team("text"), V5Style.BodySmall, foregroundKey: "TalraraV5Ink2Brush"))!;
        // A client without team support gets the plain none line, which also keeps the team calls
        // below out of reach.
        if (Ctx.Client is not ITeamDataClient team)
        {
            return Ui.Stack(20, head,
                V5Parts.Empty(C.T("home:common.none"))!)!;
        }
        // An empty project id means no project is active, so no members read is attempted.
        if (Ctx.ProjectId.Length == 0)
        {
            return Ui.Stack(20, head,
                V5Parts.Empty(Chain("noProject"))!)!;
        }
        ReadOutcome<ProjectMembers> outcome = await team.ProjectMembersAsync(Ctx.ProjectId).ConfigureAwait(true);
        // Denial reads as the read-only line; any other failed read takes the shared state view.
        if (outcome is not ReadOutcome<ProjectMembers>.Ok ok)
        {
            return Ui.Stack(20, head,
                outcome is ReadOutcome<ProjectMembers>.Denied
                    ? Ui.Text(Team("readOnly"), V5Style.BodySmall, foregroundKey: "TalraraV5Ink2Brush")!
                    : StateOf(outcome))!;
        }

        ProjectMembers members = ok.Value;
        // The note starts empty and hidden and stays collapsed until a save returns an error.
        var note = Ui.Text(string.Empty, V5Style.Caption, foregroundKey: "TalraraV5DangerBrush")!;
        note.Visibility = Visibility.Collapsed;

        // The wide seats above the assigned list: present on every project, not chain lines.
        var wide = new VariableSizedWrapGrid
        {
            Orientation = Orientation.Horizontal,
            ItemWidth = 220,
            ItemHeight = 32
        };
        // Only tenant-wide people go in this grid; TeamModel.Assigned decides the list below.
        foreach (ProjectMember w in members.Members.Where(m => m.Access == "tenantWide"))
        {
            wide.Children.Add(Ui.Prose(w.Name + " · " + ChainModel.RoleWord(w.Role), V5Style.Caption)!);
        }

        // The assigned list: every row where the person actually sits (their own post).
        var list = new List<UIElement>();
        foreach (ProjectMember p in TeamModel.Assigned(members))
        {
            // The id and name are copied into locals so that each remove closure holds its own
            // row's values.
            string id = p.PersonId, name = p.Name;
            Button? remove = members.CanManage
                ? Ui.Button(Team("remove"), V5ButtonKind.Subtle, "close",
                    () => _ = SaveTeamAsync(team, TeamModel.Without(members, id),
                        Team("removed").Replace("{name}", name, StringComparison.Ordinal), note))
                : null;
            if (remove is not null)
            {
                // Offline the button still shows but cannot be pressed; the same rule holds for
                // the add button.
                remove.IsEnabled = Ctx.Online;
            }

            list.Add(Ui.Row(10,
                Ui.Prose(name, V5Style.Body, grow: true)!,
                Ui.Text(ChainModel.RoleWord(p.Role), V5Style.Caption, foregroundKey: "TalraraV5Ink2Brush")!,
                p.ProjectRole != p.Role
                    ? Ui.Text(Team("projectRole") + ": " + ChainModel.RoleWord(p.ProjectRole), V5Style.Caption,
                        foregroundKey: "TalraraV5Ink2Brush")!
                    : null,
                remove)!);
        }

        UIElement? actions = null;
        // With manage rights and nobody left to add, a short line takes the place of the picker.
        if (members.CanManage && members.Candidates.Count > 0)
        {
            var pick = new ComboBox
            {
                PlaceholderText = Team("addPlaceholder"),
                MinWidth = 260
            };
            foreach (ProjectMemberCandidate candidate in members.Candidates)
            {
                pick.Items.Add(new ComboBoxItem
                {
                    Content = candidate.Name + " · " + ChainModel.RoleWord(candidate.Role),
                    Tag = candidate.PersonId
                });
            }
            AutomationName(pick, Team("addLabel"));
            Button add = Ui.Button(Team("add"), V5ButtonKind.Secondary, "plus",
                () =>
                {
                    // Reads the candidate id from the item's Tag, set when the list was filled;
                    // with nothing picked the click does nothing.
                    if (pick.SelectedItem is ComboBoxItem { Tag: string id })
                    {
                        // First cannot miss here, because every Tag came from members.Candidates
                        // and the closure holds that same snapshot.
                        string name = members.Candidates.First(c => c.PersonId == id).Name;
                        _ = SaveTeamAsync(team, TeamModel.With(members, id),
                            Team("added").Replace("{name}", name, StringComparison.Ordinal), note);
                    }
                })!;
            add.IsEnabled = Ctx.Online;
            actions = Ui.Stack(6,
                Ui.Text(Team("addLabel"), V5Style.Caption, foregroundKey: "TalraraV5Ink2Brush")!,
                Ui.Row(10, pick, add)!)!;
        }
        else if (members.CanManage)
        {
            actions = Ui.Text(Team("noCandidates"), V5Style.Caption, foregroundKey: "TalraraV5Ink2Brush")!;
        }

        // Null entries, such as missing actions or the read-only line for a manager, leave no gap
        // in the stack.
        return Ui.Stack(16, head,
            // Continuation copy wears the body ink; only the secondary rows stay ink 2.
            Ui.Text(Ctx.ProjectName() ?? Ctx.ProjectId, V5Style.Body, null, true)!,
            Ui.Text(Team("wide"), V5Style.Mono, foregroundKey: "TalraraV5Ink2Brush")!,
            wide,
            Ui.Hairline(),
            Ui.Text(Team("assigned"), V5Style.Mono, foregroundKey: "TalraraV5Ink2Brush")!,
            list.Count > 0
                ? Ui.Stack(8, [.. list])
                : Ui.Text(Team("noneAssigned"), V5Style.Caption, foregroundKey: "TalraraV5WarnBrush")!,
            actions,
            members.CanManage ? null : Ui.Text(Team("readOnly"), V5Style.Caption, foregroundKey: "TalraraV5Ink2Brush"),
            note)!;
    }

    /// <summary>Gives a control the name that assistive technology reads out.</summary>
    private static void AutomationName(FrameworkElement e, string name) => AutomationProperties.SetName(e, name);

    /// <summary>
    /// Saves the membership: an error paints its own words inline on the note; otherwise the toast
    /// speaks the success line, the read-only line on denial or the write failure, and the page
    /// refreshes.
    /// </summary>
    private async Task SaveTeamAsync(ITeamDataClient team,
        IReadOnlyList<ProjectMemberPick> members, string done, TextBlock note)
    {
        WriteOutcome<ProjectMembers> result = await team
            .SetProjectMembersAsync(Ctx.ProjectId, members).ConfigureAwait(true);
        // An error leaves the page unrefreshed and its words stay on the inline note; only the
        // other outcomes reach the toast and the refresh.
        if (result is WriteOutcome<ProjectMembers>.Error e)
        {
            note.Text = e.Value.Words;
            note.Visibility = Visibility.Visible;
            return;
        }
        // Only Ok speaks the success line in the positive tone; denial and any other write failure
        // both take the danger tone.
        Ctx.Toast(result is WriteOutcome<ProjectMembers>.Ok ? done
            : result is WriteOutcome<ProjectMembers>.Denied ? Team("readOnly")
            : V5Context.WriteFailure(result), result is WriteOutcome<ProjectMembers>.Ok
            ? V5Tone.Positive : V5Tone.Danger, null, null);
        // Refresh repaints the block from a fresh read, so the lists and candidates show the saved
        // membership.
        Ctx.Refresh();
    }

    /// <summary>
    /// The notification groups: the notification kinds gathered under the office's own measure /
    /// money / closeout vocabulary, so the panel reads as the work rather than as an event list.
    /// </summary>
    private static readonly (string Key, string[] Kinds)[] NotifyGroups =
    [
        ("measure",
            ["sheet-submitted", "sheet-returned", "sheet-approved"]),
        ("money",
            ["ipc-submitted", "ipc-returned", "ipc-certified", "variation-decided", "payment-recorded"]),
        ("closeout",
            ["final-prepared", "final-agreed", "final-certified", "retention-released"]),
        ("other", ["export-ready"])
    ];

    /// <summary>
    /// One labelled
    /// row: the label, the control, and an optional explanation beneath. Rows separate by a
    /// hairline between them.
    /// </summary>
    private static void AddRow(string label, FrameworkElement value, string? hint,
        ref Sections a)
    {
        // A hairline goes in only before the second and later rows, so none appears above the
        // first or below the last.
        if (a.rows.Children.Count > 0)
        {
            a.rows.Children.Add(Ui.Hairline());
        }

        a.rows.Children.Add(Setting(label, value, hint));
    }

    /// <summary>
    /// The billing lines as rows: label, quantity (not for a discount), months where counted, the
    /// unit price where unit prices show, and the amount — each as the payload carried it, none
    /// recomputed here.
    /// </summary>
    private static FrameworkElement LinesOf(IReadOnlyList<BillingLineInfo> lines, ref Sections a)
    {
        var column = new StackPanel { Spacing = 4 };
        foreach (BillingLineInfo line in lines)
        {
            // A discount line drops both the multiply sign and the quantity; the months group
            // shows only when Months is above zero.
            column.Children.Add(Ui.Row(6,
                Ui.Text(line.Label, V5Style.Caption, foregroundKey: "TalraraV5Ink2Brush")!,
                line.Kind == "discount" ? null
                    : Ui.Text("×", V5Style.Caption, foregroundKey: "TalraraV5Ink3Brush")!,
                line.Kind == "discount" ? null
                    : Ui.Figure(line.Quantity, 0, V5Style.Caption, "TalraraV5Ink2Brush"),
                line.Months > 0 ? Ui.Text("·", V5Style.Caption, foregroundKey: "TalraraV5Ink3Brush")! : null,
                line.Months > 0 ? Ui.Text(Billing("months"), V5Style.Caption, foregroundKey: "TalraraV5Ink2Brush")! : null,
                line.Months > 0 ? Ui.Figure(line.Months, 0, V5Style.Caption, "TalraraV5Ink2Brush") : null,
                a.unitPrices && line.UnitPrice is { } f
                    ? Ui.Text("·", V5Style.Caption, foregroundKey: "TalraraV5Ink3Brush")! : null,
                a.unitPrices && line.UnitPrice is { } ul
                    ? Ui.Money(ul, V5Style.Caption, "TalraraV5Ink2Brush", false, 0, "د.ع") : null,
                Ui.Text("=", V5Style.Caption, foregroundKey: "TalraraV5Ink3Brush")!,
                Ui.Money(line.Amount, V5Style.Caption, "TalraraV5InkBrush", true, 0, "د.ع"))!);
        }

        return column;
    }

    /// <summary>
    /// Switches design mode through the shell's commit; a value that names no mode falls back to
    /// V6.
    /// </summary>
    private void SetDesignMode(string? value) => Ctx.SetDesign(DesignPreference.ParseMode(value) ?? DesignMode.V6);

    /// <summary>Switches between the calm desktop theme and the strict field theme.</summary>
    private void SetFieldTheme(string? value) => Ctx.SetFieldTheme(value == "field");

    /// <summary>Applies a spacing density through the shell's single commit path.</summary>
    private void SetDensity(string? value) => Ctx.SetDensity(value);

    /// <summary>
    /// Changes this session's working role through the shell's single commit path, the design
    /// mode's sibling.
    /// </summary>
    private void SetWorkingRole(string? value) => Ctx.SetRole(V5Nav.ParseRoleKind(value));

    /// <summary>
    /// One notify channel's state — the label and a lit chip: positive reads on, neutral reads off.
    /// </summary>
    internal static FrameworkElement NotifyChannel(string key, bool on)
    {
        // Lit is always set, so off shows as a lit neutral chip with no icon.
        return Ui.Row(6,
            Ui.Text(C.T("notify:prefs.channel." + key), V5Style.BodySmall)!,
            Ui.Chip(C.T(on ? "notify:prefs.on" : "notify:prefs.off"),
                on ? V5Tone.Positive : V5Tone.Neutral, on ? "check" : null, lit: true)!)!;
    }
}
