using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App;
using Talrara.App.Data;
using Talrara.Design.V5;
namespace Talrara.App.V5;
/// <summary>User settings: notifications, company details and policy, members and the approval chain.</summary>
public sealed partial class SettingsPage : V5Page
{
    /// <summary>Asks for the password again and, on step-up servers, the emailed code; runs the change only on Ok.</summary>
    /// <typeparam name="T">What the protected change returns.</typeparam>
    /// <param name="act">The change, given the new proof; a protected call can need it twice.</param>
    /// <param name="extraProblem">An owner-supplied problem, or none.</param>
    /// <param name="needsCode">True when the server refuses without a code; null when it has not said.</param>
    internal static async Task<(bool Cancelled, bool BadProof)> GetReauthAsync<T>(
        XamlRoot? xaml,
        Func<Reauth, Task<LifecycleResult<T>>> act,
        Func<string?>? extraProblem = null,
        bool? needsCode = null)
    {
        var nothing = (Cancelled: false, BadProof: false);
        // Without a XamlRoot no dialog can be shown, so this returns neither cancelled nor bad
        // proof and the change is never run.
        if (xaml is null)
        {
            return nothing;
        }

        bool codeRequired = LifecycleModel.CodeRequired(needsCode);
        StackPanel error = new() { Spacing = 6 };
        PasswordBox password = new() { Password = string.Empty };
        TextBox code = new()
        {
            MaxLength = LifecycleModel.OtpLength,
            PlaceholderText = C.T("settings:lifecycle.codePlaceholder"),
        };
        LifecycleResult<T>? result = null;

        StackPanel stack = new() { Spacing = 10 };
        stack.Children.Add(Ui.Prose(
            C.T(codeRequired ? "settings:lifecycle.codeNote" : "settings:lifecycle.reauthNote"),
            V5Style.Micro,
            "TalraraV5Ink3Brush",
            false));
        stack.Children.Add(Crud.Label(C.T("settings:lifecycle.password")));
        stack.Children.Add(password);
        if (codeRequired)
        {
            stack.Children.Add(Crud.Label(C.T("settings:lifecycle.code")));
            stack.Children.Add(code);
        }

        stack.Children.Add(error);

        ContentDialog dialog = new()
        {
            XamlRoot = xaml,
            RequestedTheme = xaml.Content is FrameworkElement root ? root.ActualTheme : ElementTheme.Default,
            Title = C.T("settings:lifecycle.reauthTitle"),
            Content = stack,
            PrimaryButtonText = C.T("common:action.confirm"),
            CloseButtonText = C.T("common:action.cancel"),
            DefaultButton = ContentDialogButton.Primary,
        };

        dialog.PrimaryButtonClick += async (_, args) =>
        {
            // The deferral keeps the dialog open while the checks and the awaited change run; the
            // finally block completes it on every path, including the early returns.
            ContentDialogButtonClickDeferral deferral = args.GetDeferral();
            error.Children.Clear();

            try
            {
                (string? badPassword, string? badCode) = LifecycleModel.ReauthProblems(
                    password.Password,
                    code.Text,
                    LifecycleModel.CodeRequired(needsCode));
                string? owner = extraProblem?.Invoke();
                IEnumerable<string?> problems =
                [
                    owner,
                    badPassword is null ? null : C.T(badPassword),
                    badCode is null ? null : C.T(badCode),
                ];

                LifecycleResult<T> again;

                // Any problem stops the call before anything is sent; args.Cancel keeps the dialog
                // open with the notes shown.
                if (problems.OfType<string>().Any())
                {
                    foreach (string problem in problems.OfType<string>())
                    {
                        error.Children.Add(Crud.Note(V5Tone.Fail, problem));
                    }

                    args.Cancel = true;
                    return;
                }

                // Greyed while the change runs so a second click cannot send the same proof twice.
                dialog.IsPrimaryButtonEnabled = false;
                // ConfigureAwait(true) brings the continuation back to the UI thread, which the
                // dialog and box updates below need.
                again = await act(new Reauth(password.Password, code.Text)).ConfigureAwait(true);
                // Kept for every sent attempt, so a later Cancel can report a proof rejection; the
                // return value reads it after ShowAsync ends.
                result = again;
                dialog.IsPrimaryButtonEnabled = true;
                if (!again.IsOk)
                {
                    error.Children.Add(Crud.Note(V5Tone.Fail, LifecycleModel.Words(again)));
                    // Only a wrong-proof rejection clears and refocuses the password; other
                    // failures keep what was typed so the user can retry.
                    if (LifecycleModel.WrongReauth(again))
                    {
                        password.Password = string.Empty;
                        password.Focus(FocusState.Programmatic);
                    }

                    args.Cancel = true;
                    return;
                }
            }
            finally
            {
                deferral.Complete();
            }
        };

        ContentDialogResult outcome = await dialog.ShowAsync();
        // Ok counts only when the Primary click stored a result; a refused Ok keeps the dialog
        // open, so closing by Cancel or Escape reports cancelled. BadProof
        // is true only when the last attempt was rejected for its proof.
        return outcome == ContentDialogResult.Primary
            && result is not null
            ? (false, false)
            : (true, result is not null && LifecycleModel.WrongReauth(result));
    }

