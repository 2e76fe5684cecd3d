using System.Globalization;
using Talrara.Calc;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.Design;

/// <summary>
/// How the kit writes figures: through <see cref="NumberFormat"/> (grouped, U+2212 for a
/// negative, a dash for a missing value), left-to-right, in the digit set the user chose.
/// </summary>
public static class NumFormat
{
    public const string Missing = NumberFormat.EmDash;

    /// <summary>The digit set figures are written in; the settings screen sets it.</summary>
    public static Numerals Numerals { get; set; } = Numerals.Western;

    /// <summary>
    /// Rounds half away from zero to <paramref name="decimals"/> places and groups thousands, so
    /// 1234.5 at 0 places is "1,235". With <paramref name="plus"/> a value that is not negative gets "+".
    /// </summary>
    public static string Format(decimal? value, int decimals = 0, bool plus = false) =>
        NumberFormat.FormatNumber(value, Math.Clamp(decimals, 0, 10), true, plus, Numerals);

    /// <summary>A figure followed by its unit word; no unit leaves the figure alone.</summary>
    public static string WithUnit(string figure, string? unit) =>
        unit is { Length: > 0 } ? figure + " " + unit : figure;

    /// <summary>A percentage with the Arabic percent sign; a missing value is a dash alone.</summary>
    public static string Percent(decimal? value, int decimals = 1, bool plus = false) =>
        value is null ? Missing : Format(value, decimals, plus) + "٪";

    /// <summary>An ISO calendar date (yyyy-MM-dd) in the value's own offset; null is a dash.</summary>
    public static string Date(DateTimeOffset? value) =>
        value is { } d ? Digits(d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)) : Missing;

    /// <summary>An ISO date and a 24-hour time (yyyy-MM-dd HH:mm); null is a dash.</summary>
    public static string Stamp(DateTimeOffset? value) =>
        value is { } d ? Digits(d.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)) : Missing;

    private static string Digits(string s) => Numerals == Numerals.Eastern ? NumberFormat.ToEastern(s) : s;

    /// <summary>The numeral type token for a size; Inherit takes the base numeral.</summary>
    public static TypeStyle TypeFor(NumSize size) => size switch
    {
        NumSize.Xl => Tokens.Type.NumXl,
        NumSize.Lg => Tokens.Type.NumLg,
        NumSize.Md => Tokens.Type.NumMd,
        NumSize.Sm => Tokens.Type.NumSm,
        NumSize.Xs => Tokens.Type.NumXs,
        _ => Tokens.Type.Num,
    };

    /// <summary>The ink for a figure of a tone: the default tone reads as primary ink.</summary>
    public static string InkFor(Tone tone) => TalraraTheme.BrushKeyFor(tone);

    /// <summary>
    /// The Arabic word and tone for a record status key; an unknown key shows as itself in the
    /// muted tone.
    /// </summary>
    public static (string Label, Tone Tone) Status(string? status) => status switch
    {
        "draft" => ("مسودة", Tone.Muted),
        "submitted" => ("مقدَّم", Tone.Info),
        "questioned" => ("مُستفسَر عنه", Tone.Warn),
        "agreed" => ("متفق عليه", Tone.Info),
        "approved" => ("معتمد", Tone.Ok),
        "certified" => ("مصدَّق", Tone.Ok),
        "paid" => ("مدفوع", Tone.Ok),
        "locked" => ("مقفل", Tone.Default),
        "returned" => ("مُعاد", Tone.Warn),
        "rejected" => ("مرفوض", Tone.Danger),
        "cancelled" => ("ملغى", Tone.Muted),
        "none" => ("لا يوجد", Tone.Muted),
        null or "" => (Missing, Tone.Muted),
        _ => (status, Tone.Muted),
    };
}

/// <summary>
/// A figure: a number (or a code in <see cref="Token"/>) in the numeral face, left-to-right,
/// at a size and tone. <see cref="Money"/> and <see cref="Quantity"/> add a unit after it.
/// </summary>
public class Num : UserControl
{
    private readonly StackPanel _row = Kit.Row(4);
    private decimal? _value;
    private int _decimals;
    private bool _strong;
    private NumSize _size;
    private Tone _tone;
    private bool _showPlus;
    private string? _token;

    public Num()
    {
        _row.FlowDirection = FlowDirection.LeftToRight;
        Content = _row;
        IsTabStop = false;
        ActualThemeChanged += (_, _) => Render();
        Render();
    }

