/*
 * Builds parts of a settings page: a per-member overflow menu that removes or restores a person, a
 * toggle between current and removed members, the organization duty rule editor, and the current
 * project's approval chain editor. Member actions go through Ctx.V6Client, while duty and chain
 * reads and writes need Ctx.Client to be an ISiteDataClient; if either client is absent, the code
 * returns null or an empty placeholder. The _binMembers flag persists between builds and decides
 * which menu action and note appear. Writes await the client, report through Ctx.Toast or an
 * inline note, then call Ctx.Refresh, except a field-level chain refusal, which returns early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;
using Kind = Talrara.Design.V5.V5ButtonKind;
using Tone = Talrara.Design.V5.V5Tone;
using Type = Talrara.Design.V5.V5Style;

namespace Talrara.App.V5;

/// <summary>Self, members, theme, organization, and project approval chains.</summary>
public sealed partial class SettingsPage : V5Page
{
    static string Billing(string key) { return C.T("shell:r14.billing." + key); }

    // Members opens behind "Removed members". The chip lets an empty register show what it is; a removed
    // person's own row restores them.
    bool _binMembers;
    bool _archivePolling;
    string _section;

    /// <summary>
    /// Returns null when there is no V6 client, so the row gets no menu button. In the removed view
    /// the single action restores the person; otherwise it removes them and also passes the restore
    /// call to Crud.ArchiveAsync. A missing Allowed falls back to Allowed.Unknown, whose Restore or
    /// Archive flag is passed with the action.
    /// </summary>
    FrameworkElement MemberMore(Person p)
    {
        var v6 = Ctx.V6Client;
        if (v6 == null) return null;
        var ctl = p.Allowed ?? Allowed.Unknown;
        var who = C.T("org:members.removedNoun", ("name", p.Name));
        var flyout = _binMembers
            ? Crud.Menu(Ctx, new[] { new CrudAction(Crud.W("archive.restore"), () => _ = Crud.RestoreAsync<Person>(Ctx, who, () => v6.RestoreMemberAsync(p.Id)), ctl.Restore, false) })
            : Crud.Menu(Ctx, new[] { new CrudAction(C.T("org:members.remove"), () => _ = Crud.ArchiveAsync<Person>(Ctx, who, () => v6.RemoveMemberAsync(p.Id), () => v6.RestoreMemberAsync(p.Id)), ctl.Archive, true) });
        var btn = new Button
        {
            Content = Ui.Glyph("more", 18, "TalraraV5Ink2Brush"), Background = V5Dialogs.Clear, BorderThickness = new Thickness(0),
            Width = 36, Height = 36, Padding = new Thickness(0), Flyout = flyout,
        };
        // The accessible name appends the person's name so screen readers can tell the row buttons
        // apart, while the tooltip stays generic.
        AutomationProperties.SetName(btn, Crud.W("row.menu") + " — " + p.Name);
        ToolTipService.SetToolTip(btn, Crud.W("row.menu"));
        return btn;
    }

    /// <summary>
    /// The note's close action and the chip both set _binMembers and refresh, so the next build of
    /// MemberMore produces the other menu. The note appears only while the removed view is on.
    /// </summary>
    FrameworkElement MembersBin()
    {
        if (Ctx.V6Client == null) return null;
        return Ui.Stack(10, _binMembers ? Crud.BinNote(C.T("org:members.removedNote"), () => { _binMembers = false; Ctx.Refresh(); }) : null,
            Ui.Row(8, Crud.BinChip(_binMembers, on => { _binMembers = on; Ctx.Refresh(); })));
    }

    // One duty row, one in-force read (A39R28).
    static string Duty(string key) { return C.T("shell:r4.duty." + key); }
    static string Chain(string key) { return C.T("shell:r4.chain." + key); }

    /// <summary>
    /// Without a site client only the empty placeholder is returned. A read that is not Ok shows
    /// the heading above whatever StateOf renders for that outcome.
    /// </summary>
    async Task<FrameworkElement> DutiesAsync()
    {
        var site = Ctx.Client as ISiteDataClient;
        if (site == null) return V5Parts.Empty(C.T("home:common.none"));

        var read = await site.DutyAsync().ConfigureAwait(true);
        var lede = Ui.Stack(4,
            Ui.Text(C.T("org:duties.title"), Type.BodyMedium),
            Ui.Text(C.T("org:duties.text"), Type.Caption, "TalraraV5Ink2Brush"));
        if (!(read is ReadOutcome<DutySetting>.Ok ok)) return Ui.Stack(20, lede, StateOf(read));

        var model = ok.Value;
        var hint = Ui.Text(DutyModel.Hint(model.Chosen), Talrara.Design.V5.V5Style.Bodys, "TalraraV5Ink2Brush");
        // Picking a segment updates the hint at once, then starts SaveDutyAsync without awaiting
        // it; the refresh comes when that save finishes.
        var rule = V5Overlays.Segmented(Duty("rule"),
            DutyModel.Rules.Select(r => (r, DutyModel.Word(r))).ToList(), model.Chosen,
            chosen => { hint.Text = DutyModel.Hint(chosen); _ = SaveDutyAsync(site, chosen); });
        // The two member rows are null unless ActiveMembers has a value. The in-force chip uses
        // the Ok tone and lock glyph only for "block"; any other value gets Warn and the info
        // glyph.
        var rows = new[]
        {
            lede,
            Setting(Duty("rule"), Ui.Stack(8, Narrow(rule), hint)),
            Ui.Hairline(),
            Setting(Duty("inForce"), Ui.Chip(DutyModel.Word(model.InForce), model.InForce == "block" ? Tone.Ok : Tone.Warn, model.InForce == "block" ? "lock" : "info", true)),
            model.ActiveMembers.HasValue ? Ui.Hairline() : null,
            model.ActiveMembers.HasValue ? Setting(Duty("members"), Ui.Figure(model.ActiveMembers.Value, 0, Type.Caption)) : null,
            Ui.Box(Ui.Row(8, CostPlusArea.SelfApprovedChip(), Ui.Text(DutyModel.Hint("warn"), Talrara.Design.V5.V5Style.Bodys, "TalraraV5Ink2Brush")),
                padding: new Thickness(0, 16, 0, 0), ratio: 1),
            Ui.Text(C.T("home:settings.ownerOnly"), Talrara.Design.V5.V5Style.Bodys, "TalraraV5Ink2Brush"),
        };
        return Ui.Stack(0, rows);
    }

    /// <summary>
    /// The toast text depends on the outcome: Ok shows the saved message, Denied shows the
    /// owner-only text, and anything else goes through WriteFailure. Only Ok uses the Ok tone.
    /// Refresh runs after every outcome, including a denial.
    /// </summary>
    async Task SaveDutyAsync(ISiteDataClient site, string rule)
    {
        var outcome = await site.SetDutyRuleAsync(rule).ConfigureAwait(true);
        Ctx.Toast(outcome is WriteOutcome<DutySetting>.Ok ? Duty("saved")
            : outcome is WriteOutcome<DutySetting>.Denied ? C.T("home:settings.ownerOnly")
            : V5Context.WriteFailure(outcome), outcome is WriteOutcome<DutySetting>.Ok ? Tone.Ok : Tone.Bad);
        Ctx.Refresh();
    }

    async Task<FrameworkElement> ProjectChainAsync()
    {
        var head = Ui.Stack(4,
            Ui.Text(Chain("title"), Type.BodyMedium),
            Ui.Text(Chain("text"), Type.Caption, "TalraraV5Ink2Brush"));
        var site = Ctx.Client as ISiteDataClient;
        if (site == null) return Ui.Stack(20, head, V5Parts.Empty(C.T("home:common.none")));
        // With no project selected, the editor shows a message instead of reading the chain.
        if (Ctx.ProjectId.Length == 0) return Ui.Stack(20, head, V5Parts.Empty(Chain("noProject")));

        var read = await site.ProjectApprovalChainAsync(Ctx.ProjectId).ConfigureAwait(true);
        // Choices are People only (A1R37), so the register is the whole pool and equally the reference set.
        var orgRead = await Ctx.Client.OrgAsync().ConfigureAwait(true);
        // If the org read fails, Ok returns null, the pool becomes empty, and the people label and
        // checkboxes are left out of each step.
        var members = ChainModel.Members(Ok(orgRead)?.People ?? Array.Empty<Person>());
        if (!(read is ReadOutcome<ProjectApprovalChain>.Ok okChain)) return Ui.Stack(20, head, StateOf(read));

        // This list is shared with the checkbox handlers and the save button. Handlers replace
        // entries through ChainModel.Toggle, so save always sends the edited steps.
        var steps = ChainModel.Normalize(okChain.Value).ToList();
        var rows = new List<UIElement>();
        // Step notes are keyed by step key with ordinal comparison. A repeated key keeps the note
        // built last.
        var notes = new Dictionary<string, TextBlock>(StringComparer.Ordinal);
        var editorNote = Ui.Text(string.Empty, Talrara.Design.V5.V5Style.Bodys, "TalraraV5DangerBrush");
        editorNote.Visibility = Visibility.Collapsed;

        for (var i = 0; i < steps.Count; i++)
        {
            // The for loop's i is one variable for the whole loop. Without this copy, every
            // handler would read steps.Count when it fires.
            var at = i;
            var step = steps[at];
            var roleWrap = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal, ItemWidth = 168, ItemHeight = 40 };
            var peopleWrap = new VariableSizedWrapGrid { Orientation = Orientation.Horizontal, ItemWidth = 168, ItemHeight = 40 };
            var state = Ui.Text(string.Empty, Talrara.Design.V5.V5Style.Bodys, "TalraraV5Ink2Brush");

            // Counts the current user IDs and roles for this step. For example, two roles and one
            // person gives 3, formatted by chainCount. Exactly 1 uses the singular Chain("one"),
            // and 0 still goes through chainCount.
            void RefreshState()
            {
                var count = steps[at].UserIds.Count + steps[at].Roles.Count;
                state.Text = count == 1 ? Chain("one") : C.T("home:settings.chainCount", ("count", count.ToString()));
            }

            foreach (var role in ChainModel.Roles)
            {
                // IsChecked is set in the initializer before the Checked handler is attached, so
                // building the box does not call Toggle.
                var box = new CheckBox { Content = ChainModel.RoleWord(role), IsChecked = step.Roles.Contains(role), MinWidth = 0 };
                var r = role;
                // In these calls the second bool is false for a role and true for a user ID, and
                // the third bool selects adding or removing.
                box.Checked += (_, _) => { steps[at] = ChainModel.Toggle(steps[at], r, false, true); RefreshState(); };
                box.Unchecked += (_, _) => { steps[at] = ChainModel.Toggle(steps[at], r, false, false); RefreshState(); };
                roleWrap.Children.Add(box);
            }
            foreach (var member in members)
            {
                var box = new CheckBox { Content = member.Name, IsChecked = step.UserIds.Contains(member.Id), MinWidth = 0 };
                var id = member.Id;
                box.Checked += (_, _) => { steps[at] = ChainModel.Toggle(steps[at], id, true, true); RefreshState(); };
                box.Unchecked += (_, _) => { steps[at] = ChainModel.Toggle(steps[at], id, true, false); RefreshState(); };
                peopleWrap.Children.Add(box);
            }
            // Sets the count before the row is shown, since no handler has fired yet.
            RefreshState();
            var note = Ui.Text(string.Empty, Talrara.Design.V5.V5Style.Bodys, "TalraraV5DangerBrush");
            note.Visibility = Visibility.Collapsed;
            notes[step.Key] = note;
            rows.Add(Ui.Stack(8,
                Ui.Row(10,
                    Ui.Box(Ui.Text(ChainModel.StepWord(step.Key), Talrara.Design.V5.V5Style.Label, "TalraraV5InkBrush", true),
                        brush: "TalraraV5SunkenBrush", radius: Talrara.Design.TokensV5.Radius.Pill, padding: new Thickness(10, 2, 10, 2)),
                    state, step.People.Count > 0 ? Ui.Prose(string.Join("، ", step.People), Talrara.Design.V5.V5Style.Bodys, "TalraraV5Ink2Brush") : null),
                Ui.Text(Chain("roles"), Talrara.Design.V5.V5Style.Bodys, "TalraraV5Ink2Brush"),
                roleWrap,
                members.Count > 0 ? Ui.Text(Chain("people"), Talrara.Design.V5.V5Style.Bodys, "TalraraV5Ink2Brush") : null,
                members.Count > 0 ? peopleWrap : null,
                note,
                Ui.Hairline()));
        }

        // A refusal tied to a step writes its words into that step's note. The editor note always
        // becomes visible, showing the chain-sealing text when the refusal has no step.
        var save = Ui.Button(Chain("save"), Kind.Primary, icon: "check", onClick: () => _ = SaveChainAsync(site, steps, (field, words) =>
        {
            var spot = ChainModel.RefusalSpot(field);
            if (spot.Step is { } step && notes.TryGetValue(step, out var stepNote)) stepNote.Text = words;
            editorNote.Text = spot.Step is null ? C.T("home:settings.chainSealing") : words;
            editorNote.Visibility = Visibility.Visible;
        }));
        save.IsEnabled = Ctx.Online;
        var reset = Ui.Button(Chain("reset"), Kind.Quiet, icon: "undo", onClick: () => _ = SaveChainAsync(site, Array.Empty<ProjectChainStep>(), (_, words) =>
        {
            editorNote.Text = words;
            editorNote.Visibility = Visibility.Visible;
        }));
        // Reset sends an empty step list, so it is offered only online and only when the chain is
        // not already the default.
        reset.IsEnabled = Ctx.Online && !okChain.Value.IsDefault;

        return Ui.Stack(16,
            head,
            Ui.Row(8, Ui.Text(Ctx.ProjectName() ?? Ctx.ProjectId, Talrara.Design.V5.V5Style.Button, bold: true),
                Ui.Chip(okChain.Value.IsDefault ? Chain("isDefault") : Chain("custom"), okChain.Value.IsDefault ? Tone.Info : Tone.Accent),
                okChain.Value.UpdatedAt.HasValue ? Ui.Day(okChain.Value.UpdatedAt, Talrara.Design.V5.V5Style.Bodys) : null),
            Ui.Stack(12, rows.ToArray()),
            editorNote,
            Ui.Row(10, save, reset),
            Ui.Text(C.T("home:settings.chainSealing"), Talrara.Design.V5.V5Style.Bodys, "TalraraV5Ink2Brush"));
    }

    /// <summary>
    /// An Error outcome passes the refused step key, or an empty string, to place and returns
    /// before the toast and refresh, which leaves the unsaved edits on screen. Any other outcome is
    /// toasted and then refreshes.
    /// </summary>
    async Task SaveChainAsync(ISiteDataClient site, IReadOnlyList<ProjectChainStep> steps, Action<string, string> place)
    {
        var outcome = await site.SetProjectApprovalChainAsync(Ctx.ProjectId, steps).ConfigureAwait(true);
        if (outcome is WriteOutcome<ProjectApprovalChain>.Error err)
        {
            var spot = ChainModel.RefusalSpot(err.Value.Field);
            place(spot.Step ?? string.Empty, err.Value.Words);
            return;
        }
        Ctx.Toast(outcome is WriteOutcome<ProjectApprovalChain>.Ok ? Chain("saved") : V5Context.WriteFailure(outcome),
            outcome is WriteOutcome<ProjectApprovalChain>.Ok ? Tone.Ok : Tone.Bad);
        Ctx.Refresh();
    }

    /// <summary>
    /// Pairs a medium title with a muted caption, the same layout DutiesAsync and ProjectChainAsync
    /// build inline.
    /// </summary>
    static StackPanel SectionHead(string title, string text)
    {
        return Ui.Stack(4, Ui.Text(title, Type.BodyMedium), Ui.Text(text, Type.Caption, "TalraraV5Ink2Brush"));
    }
}