    /// <summary>The notices block and the weather alerts of the notify section: alerts on or off, and
    /// the morning outlook while they are on; each change is sent at once.</summary>
    private async Task<FrameworkElement> WeatherAsync(LiveDataClient live)
    {
        var page = new StackPanel { Spacing = 12 };
        void Body(FrameworkElement e) => page.Children.Add(e);

        // Signed-out users get only the unconnected intro (BuildAsync puts it above every section);
        // the notices and alerts below are skipped.
        if (!Ctx.Signed)
        {
            return page;
        }

        Body(Crud.Section(
            C.T("settings:notices.section"),
            Notices(Ctx, C.T("settings:notices.intro"), C.T("settings:requests.note"))));

        ToggleSwitch Switch(bool on) => new()
        {
            IsOn = on,
            OnContent = C.T("notify:prefs.on"),
            OffContent = C.T("notify:prefs.off"),
            IsEnabled = Ctx.Online,
            MinWidth = 0,
        };

        var read = await live.WeatherAlertsAsync().ConfigureAwait(true);
        if (Ok(read) is not { } alerts) { Body(Crud.Section(C.T("settings:notify.section"), StateOf(read))); return page; }
        {
            bool desktop = Ctx.OsNoticesReady;
            StackPanel notify = new() { Spacing = 6 };

            ToggleSwitch main = Switch(alerts.Enabled);
            ToggleSwitch morning = Switch(alerts.Outlook);
            // These locals hold the last state the user chose; PushAsync always sends both, so
            // each handler updates its own and keeps the other.
            bool enabled = main.IsOn;
            bool outlook = morning.IsOn;

            async Task PushAsync()
            {
                WriteOutcome<WeatherAlerts> outcome = await live.SetWeatherAlertsAsync(enabled, outlook).ConfigureAwait(true);
                bool ok = outcome is WriteOutcome<WeatherAlerts>.Ok;

                Ctx.Toast(
                    C.T(ok ? "notify:prefs.saved" : "notify:prefs.failed"),
                    ok ? V5Tone.Ok : V5Tone.Fail);
            }

            // Morning alerts only apply while alerts are on, so the switch greys with the main one.
            async void MainChanged(object? sender, RoutedEventArgs e)
            {
                enabled = main.IsOn;
                // Morning alerts stay locked while offline even if alerts are on.
                morning.IsEnabled = Ctx.Online && enabled;
                await PushAsync().ConfigureAwait(true);
            }

            async void MorningChanged(object? sender, RoutedEventArgs e)
            {
                outlook = morning.IsOn;
                await PushAsync().ConfigureAwait(true);
            }

            main.Toggled += MainChanged;
            morning.Toggled += MorningChanged;

            notify.Children.Add(Crud.Label(C.T("notify:prefs.title")));
            notify.Children.Add(Crud.Field(C.T("notify:prefs.alerts"), main));
            notify.Children.Add(Crud.Field(C.T("notify:prefs.morning"), morning));
            if (desktop)
            {
                notify.Children.Add(Crud.Column(7));
                notify.Children.Add(Ui.Prose(C.T("notify:desktop.note"), V5Style.Micro, "TalraraV5Ink3Brush", false));
            }
            else
            {
                notify.Children.Add(Ui.Prose(C.T("notify:prefs.note"), V5Style.Micro, "TalraraV5Ink3Brush", false));
            }

            Body(Crud.Section(C.T("settings:notify.section"), notify));
        }
        return page;
    }

