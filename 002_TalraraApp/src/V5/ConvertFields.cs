/*
 * Builds and reads the input form for a cost-plus conversion: a fee percentage and, outside
 * creation, a choice between revenue taken from the tree's rolled totals and revenue typed as
 * named rows, plus a note. Rows live in two parallel collections, _list for reading and _rows for
 * display, and AddRow and the remove button keep them in step. Read validates every field, marks
 * errors, and returns the conversion or null. Place later routes a write error from the server
 * back onto the matching field. In create mode only the fee is shown and _mode is never assigned,
 * and Typed guards against that.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>الحقول الإنشائية للتحويل المقاس التكلفة: رسم، طريقة، وتحويلات
/// إيراد مسمّاة إمّا مجموعة منسوبة إلى جزء من الشجرة وإمّا مبلغاً مدخلاً.</summary>
internal sealed class ConvertFields
{
    /// <summary>
    /// Empty id for the "none" entry at the head of the node list; Inputs turns it into a null
    /// node.
    /// </summary>
    private const string NoNode = "";

    private readonly bool _create;
    private readonly TextBox _fee;
    private readonly FieldSlot _feeSlot;
    private readonly ComboBox _mode;
    private readonly FrameworkElement? _preview;
    private readonly TextBox _note;
    /// <summary>
    /// Choices for each row's node picker: the none entry first, then each top-level node followed
    /// by its direct children.
    /// </summary>
    private readonly IReadOnlyList<(string id, string name)> _nodes;

    private static string Cv(string key) => C.T("contract:r4convert." + key);

    private readonly StackPanel _rows = new() { Spacing = 10 };
    private readonly List<Row> _list = [];

    public ConvertFields(WbsNode tree, bool create)
    {
        _create = create;
        List<(string id, string name)> nodes = [(NoNode, Cv("phaseNodeNone"))];
        nodes.AddRange(Nodes(tree));
        _nodes = nodes;

        _fee = FieldErrors.Bind(Crud.Number(Cv("fee") + " ٪", null, C.T("common:r5.noFee")), "feePct");
        _fee.Description = Cv("feeHint");
        _fee.MaxWidth = 260;
        _fee.HorizontalAlignment = HorizontalAlignment.Left;
        // The check fails whenever FeeRatio cannot parse the fee text, so an empty or unreadable
        // fee makes Read return null.
        _feeSlot = new FieldSlot(_fee, "feePct", () => ProjectMoneyModel.FeeRatio(_fee.Text) is null
            ? new FieldProblem("feePct", "contract:r4convert.feeRule")
            : null);
        _note = new TextBox
        {
            Header = Cv("note"),
            Description = Cv("noteHint"),
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            MinHeight = 64,
        };

        Button add = Ui.Button(Cv("phaseAdd"), V5ButtonKind.Secondary, null, () => AddRow());
        add.HorizontalAlignment = HorizontalAlignment.Left;
        // One row exists from the start, and removal never goes below one, so _list is never empty
        // when Read clamps an index into it.
        AddRow();

        // إنشاء العقد: الرسم فقط — لا الطريقة ولا تحويلات الإيراد.
        if (create)
        {
            // _mode, the preview and the row panel are not built on this path; the first row sits
            // in _list but is never displayed.
            View = Ui.Stack(14, _feeSlot.View);
            return;
        }

        _mode = Crud.Choice(Cv("budget"), [("boq", Cv("fromBoq")), ("typed", Cv("typed"))], "boq");
        // تعليق تحت القائمة يشرح الخيار المحدّد.
        TextBlock modeHint = Ui.Prose(Cv("fromBoqHint"), V5Style.Small, "TalraraV5Ink3Brush", false);
        // Only top-level nodes with a positive rolled total are previewed; if there are none,
        // _preview stays null.
        IReadOnlyList<WbsNode> active = [.. (tree?.Children ?? []).Where(n => n.Rolled > 0)];
        _preview = active.Count == 0 ? null : Ui.Stack(2,
            [.. active.Select(n => Ui.Row(12,
                Ui.Prose(n.Name, V5Style.Body),
                Ui.Money(n.Rolled, V5Style.Mono, null, false, 0, "د.ع")))]);
        StackPanel typed = Ui.Stack(10, _rows, add);
        // Shows the typed rows in "typed" mode and the rolled preview otherwise, and swaps the
        // hint text; it is called once below so the initial state matches the default "boq"
        // choice.
        void Toggle()
        {
            bool t = Crud.Key(_mode) == "typed";
            typed.Visibility = t ? Visibility.Visible : Visibility.Collapsed;
            modeHint.Text = Cv(t ? "typedHint" : "fromBoqHint");
            if (_preview != null) _preview.Visibility = t ? Visibility.Collapsed : Visibility.Visible;
        }
        _mode.SelectionChanged += (_, _) => Toggle();
        Toggle();

        View = Ui.Stack(
            14,
            V5Parts.Banner(V5Tone.Warning, Cv("warnTitle"), Cv("warn"), null, null, "warn"),
            _feeSlot.View,
            Ui.Stack(4, _mode, modeHint),
            _preview,
            typed,
            _note);
    }

    public FrameworkElement View { get; }

    /// <summary>هل كُتب شيء في الحقول أو اختير جزء من الشجرة لأحد الصفوف.</summary>
    public bool Dirty =>
        _fee.Text.Length + _note.Text.Length > 0 ||
        _list.Any(r => r.Label.Text.Length + r.Amount.Text.Length > 0 ||
            !string.IsNullOrEmpty(Crud.Key(r.Node)));

    /// <summary>
    /// In create mode this is false before _mode is read, because _mode was never assigned there.
    /// </summary>
    private bool Typed => !_create && Crud.Key(_mode) == "typed";

    /// <summary>
    /// Walks only two levels, and deeper nodes are not offered; a child is labelled with its
    /// parent's name, so parent "A" and child "B" give "A ‹ B".
    /// </summary>
    private static IEnumerable<(string id, string name)> Nodes(WbsNode? tree)
    {
        foreach (WbsNode ch in tree?.Children ?? [])
        {
            yield return (ch.Id, ch.Name);
            foreach (WbsNode gc in ch.Children) yield return (gc.Id, ch.Name + " ‹ " + gc.Name);
        }
    }

    private void AddRow()
    {
        TextBox l = Crud.Text(Cv("phaseLabel"));
        TextBox a = Crud.Number(Cv("phaseAmount") + " د.ع");
        ComboBox n = Crud.Choice(Cv("phaseNode"), _nodes, NoNode);
        FieldSlot ls = new(l, "phase.label");
        FieldSlot amt = new(a, "phase.amount");
        // Declared before the button so its click handler can capture it; it is filled in once the
        // row exists.
        Row? self = null;
        Button rm = Ui.Button(Cv("phaseRemove"), V5ButtonKind.Quiet, "close", () =>
        {
            // The last remaining row cannot be removed.
            if (self != null && _list.Count > 1) { _list.Remove(self); _rows.Children.Remove(self.View); }
        });
        rm.HorizontalAlignment = HorizontalAlignment.Left;
        FrameworkElement view = Ui.Box(Ui.Stack(6, ls.View, amt.View, n, rm),
            null, "TalraraV5LineBrush", Talrara.Design.TokensV5.Radius.Control, new Thickness(12), 1);
        self = new Row(l, a, n, ls, amt, view);
        _list.Add(self);
        _rows.Children.Add(view);
    }

    /// <summary>
    /// An unchosen node, which has an empty key, is sent as null.
    /// </summary>
    private List<ProjectMoneyModel.PhaseInput> Inputs() =>
        [.. _list.Select(r => new ProjectMoneyModel.PhaseInput(
            r.Label.Text, r.Amount.Text, Crud.Key(r.Node) is { Length: > 0 } k ? k : null))];

    /// <summary>يتحقّق من الحقول كلّها ويعلّم أخطاءها، ثمّ يعيد التحويل أو null.</summary>
    public CostPlusConversion? Read()
    {
        bool ok = _feeSlot.Validate();
        IReadOnlyList<ConversionPhase>? revenues = null;
        // تُمسح أخطاء الصفوف السابقة أوّلاً.
        foreach (Row r in _list) { r.LabelSlot.Clear(); r.AmountSlot.Clear(); }
        if (Typed)
        {
            (IReadOnlyList<ConversionPhase> rows, (int at, string field)? bad) = ProjectMoneyModel.PhasesOf(Inputs());
            if (bad is { } b)
            {
                // Clamped so that an index outside the list still marks a row; for example, index
                // 5 with three rows marks the third.
                Row row = _list[Math.Clamp(b.at, 0, _list.Count - 1)];
                (b.field == "label" ? row.LabelSlot : row.AmountSlot).Show(Cv("phaseRule"));
                ok = false;
            }
            // An empty result is passed as null revenues, the same value used in BOQ mode.
            revenues = rows.Count > 0 ? rows : null;
        }
        // The fee is parsed again here to get its ratio, even though the slot has already
        // validated the text.
        if (!ok || ProjectMoneyModel.FeeRatio(_fee.Text) is not { } fee) return null;
        return new CostPlusConversion(fee, revenues, _note.Text);
    }

    public bool Place<T>(WriteOutcome<T> o)
    {
        // Only errors that name a field can be placed; anything else returns false so the caller
        // can show it elsewhere.
        if (o is not WriteOutcome<T>.Error { Value.Field: { Length: > 0 } f } e) return false;
        (string slot, int at, string kind) = ProjectMoneyModel.TargetOf(f);
        if (slot == "fee")
        {
            _feeSlot.Show(e.Value.Words);
            return true;
        }
        if (slot == "row" && Typed)
        {
            // The row index from the error is turned into a position in _list by SentRowIndex over
            // the current inputs. Results out of range, or row errors outside typed mode, fall
            // through to false.
            int i = ProjectMoneyModel.SentRowIndex(Inputs(), at);
            if (i >= 0 && i < _list.Count)
            {
                (kind == "label" ? _list[i].LabelSlot : _list[i].AmountSlot).Show(e.Value.Words);
                return true;
            }
        }
        return false;
    }

    private sealed record Row(TextBox Label, TextBox Amount, ComboBox Node, FieldSlot LabelSlot, FieldSlot AmountSlot, FrameworkElement View);
}
