using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The dialogs the V5 pages open: a titled dialog over a body, a number entry, a reason the other
/// side will read, and the certify ceremony — the terms the certificate freezes, then the stamp.
/// </summary>
public static class V5Dialogs
{
    /// <summary>The see-through background a bare glyph button wears.</summary>
    public static Brush Clear { get; } = new SolidColorBrush(Microsoft.UI.Colors.Transparent);

    /// <summary>A dialog over the window, right to left, with its title and body; the caller sets
    /// its buttons.</summary>
    public static ContentDialog Make(V5Context ctx, string title, FrameworkElement body)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        return new ContentDialog
        {
            Title = title,
            Content = body,
            XamlRoot = ctx.XamlRoot,
            FlowDirection = FlowDirection.RightToLeft,
            DefaultButton = ContentDialogButton.Close,
        };
    }

    /// <summary>A number entry with its header and starting value, rounded to <paramref name="decimals"/>.</summary>
    public static NumberBox Number(string header, double value = double.NaN, int decimals = 0)
    {
        var box = new NumberBox
        {
            Header = header,
            Value = Math.Round(value, decimals, MidpointRounding.AwayFromZero),
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Hidden,
            NumberFormatter = new Windows.Globalization.NumberFormatting.DecimalFormatter
            {
                FractionDigits = 0,
                IntegerDigits = 1,
                NumberRounder = new Windows.Globalization.NumberFormatting.IncrementNumberRounder
                {
                    Increment = Math.Pow(10, -decimals),
                    RoundingAlgorithm = Windows.Globalization.NumberFormatting.RoundingAlgorithm.RoundHalfAwayFromZero,
                },
            },
        };
        return box;
    }

    /// <summary>Ask for a reason: the send button waits until the reason is long enough (the short
    /// note says so meanwhile). Null when cancelled.</summary>
    public static async Task<string?> Reason(V5Context ctx, string title, string text, string label, string tooShort,
        string send, string cancel, ReasonKind kind)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        var reason = new TextBox { Header = label, AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 80, MaxLength = 500 };
        var note = new TextBlock { Text = tooShort, Opacity = 0.7, TextWrapping = TextWrapping.Wrap };
        var body = new StackPanel { Spacing = 12 };
        body.Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap });
        body.Children.Add(reason);
        body.Children.Add(note);
        var d = Make(ctx, title, body);
        d.PrimaryButtonText = send;
        d.CloseButtonText = cancel;
        d.IsPrimaryButtonEnabled = false;
        d.DefaultButton = kind == ReasonKind.Entry ? ContentDialogButton.Primary : ContentDialogButton.Close;
        reason.TextChanged += (_, _) =>
        {
            bool ok = InboxModel.ReasonOk(reason.Text);
            d.IsPrimaryButtonEnabled = ok;
            note.Visibility = ok ? Visibility.Collapsed : Visibility.Visible;
        };
        return await d.ShowAsync() == ContentDialogResult.Primary ? reason.Text.Trim() : null;
    }

    /// <summary>The certify ceremony: read the terms the certificate will freeze, show them, and
    /// certify on the stamp. Null when the terms can't be read or the dialog is cancelled.</summary>
    public static async Task<WriteOutcome<IpcDetail>?> Certify(V5Context ctx, string projectId, int no)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        var read = await ctx.Client.CertificationTermsAsync(projectId, no).ConfigureAwait(true);
        if (read is not ReadOutcome<CertificationTerms>.Ok { Value: var terms })
        {
            ctx.Toast(read is ReadOutcome<CertificationTerms>.Error e ? e.Value.Words : C.T("money:certify.termsMissing"), Talrara.Design.V5.V5Tone.Danger);
            return null;
        }
        var inv = CultureInfo.InvariantCulture;
        var body = new StackPanel { Spacing = 10 };
        body.Children.Add(new TextBlock { Text = C.T("money:certify.text"), TextWrapping = TextWrapping.Wrap });
        foreach (var (label, value) in new[]
        {
            (C.T("money:certify.retention"), terms.Retention),
            (C.T("money:certify.advance"), terms.AdvanceRecovered),
            (C.T("money:certify.tax"), terms.Tax),
            (C.T("money:certify.net"), terms.Net),
        })
            body.Children.Add(new TextBlock { Text = label + ": " + EntryNumbers.Group(value) });
        if (terms.FreezesRates.Count > 0)
            body.Children.Add(new TextBlock { Text = C.T("money:certify.freezes") + " " + string.Join("، ", terms.FreezesRates), TextWrapping = TextWrapping.Wrap });
        foreach (var p in terms.Permanent)
            body.Children.Add(new TextBlock { Text = "• " + p, TextWrapping = TextWrapping.Wrap });
        if (terms.CorrectionPath.Length > 0)
            body.Children.Add(new TextBlock { Text = terms.CorrectionPath, TextWrapping = TextWrapping.Wrap, Opacity = 0.7 });
        var d = Make(ctx, C.T("money:certify.title") + " " + no.ToString(inv), body);
        d.PrimaryButtonText = C.T("money:certify.confirm");
        d.CloseButtonText = C.T("money:certify.cancel");
        if (await d.ShowAsync() != ContentDialogResult.Primary) return null;
        var done = await ctx.Client.CertifyIpcAsync(projectId, no).ConfigureAwait(true);
        if (done is not (WriteOutcome<IpcDetail>.Ok or WriteOutcome<IpcDetail>.Queued))
            ctx.Toast(V5Context.WriteFailure(done), Talrara.Design.V5.V5Tone.Danger);
        return done;
    }
}