    /// <summary>The company section: its name and account line, and the policy days — editable by
    /// the owner, shown locked to everyone else; the server is what says no.</summary>
    private async Task<FrameworkElement> CompanyAsync()
    {
        var page = new StackPanel { Spacing = 12 };
        void Body(FrameworkElement e) => page.Children.Add(e);
        var read = await Ctx.Client.SettingsAsync().ConfigureAwait(true);
        if (Ok(read) is not { } s) return Crud.Section(C.T("settings:general.section"), StateOf(read));
        {
            TextBox name = new() { Text = s.Company ?? string.Empty };
            TextBox line = new() { Text = s.CompanyLine ?? string.Empty };
            // The saved values let the draft tell an unchanged field from an edited one; NaN shows
            // an empty NumberBox when no value is saved.
            int? savedStale = s.StaleDays;
            int? savedTerms = s.PaymentTermsDays;
            NumberBox stale = new()
            {
                Minimum = SettingsForm.StaleDaysMin,
                Maximum = SettingsForm.StaleDaysMax,
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Hidden,
                Value = savedStale ?? double.NaN,
            };
            NumberBox terms = new()
            {
                Minimum = SettingsForm.PaymentTermsMin,
                Maximum = SettingsForm.PaymentTermsMax,
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Hidden,
                Value = savedTerms ?? double.NaN,
            };
            StackPanel policy = new() { Spacing = 6 };

            // Shows the latest policy change, with its day when the server gives one.
            void Reflect(Settings from)
            {
                policy.Children.Clear();
                if (PolicyChange.Of(from) is { } change)
                {
                    policy.Children.Add(Ui.Row(6,
                        Ui.Text(C.T("shell:r8.settings.policyChanged"), V5Style.Caption, "TalraraV5Ink2Brush", false, false),
                        Ui.Prose(change.By, V5Style.Caption, "TalraraV5Ink2Brush", false),
                        change.At is null ? null : Ui.Text("·", V5Style.Caption, "TalraraV5Ink3Brush", false, true),
                        change.At is null ? null : Ui.Day(change.At, V5Style.Caption, "TalraraV5Ink2Brush")));
                }
            }

            async void Save()
            {
                SettingsDraft draft = SettingsForm.Draft(
                    name.Text.Trim(),
                    line.Text.Trim(),
                    SettingsForm.Whole(stale.Value),
                    savedStale,
                    SettingsForm.Whole(terms.Value),
                    savedTerms);

                WriteOutcome<Settings> outcome =
                    await Ctx.V5Client.SaveSettingsAsync(draft).ConfigureAwait(true);

                Ctx.Toast(
                    outcome is WriteOutcome<Settings>.Ok
                        ? C.T("home:settings.companySaved")
                        : outcome is WriteOutcome<Settings>.Denied
                            ? C.T("home:settings.ownerOnly")
                            : V5Context.WriteFailure(outcome),
                    outcome is WriteOutcome<Settings>.Ok ? V5Tone.Ok : V5Tone.Fail);

                if (outcome is WriteOutcome<Settings>.Ok ok)
                {
                    // Prefer the server's echo, then what was sent, then the old value, so a reply
                    // that leaves a field out does not clear it.
                    savedStale = ok.Value.StaleDays ?? draft.StaleDays ?? savedStale;
                    savedTerms = ok.Value.PaymentTermsDays ?? draft.PaymentTermsDays ?? savedTerms;
                    stale.Value = savedStale ?? double.NaN;
                    terms.Value = savedTerms ?? double.NaN;

                    // The policy line is redrawn only when the reply carries a change, so an
                    // earlier note is not wiped.
                    if (PolicyChange.Of(ok.Value) is not null)
                    {
                        Reflect(ok.Value);
                    }
                }
            }

            Reflect(s);

            StackPanel general = new() { Spacing = 6 };
            general.Children.Add(Crud.Field(C.T("common:noun.name"), name, true));
            general.Children.Add(Crud.Column(10));
            general.Children.Add(Crud.Field(C.T("settings:labels.accountLine"), line, true));
            general.Children.Add(Crud.Column(10));
            general.Children.Add(Crud.Column(6, Crud.Field(C.T("settings:labels.staleDays"), stale)));
            general.Children.Add(Crud.Column(6, Crud.Field(C.T("settings:labels.paymentTermsDays"), terms)));
            general.Children.Add(Crud.Column(10));
            general.Children.Add(policy);

            // Non-owners see it locked; the server is what says no.
            bool owner = OwnerPolicy.CanSet(Ctx.Role);
            name.IsEnabled = owner;
            line.IsEnabled = owner;
            stale.IsEnabled = owner;
            terms.IsEnabled = owner;

            StackPanel editor = new() { Spacing = 6 };
            Button save = Crud.Button(C.T(owner ? "common:action.save" : "settings:company.ownerOnly"), owner);
            save.Click += (_, _) => Save();

            if (owner)
            {
                editor.Children.Add(general);
                editor.Children.Add(save);
            }
            else
            {
                editor.Children.Add(general);
            }

            Body(Crud.Section(C.T("settings:general.section"), editor));
        }
        return page;
    }

