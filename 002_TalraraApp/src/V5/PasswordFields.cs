/// <summary>Three masked boxes and one save button. A local object is changed only after the service
/// confirms.</summary>
using System;
using System.Threading.Tasks;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Talrara.App.Services;
using Talrara.Design.V5;

namespace Talrara.App.V5;

public static class PasswordFields
{
    /// <summary>Build the form. change submits the passwords and saved applies its successful result.</summary>
    public static FrameworkElement Build(Func<string, string, Task<PasswordChangeResult>> change,
                                         Action<PasswordChangeResult> saved)
    {
        ArgumentNullException.ThrowIfNull(change, nameof(change));
        ArgumentNullException.ThrowIfNull(saved, nameof(saved));
        var current = Field(C.T("account:password.current"));
        var next = Field(C.T("account:password.next"), C.T("account:password.nextHint"));
        var again = Field(C.T("account:password.again"));
        var error = new StackPanel();
        var save = Ui.Button(C.T("account:password.save"), V5ButtonKind.Promoted, "lock");
        // busy is shared by Shape and the click handler: while a change call is in flight it keeps
        // the button disabled and makes extra clicks return early.
        var busy = false;
        void Shape()
            => save.IsEnabled = !busy && PasswordForm.Ready(current.Password, next.Password,
                                                            again.Password);
        // Each edit in any of the three boxes re-runs PasswordForm.Ready, so the button's enabled
        // state follows the typed values.
        foreach (var box in new[] { current, next, again }) box.PasswordChanged += (_, _) => Shape();
        save.Click += async (_, _) =>
        {
            // Stops a second click that arrives before the button is disabled, which would submit
            // twice.
            if (busy) return;
            // Clearing first means only the outcome of this attempt is shown.
            error.Children.Clear();
            // A non-null problem is shown through C.T, and the service is not called.
            var problem = PasswordForm.Problem(current.Password, next.Password, again.Password);
            if (problem is not null)
            {
                error.Children.Add(Crud.Note(V5Tone.Error, C.T(problem)));
                return;
            }
            // busy is set before the await so Shape disables the button for the whole request; the
            // finally block undoes both.
            busy = true; Shape();
            try
            {
                // ConfigureAwait(true) resumes on the UI context, which the later box and panel
                // updates need; the repeated password is never sent.
                var result = await change(current.Password, next.Password).ConfigureAwait(true);
                if (result.Kind == PasswordChangeKind.Ok)
                {
                    // The boxes are emptied only on Ok, so a rejected attempt keeps the typed text
                    // for correction.
                    current.Password = next.Password = again.Password = string.Empty;
                    saved(result);
                }
                else error.Children.Add(Crud.Note(V5Tone.Error, PasswordForm.Words(result)));
            }
            finally { busy = false; Shape(); }
        };
        // Sets the starting enabled state from the empty boxes before the form is shown.
        Shape();
        return Ui.Stack(12, error, current, next, again, save);
    }

    internal static PasswordBox Field(string header, string? description = null)
    {
        var box = new PasswordBox
        {
            Header = header,
            FlowDirection = FlowDirection.LeftToRight,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            MaxWidth = 360
        };
        // Only the new-password field passes a description.
        if (description is not null) box.Description = description;
        return box;
    }
}
