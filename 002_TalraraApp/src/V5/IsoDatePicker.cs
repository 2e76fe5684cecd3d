using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace Talrara.App.V5;

/// <summary>
/// A day typed as the ISO date the server speaks (<c>yyyy-MM-dd</c>), left to right inside the
/// right-to-left form, with Eastern-Arabic digits read as their Latin ones. Held at noon in
/// Baghdad's offset so the day never slides across midnight on the way out.
/// </summary>
public sealed class IsoDatePicker : UserControl
{
    private static readonly TimeSpan Baghdad = TimeSpan.FromHours(3);
    private readonly TextBox _box = new() { FlowDirection = FlowDirection.LeftToRight, PlaceholderText = "yyyy-MM-dd", MaxLength = 10 };
    private DateTimeOffset? _date;

    public IsoDatePicker()
    {
        Content = _box;
        _box.LostFocus += (_, _) => Commit();
        _box.TextChanged += (_, _) => { if (_box.Text.Length == 10) Commit(); };
    }

    public object? Header { get => _box.Header; set => _box.Header = value; }

    public object? Description { get => _box.Description; set => _box.Description = value; }

    public DateTimeOffset? MinDate { get; set; }

    public DateTimeOffset? MaxDate { get; set; }

    /// <summary>The day held; setting it writes the text, clamped to the allowed range.</summary>
    public DateTimeOffset? Date
    {
        get => _date;
        set
        {
            var old = _date;
            _date = value is { } v ? Clamp(Day(v)) : null;
            _box.Text = _date?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty;
            if (old != _date) DateChanged?.Invoke(this, new IsoDateChangedEventArgs(old, _date));
        }
    }

    public event TypedEventHandler<IsoDatePicker, IsoDateChangedEventArgs>? DateChanged;

    /// <summary>Put the caret in the date's own text.</summary>
    public void FocusField() => _box.Focus(FocusState.Programmatic);

    /// <summary>The typed text read as a day; a blank clears it, text that is no date keeps the last day.</summary>
    private void Commit()
    {
        string text = Latin(_box.Text.Trim());
        if (text.Length == 0) { Date = null; return; }
        if (DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
            Date = new DateTimeOffset(d.Year, d.Month, d.Day, 12, 0, 0, Baghdad);
        else _box.Text = _date?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty;
    }

    private DateTimeOffset Clamp(DateTimeOffset d)
    {
        if (MinDate is { } min && d < Day(min)) return Day(min);
        if (MaxDate is { } max && d > Day(max)) return Day(max);
        return d;
    }

    private static DateTimeOffset Day(DateTimeOffset v)
    {
        var local = v.ToOffset(Baghdad);
        return new DateTimeOffset(local.Year, local.Month, local.Day, 12, 0, 0, Baghdad);
    }

    private static string Latin(string s)
    {
        var chars = s.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            char c = chars[i];
            if (c is >= '\u0660' and <= '\u0669') chars[i] = (char)('0' + (c - '\u0660'));
            else if (c is >= '\u06F0' and <= '\u06F9') chars[i] = (char)('0' + (c - '\u06F0'));
        }
        return new string(chars);
    }
}