    /// <summary>Wires the add-member dialog: the role's note and project field, focus on open, and Add only for an address while online.</summary>
    private void WireMemberDialog(
        ContentDialog d,
        TextBox email,
        ComboBox role,
        FrameworkElement projectsField,
        List<(CheckBox, string)> picks)
    {
        void Validate()
        {
            // Add turns on only for text containing '@' while online. It is checked again only
            // when the text changes, so a change in connection alone does not update it.
            d.IsPrimaryButtonEnabled = email.Text.Contains('@', StringComparison.Ordinal) && Ctx.Online;
        }

        role.SelectionChanged += (_, _) =>
        {
            bool external = TeamWords.External((role.SelectedItem as ComboBoxItem)?.Tag as string ?? string.Empty);
            role.Description = external ? C.T("shell:r12.team.consultantFree") : null;
            // The project picker appears only for external roles and only when there are projects
            // to pick.
            projectsField.Visibility = external && picks.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        };
        d.Opened += (_, _) => email.Focus(FocusState.Programmatic);
        email.TextChanged += (_, _) => Validate();
    }

    /// <summary>Wires the approval-chain editor and returns what its Save and Reset run.</summary>
    /// <param name="rows">Per step, in order: its state line and its role and member boxes.</param>
    private (Action Save, Action Reset) WireChain(
        ISiteDataClient site,
        List<ProjectChainStep> steps,
        Dictionary<string, TextBlock> notes,
        TextBlock editorNote,
        IReadOnlyList<(TextBlock State, IReadOnlyList<(CheckBox Box, string Role)> Roles, IReadOnlyList<(CheckBox Box, string Id)> Users)> rows)
    {
        // One message at a time: beside the step it names, else under the editor.
        void Show(string? stepKey, string words)
        {
            foreach (TextBlock note in notes.Values)
            {
                note.Visibility = Visibility.Collapsed;
            }

            editorNote.Visibility = Visibility.Collapsed;
            // A null or unknown step key sends the message to the editor note.
            TextBlock target = stepKey is not null && notes.TryGetValue(stepKey, out TextBlock? found) ? found : editorNote;
            target.Text = words;
            target.Visibility = Visibility.Visible;
        }

        for (int i = 0; i < rows.Count; i++)
        {
            TextBlock state = rows[i].State;
            // Copies the index so each handler keeps its own step; the loop variable would
            // otherwise end up at rows.Count.
            int at = i;

            // A step with neither roles nor members falls back to the organisation default.
            void Refresh()
            {
                state.Text = steps[at].Roles.Count == 0 && steps[at].UserIds.Count == 0 ? Chain("orgDefault") : string.Empty;
            }

            foreach ((CheckBox box, string r) in rows[i].Roles)
            {
                box.Checked += (_, _) =>
                {
                    // Steps are replaced rather than changed in place, so the list always holds
                    // the latest step for Save to send.
                    steps[at] = ChainModel.Toggle(steps[at], r, false, true);
                    Refresh();
                };
                box.Unchecked += (_, _) =>
                {
                    steps[at] = ChainModel.Toggle(steps[at], r, false, false);
                    Refresh();
                };
            }

            foreach ((CheckBox box, string id) in rows[i].Users)
            {
                box.Checked += (_, _) =>
                {
                    steps[at] = ChainModel.Toggle(steps[at], id, true, true);
                    Refresh();
                };
                box.Unchecked += (_, _) =>
                {
                    steps[at] = ChainModel.Toggle(steps[at], id, true, false);
                    Refresh();
                };
            }
        }

        // Reset saves a step with empty roles, members and the extra list for each key in
        // ChainModel.Steps, which puts every step on the organisation default. It ignores the
        // current list and the boxes.
        return (
            () => SaveChainAsync(site, steps, Show),
            () => SaveChainAsync(site, [.. ChainModel.Steps.Select(k => new ProjectChainStep(k, [], [], []))], Show));
    }
}