    public decimal? Value { get => _value; set { _value = value; Render(); } }
    public int Decimals { get => _decimals; set { _decimals = value; Render(); } }
    public bool Strong { get => _strong; set { _strong = value; Render(); } }
    public NumSize Size { get => _size; set { _size = value; Render(); } }
    public Tone Tone { get => _tone; set { _tone = value; Render(); } }
    public bool ShowPlus { get => _showPlus; set { _showPlus = value; Render(); } }
    /// <summary>A code shown in the numeral face in place of the value (a contract number, a BoQ code).</summary>
    public string? Token { get => _token; set { _token = value; Render(); } }

    /// <summary>Text after the figure; none for a plain number.</summary>
    protected virtual string? Suffix => null;

    protected void Render()
    {
        _row.Children.Clear();
        var type = NumFormat.TypeFor(_size);
        var text = _token ?? NumFormat.Format(_value, _decimals, _showPlus);
        var figure = Kit.Text(text, type, NumFormat.InkFor(_tone), _strong);
        _row.Children.Add(figure);
        if (Suffix is { Length: > 0 } unit)
            _row.Children.Add(new UnitLabel { Unit = unit });
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(this, Suffix is { Length: > 0 } s ? text + " " + s : text);
    }
}

/// <summary>A money figure with its currency word (and an optional "per" unit, as in د.ع/م³).</summary>
public sealed class Money : Num
{
    private string _unit = string.Empty;
    private string _per = string.Empty;

    public string Unit { get => _unit; set { _unit = value ?? string.Empty; Render(); } }
    public string Per { get => _per; set { _per = value ?? string.Empty; Render(); } }

    protected override string? Suffix => _per.Length > 0 ? _unit + "/" + _per : _unit;
}

/// <summary>A measured quantity with its unit.</summary>
public sealed class Quantity : Num
{
    private string _unit = string.Empty;

    public string Unit { get => _unit; set { _unit = value ?? string.Empty; Render(); } }

    protected override string? Suffix => _unit;
}

/// <summary>A unit word set after a figure, in the small muted label style.</summary>
public sealed class UnitLabel : UserControl
{
    private readonly TextBlock _text = Kit.Text(string.Empty, Tokens.Type.LabelSm, Tokens.Brush.InkMuted);

    public UnitLabel()
    {
        Content = _text;
        IsTabStop = false;
        VerticalAlignment = VerticalAlignment.Center;
    }

    public string Unit { get => _text.Text; set => _text.Text = value ?? string.Empty; }
}

/// <summary>A calendar date in ISO form, in the numeral face.</summary>
public sealed class DateStamp : UserControl
{
    private DateTimeOffset? _value;
    private NumSize _size;

    public DateStamp()
    {
        IsTabStop = false;
        Render();
    }

    public DateTimeOffset? Value { get => _value; set { _value = value; Render(); } }
    public NumSize Size { get => _size; set { _size = value; Render(); } }

    private void Render()
    {
        var text = Kit.Text(NumFormat.Date(_value), NumFormat.TypeFor(_size), Tokens.Brush.InkSecondary);
        text.FlowDirection = FlowDirection.LeftToRight;
        Content = text;
    }
}

/// <summary>A record status as a quiet pill: the status word in its tone's ink.</summary>
public sealed class StatusChip : UserControl
{
    private string _status = "draft";

    public StatusChip()
    {
        IsTabStop = false;
        ActualThemeChanged += (_, _) => Render();
        Render();
    }

    public string Status { get => _status; set { _status = value ?? string.Empty; Render(); } }

    private void Render()
    {
        var (label, tone) = NumFormat.Status(_status);
        var pill = Kit.Surface(Kit.Text(label, Tokens.Type.LabelSm, TalraraTheme.BrushKeyFor(tone), true),
            TalraraTheme.QuietKeyFor(tone), null, Tokens.RadiusPill, new Thickness(Tokens.Space2, 2, Tokens.Space2, 2));
        pill.HorizontalAlignment = HorizontalAlignment.Left;
        Content = pill;
    }
}

/// <summary>A count in a small pill, coloured by tone.</summary>
public sealed class Badge : UserControl
{
    private int _count;
    private Tone _tone = Tone.Info;

    public Badge()
    {
        IsTabStop = false;
        ActualThemeChanged += (_, _) => Render();
        Render();
    }

    public int Count { get => _count; set { _count = value; Render(); } }
    public Tone Tone { get => _tone; set { _tone = value; Render(); } }

    private void Render()
    {
        var text = Kit.Text(NumFormat.Format(_count), Tokens.Type.LabelSm, Tokens.Brush.SignalOn, true);
        text.FlowDirection = FlowDirection.LeftToRight;
        var pill = Kit.Surface(text, TalraraTheme.BrushKeyFor(_tone), null, Tokens.RadiusPill, new Thickness(6, 0, 6, 0));
        pill.MinWidth = 20;
        Content = pill;
    }
}
