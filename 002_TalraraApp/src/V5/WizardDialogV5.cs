using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App.V5;

/// <summary>Where a wizard dialog's own button sits.</summary>
public enum V5Slot { Primary }

/// <summary>
/// A dialog whose footer holds the caller's own buttons. Each show returns the handle of what
/// ended it — one of those buttons, or <see cref="ClosedHandle"/> for the close button — so the
/// caller can run the action, keep its entries and show the dialog again until it is done.
/// </summary>
public sealed class WizardDialogV5
{
    private static readonly object Closed = new();
    private readonly ContentDialog _dialog;
    private readonly StackPanel _buttons = new() { Orientation = Orientation.Horizontal, Spacing = 8 };
    private readonly ContentControl _body = new() { HorizontalContentAlignment = HorizontalAlignment.Stretch };
    private Button? _pressed;

    private WizardDialogV5(V5Context ctx, string title)
    {
        var content = new StackPanel { Spacing = 16 };
        content.Children.Add(_body);
        content.Children.Add(_buttons);
        _dialog = V5Dialogs.Make(ctx, title, new ScrollViewer { Content = content });
    }

    public static WizardDialogV5 Create(V5Context ctx, string title) => new(ctx, title);

    /// <summary>The dialog's entries, above its buttons.</summary>
    public FrameworkElement? Body
    {
        get => _body.Content as FrameworkElement;
        set => _body.Content = value;
    }

    /// <summary>A footer button: a press runs <paramref name="click"/> and ends the show with this button's handle.</summary>
    public Button Button(V5Slot slot, string label, RoutedEventHandler click)
    {
        var b = new Button { Content = label };
        if (slot == V5Slot.Primary && Application.Current?.Resources.TryGetValue("AccentButtonStyle", out var style) == true)
            b.Style = style as Style;
        b.Click += click;
        b.Click += (_, _) => { _pressed = b; _dialog.Hide(); };
        return b;
    }

    public void AddButton(Button button) => _buttons.Children.Add(button);

    /// <summary>Show the dialog; the answer is the footer button pressed, or <see cref="ClosedHandle"/>.</summary>
    public async Task<object> ShowCallbackAsync(string title, string closeLabel)
    {
        _pressed = null;
        _dialog.Title = title;
        _dialog.CloseButtonText = closeLabel;
        await _dialog.ShowAsync();
        return (object?)_pressed ?? Closed;
    }

    /// <summary>The handle a show returns when the dialog was closed rather than answered.</summary>
    public object ClosedHandle() => Closed;

    /// <summary>The footer button a show's handle names, or null for the close.</summary>
    public Button? TakeActionHandle(object pressed) => pressed as Button;

    public void Hide() => _dialog.Hide();
}
