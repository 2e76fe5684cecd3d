namespace Talrara.Design.V5;

/// <summary>
/// The plain lookups behind the v5 kit: type per style, brush keys per tone and button kind,
/// status looks and the v5 icon names.
/// </summary>
public static class V5Looks
{
    /// <summary>The type token of a style in the office or the field scale.</summary>
    public static TypeStyle Type(V5Style style, bool field) => (style, field) switch
    {
        (V5Style.FigureHero, false) => TokensV5.Type.Office.FigureHero,
        (V5Style.FigureKpi, false) => TokensV5.Type.Office.FigureKpi,
        (V5Style.Title1, false) => TokensV5.Type.Office.Title1,
        (V5Style.Title2, false) => TokensV5.Type.Office.Title2,
        (V5Style.Title3, false) => TokensV5.Type.Office.Title3,
        (V5Style.BodyStrong, false) => TokensV5.Type.Office.BodyStrong,
        (V5Style.Label, false) => TokensV5.Type.Office.Label,
        (V5Style.Caption, false) => TokensV5.Type.Office.Caption,
        (V5Style.NumCell, false) => TokensV5.Type.Office.NumCell,
        (_, false) => TokensV5.Type.Office.Body,
        (V5Style.FigureHero, true) => TokensV5.Type.Field.FigureHero,
        (V5Style.FigureKpi, true) => TokensV5.Type.Field.FigureKpi,
        (V5Style.Title1, true) => TokensV5.Type.Field.Title1,
        (V5Style.Title2, true) => TokensV5.Type.Field.Title2,
        (V5Style.Title3, true) => TokensV5.Type.Field.Title3,
        (V5Style.BodyStrong, true) => TokensV5.Type.Field.BodyStrong,
        (V5Style.Label, true) => TokensV5.Type.Field.Label,
        (V5Style.Caption, true) => TokensV5.Type.Field.Caption,
        (V5Style.NumCell, true) => TokensV5.Type.Field.NumCell,
        (_, true) => TokensV5.Type.Field.Body,
    };

    /// <summary>Figure styles, set left-to-right.</summary>
    public static bool IsNumeric(V5Style style) =>
        style is V5Style.FigureHero or V5Style.FigureKpi or V5Style.NumCell;

    /// <summary>The ink and the quiet fill of a tone.</summary>
    public static (string Fg, string Bg) ToneKeys(V5Tone tone) => tone switch
    {
        V5Tone.Ok => (TokensV5.Brush.Ok, TokensV5.Brush.OkQuiet),
        V5Tone.Warn => (TokensV5.Brush.Warn, TokensV5.Brush.WarnQuiet),
        V5Tone.Danger => (TokensV5.Brush.Danger, TokensV5.Brush.DangerQuiet),
        V5Tone.Info => (TokensV5.Brush.Info, TokensV5.Brush.InfoQuiet),
        V5Tone.Action => (TokensV5.Brush.Action, TokensV5.Brush.ActionQuiet),
        _ => (TokensV5.Brush.Ink2, TokensV5.Brush.Sunken),
    };

    /// <summary>The icon a tone's reason line leads with.</summary>
    public static string ToneIcon(V5Tone tone) => tone switch
    {
        V5Tone.Ok => Icons.Check,
        V5Tone.Warn or V5Tone.Danger => Icons.Alert,
        _ => Icons.Info,
    };

    /// <summary>The label ink, fill and rule (null for none) of a button kind.</summary>
    public static (string Fg, string Fill, string? Line) ButtonKeys(V5ButtonKind kind) => kind switch
    {
        V5ButtonKind.Primary => (TokensV5.Brush.ActionOn, TokensV5.Brush.Action, null),
        V5ButtonKind.Danger => (TokensV5.Brush.DangerOn, TokensV5.Brush.Danger, null),
        V5ButtonKind.DangerQuiet => (TokensV5.Brush.Danger, TokensV5.Brush.Panel, TokensV5.Brush.Line),
        V5ButtonKind.Quiet => (TokensV5.Brush.Ink2, TokensV5.Brush.Panel, null),
        _ => (TokensV5.Brush.Ink, TokensV5.Brush.Panel, TokensV5.Brush.LineStrong),
    };

    /// <summary>
    /// The tone and icon of a record status key (draft, submitted, certified …); an unknown key
    /// is neutral.
    /// </summary>
    public static (V5Tone Tone, string Icon) Status(string? status) => status switch
    {
        "draft" => (V5Tone.Neutral, "edit"),
        "submitted" or "measured" or "pending" or "agreed" or "queued" => (V5Tone.Info, "clock"),
        "approved" or "certified" or "paid" or "sent" or "applied" or "done" => (V5Tone.Ok, "checkCircle"),
        "questioned" or "returned" or "conflict" or "over" => (V5Tone.Warn, "warnCircle"),
        "rejected" or "failed" or "refused" => (V5Tone.Danger, "xCircle"),
        "locked" => (V5Tone.Neutral, "lock"),
        _ => (V5Tone.Neutral, "info"),
    };

    /// <summary>
    /// The drawn icon for a v5 icon name. The v5 screens name icons by role (checkCircle,
    /// returnArrow, boq); the names of <see cref="Icons"/> pass through, and a name with no
    /// drawing maps to itself and draws nothing.
    /// </summary>
    public static string IconFor(string? name) => name switch
    {
        null => string.Empty,
        _ when Icons.Has(name) => name,
        "checkCircle" or "done" => Icons.Check,
        "xCircle" or "x" => Icons.Close,
        "warnCircle" or "warn" or "warning" or "danger" => Icons.Alert,
        "returnArrow" or "undo" or "restore" => Icons.Repeat,
        "boq" or "prices" or "list" => Icons.Sheet,
        "rates" or "calc" => Icons.Calculator,
        "measure" or "capture" => Icons.Ruler,
        "reports" or "report" => Icons.Doc,
        "members" or "team" => Icons.Users,
        "account" or "person" => Icons.User,
        "edit" or "pen" or "sign" => Icons.Signature,
        "send" or "export" => Icons.Upload,
        "import" => Icons.Download,
        "projects" or "project" => Icons.Building,
        "money" or "ipc" or "payments" => Icons.Workbook,
        "date" or "day" => Icons.Calendar,
        "time" => Icons.Clock,
        "photo" => Icons.Camera,
        "wbs" => Icons.Tree,
        "settings" => Icons.Settings,
        "history" or "journal" => Icons.History,
        "archive" => Icons.Archive,
        "add" => Icons.Plus,
        "remove" => Icons.Minus,
        _ => name,
    };

    /// <summary>The number of decimal places a value carries (1.250 has 3).</summary>
    public static int Scale(decimal value) => (decimal.GetBits(value)[3] >> 16) & 0xFF;
}
