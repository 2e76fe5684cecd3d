/*
 * Builds the profile section of the settings page and two dialog flows that the page's actions
 * rely on. ProfileAsync reads the server settings once, then builds segmented pickers for design,
 * theme, density and previewed role, each writing its choice straight back through a Ctx setter.
 * It stacks them with hairlines, and numerals and calendar appear only as read-only text.
 * RetryWithReauth keeps a password dialog open until the supplied action succeeds, then returns
 * its result. InviteAsync collects an email, name, role and, for external roles, projects, sends
 * one InviteDraft and reports the outcome as a toast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Bidi;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// Preferences and account controls, with sign-out at the foot where a
/// thumb finds it. Numerals and calendar come from the server.
/// </summary>
public sealed partial class SettingsPage : V5Page
{
    private async Task<FrameworkElement> ProfileAsync()
    {
        // Every later read of settings goes through ?., so a null result still renders the page:
        // numerals show western, calendar shows Gregorian and numberingLocked is false.
        var settings = Ok(await Ctx.Client.SettingsAsync());
        // The trailing == true turns the null that settings? can produce into false, so the lock
        // only applies when Enforced really holds a "numbering" key.
        var numberingLocked = settings?.Enforced.Any(e => e.Key == "numbering") == true;

        // Design mode; an unreadable choice falls back to V6.
        FrameworkElement design = V5Overlays.Segmented(
            C.T("shell:design.title"),
            DesignPreference.Segments(),
            DesignPreference.Key(Ctx.Design),
            v => Ctx.SetDesign(DesignPreference.ParseMode(v) ?? DesignMode.V6));

        // The callback maps "field" to true and any other key to false, mirroring how the initial
        // key is chosen from Ui.FieldTheme.
        var theme = V5Overlays.Segmented(C.T("home:settings.theme"),
            [new("light", C.T("home:settings.themeLight")), new("field", C.T("home:settings.themeField"))],
            Ui.FieldTheme ? "field" : "light",
            v => Ctx.SetFieldTheme(v == "field"));

        // Unlike the theme picker, the raw key ("office" or "field") is handed to SetDensity as
        // is.
        var density = V5Overlays.Segmented(C.T("home:settings.density"),
            [new("office", C.T("home:settings.densityOffice")), new("field", C.T("home:settings.densityField"))],
            Ui.Field ? "field" : "office",
            v => Ctx.SetDensity(v));

        // Options come from every RoleKind value, keyed by its ToString name, so ParseRoleKind in
        // the callback must accept exactly those names.
        var accounts = V5Overlays.Segmented(C.T("shell:account.preview"),
            [.. Enum.GetValues<RoleKind>().Select(k => (k.ToString(), V5Nav.RoleLabels[k]))],
            Ctx.Role.ToString(),
            v => Ctx.SetRole(V5Nav.ParseRoleKind(v)));

        // Profile, with sign-out at its foot where a thumb finds it.
        FrameworkElement? signOut = null;
        // The account row exists only when Ctx.SignOut is set. When not Live, the same handler
        // sits behind a sign-in label with a demo-mode hint.
        if (Ctx.SignOut is { } onSignOut)
            signOut = Setting(C.T("shell:account.label"),
                Ui.Button(Ctx.Live ? C.T("shell:v6.signOut") : C.T("shell:auth.signIn"),
                          V5ButtonKind.Ink, Ctx.Live ? "signOut" : "account", onSignOut),
                Ctx.Live
                    ? $"{C.T("shell:auth.signedInAs")}: {Ctx.AccountName ?? string.Empty}"
                    : $"{C.T("shell:auth.demoMode")} — {C.T("shell:auth.demoHint")}");

        // Rows that don't apply are passed as null. Each optional row and the hairline after it
        // test the same condition, so a hidden row never leaves a stray divider.
        return Ui.Stack(0,
            Ui.Stack(4,
                Ui.Text(C.T("shell:r14.settings.profile"), V5Style.H3),
                Ui.Text(C.T("home:settings.profileText"), V5Style.BodyS, "TalraraV5Ink2Brush", false)),
            signOut,
            signOut == null ? null : Ui.Hairline(),
            DesignPreference.SwitchVisible(Ctx.Design)
                ? Setting(C.T("shell:design.title"), Narrow(design), C.T("shell:design.hint"))
                : null,
            DesignPreference.SwitchVisible(Ctx.Design) ? Ui.Hairline() : null,
            Setting(C.T("home:settings.theme"), Narrow(theme), null),
            Ui.Hairline(),
            Setting(C.T("home:settings.density"), Narrow(density), C.T("home:settings.densityHint")),
            Ui.Hairline(),
            Setting(C.T("shell:account.preview"), accounts,
                $"{C.T("shell:account.role")}: {Ctx.RoleWords}"),
            Ui.Hairline(),
            Setting(C.T("home:settings.numerals"),
                Ui.Text(settings?.Numerals == "eastern" ? C.T("home:settings.numeralsEastern")
                                                        : C.T("home:settings.numeralsWestern"), V5Style.BodyS),
                C.T("home:settings.fromServer"), numberingLocked),
            Ui.Hairline(),
            Setting(C.T("home:settings.calendar"),
                Ui.Text(settings?.Calendar == "hijri" ? C.T("home:settings.calendarHijri")
                                                      : C.T("home:settings.calendarGregorian"), V5Style.BodyS),
                C.T("home:settings.fromServer")));
    }

    /// <summary>
    /// Refusable operations ask for the password again rather than
    /// refusing flatly; the password stays the proof, asked only when an
    /// operation needs it.
    /// </summary>
    private async Task<LifecycleResult<T>?> RetryWithReauth<T>(
        bool? needsCode, Func<string>? extraProblem,
        Func<Reauth, Task<LifecycleResult<T>>> act, string text,
        FrameworkElement extra, string title, string go, bool danger)
    {
        // Left-to-right is forced so the typed secret reads the same in a right-to-left UI.
        var password = new PasswordBox { Header = C.T("lifecycle:reauth.password"), FlowDirection = FlowDirection.LeftToRight, MaxLength = 256 };
        // The code box shows unless needsCode is exactly false, so an unknown (null) still offers
        // it, but only true makes it required.
        var code = new TextBox
        {
            Header = C.T("lifecycle:reauth.code"), Description = C.T("lifecycle:reauth.codeHint"),
            FlowDirection = FlowDirection.LeftToRight, MaxLength = LifecycleModel.OtpLength, IsSpellCheckEnabled = false,
            Visibility = needsCode != false ? Visibility.Visible : Visibility.Collapsed
        };
        var error = new StackPanel();
        var body = Ui.Stack(12, Ui.Prose(text, V5Style.BodyS, "TalraraV5Ink2Brush", false), extra, password, code, error);
        var d = V5Dialogs.Make(Ctx, title,
            new ScrollViewer { Content = body, MaxHeight = 520 });
        d.PrimaryButtonText = go;
        d.CloseButtonText = C.T("lifecycle:reauth.cancel");
        // Dangerous operations get no default button, so pressing Enter cannot confirm them.
        d.DefaultButton = danger ? ContentDialogButton.None : ContentDialogButton.Primary;
        LifecycleResult<T>? result = null;
        d.PrimaryButtonClick += async (dialog, args) =>
        {
            // Cancelling every primary click keeps the dialog open through validation and failed
            // attempts. Only the explicit Hide after success closes it.
            args.Cancel = true;
            if (password.Password.Length == 0)
            {
                StatusLine.Show(error, V5Tone.Crit, C.T("dirty:reauth.needPassword"), Ctx.Mono);
                return;
            }
            // The code is trimmed here and when sent, while the password is checked and sent
            // untouched.
            if (needsCode == true && code.Text.Trim().Length == 0)
            {
                StatusLine.Show(error, V5Tone.Crit, C.T("dirty:reauth.needCode"), Ctx.Mono);
                return;
            }
            // Each click retries the action with the current entries, so the user can correct a
            // wrong password without reopening the dialog.
            var retried = await act(new Reauth(password.Password, code.Text.Trim()));
            // On failure, extraProblem's message wins when it returns non-null. Otherwise
            // Failure(retried) describes the refusal.
            if (retried.IsOk)
            {
                result = retried;
                dialog.Hide();
            }
            else
                StatusLine.Show(error, V5Tone.Crit,
                    extraProblem?.Invoke() ?? Failure(retried), Ctx.Mono);
        };
        await d.ShowAsync();
        // Stays null when the user closes the dialog without a successful attempt, which callers
        // read as cancelled.
        return result;
    }

    private async Task InviteAsync()
    {
        var email = new TextBox
        {
            Header = C.T("home:settings.inviteEmail"),
            FlowDirection = FlowDirection.LeftToRight
        };
        var name = new TextBox { Header = C.T("home:settings.inviteName"), PlaceholderText = C.T("shell:entry.auto.inviteName") };
        // The dropdown is built from V5Nav's role set — not a hardcoded list.
        var role = new ComboBox { Header = C.T("home:settings.inviteRole"), MinWidth = 220 };
        // Each item's Tag carries the tenant role string from TenantRoleOf, which the send step
        // casts back to string.
        foreach (var kind in Enum.GetValues<RoleKind>())
            role.Items.Add(new ComboBoxItem { Content = V5Nav.RoleLabels[kind], Tag = V5Nav.TenantRoleOf(kind) });
        // Set before SelectionChanged is subscribed, so the handler does not run for this first
        // selection and the project field keeps its collapsed start.
        role.SelectedIndex = 0;

        var projectRows = new StackPanel { Spacing = 4 };
        List<(CheckBox Chip, string Id)> picks = [];
        // Only unarchived projects are offered, capped at the first 30, with the current project
        // pre-checked.
        foreach (var p in Ctx.Projects.Where(x => !x.ArchivedAt.HasValue).Take(30))
        {
            var chip = new CheckBox
            {
                Content = p.Name.WinUiUserText(),
                IsChecked = p.Id == Ctx.ProjectId
            };
            AutomationProperties.SetName(chip, p.Name);
            picks.Add((chip, p.Id));
            projectRows.Children.Add(chip);
        }
        FrameworkElement projectsField = Ui.Stack(6,
            Ui.Text(C.T("shell:r12.team.projects"), V5Style.MicroStrong, "TalraraV5Ink2Brush", true),
            projectRows);
        projectsField.Visibility = Visibility.Collapsed;
        role.SelectionChanged += (_, _) =>
        {
            // The project list shows only when the selected item's Tag is a string that
            // TeamWords.External accepts.
            projectsField.Visibility = (ComboBoxItem)role.SelectedItem is
            { Tag: string t } && TeamWords.External(t)
                ? Visibility.Visible : Visibility.Collapsed;
        };

        AutomationProperties.SetName(role, C.T("home:settings.inviteRole"));

        var d = V5Dialogs.Make(Ctx, C.T("home:settings.inviteTitle"),
            Ui.Stack(12, email, name, role, projectsField));

        // The dialog's note, project field, focus and Add gate are wired in one place.
        WireMemberDialog(d, email, role, projectsField, [.. picks.Select(x => ((CheckBox)x.Chip, x.Id))]);
        d.PrimaryButtonText = C.T("home:settings.inviteSend");
        d.CloseButtonText = C.T("home:settings.cancel");
        d.DefaultButton = ContentDialogButton.Primary;
        // Send starts disabled. The gate wired in WireMemberDialog decides when it turns on.
        d.IsPrimaryButtonEnabled = false;

        // Any result other than the primary button returns without sending anything.
        if (await d.ShowAsync() != ContentDialogResult.Primary) return;
        // External roles are scoped to the picked projects.
        var outcome = await Ctx.V5Client.InviteAsync(new InviteDraft(
            email.Text.Trim(), EntryDefaults.InviteName(name.Text, email.Text),
            (string)((ComboBoxItem)role.SelectedItem).Tag)
        { Projects = TeamWords.External((string)((ComboBoxItem)role.SelectedItem).Tag)
                ? picks.Where(x => x.Chip.IsChecked == true).Select(x => x.Id).ToArray() : null })
            .ConfigureAwait(true);
        // Blocked is seats-full.
        var message = outcome switch
        {
            WriteOutcome<object>.Ok { Value: string { Length: > 0 } refusal } => refusal,
            WriteOutcome<object>.Ok => TeamWords.External((string)((ComboBoxItem)role.SelectedItem).Tag)
                ? C.T("shell:r12.team.invitedExternal")
                : C.T("home:settings.inviteSent"),
            WriteOutcome<object>.Blocked b => $"{b.Value.Title} — {C.T("home:settings.seatsFull")}",
            WriteOutcome<object>.Denied => C.T("home:settings.ownerOnly"),
            _ => V5Context.WriteFailure(outcome)
        };
        // Only Ok gets the good tone, even when Ok carries a non-empty string, which then becomes
        // the message itself. For example, Ok with "" shows the sent text in good tone, while
        // Blocked shows its title plus the seats-full text in critical tone.
        Ctx.Toast(message, outcome is WriteOutcome<object>.Ok ? V5Tone.Good : V5Tone.Crit, null, null);
    }
}
