using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// The line under a form entry. Leaving the entry validates it and writes the
/// problem underneath; a repair clears it as soon as the check passes again.
/// </summary>
public sealed class FieldSlot
{
    private readonly Border _line;
    private readonly Func<FieldProblem?>? _check;

    public FieldSlot(Control control, string field, Func<FieldProblem?>? check = null)
    {
        ArgumentNullException.ThrowIfNull(control);
        Control = control;
        Field = field;
        _check = check;
        _line = new Border { MinHeight = 20, Padding = new Thickness(0, 2, 0, 0) };
        View = Ui.Stack(0, control, _line);
        AutomationProperties.SetAutomationId(control, "field:" + field);
        control.LostFocus += (_, _) => Validate();
        switch (control)
        {
            case TextBox tb:
                tb.TextChanged += (_, _) => Recheck();
                break;
            case AutoSuggestBox asb:
                asb.TextChanged += (_, _) => Recheck();
                break;
            case ComboBox cb:
                cb.SelectionChanged += (_, _) => Recheck();
                break;
        }
    }

    public Control Control { get; }
    public string Field { get; }
    public FrameworkElement View { get; }
    public bool HasError { get; private set; }

    public Visibility Visibility
    {
        get => View.Visibility;
        set
        {
            View.Visibility = value;
            // Hiding an entry drops any problem on it, so a collapsed entry never keeps HasError
            // set.
            if (value == Visibility.Collapsed) Clear();
        }
    }

    /// Validate, putting the word under the entry; says whether it holds.
    public bool Validate()
    {
        // A hidden entry, or one without a check, always passes and is cleared.
        if (View.Visibility == Visibility.Collapsed || _check is null)
        {
            Clear(); return true;
        }
        var problem = _check();
        if (problem != null)
        {
            Show(problem);
            return false;
        }
        Clear();
        return true;
    }

    /// Shows a checked problem, with its limit beside the words where one is given.
    public void Show(FieldProblem p)
    {
        ArgumentNullException.ThrowIfNull(p);
        // Limits for keys ending "qtyMax" show three decimals; all other limits show none.
        Show(p.Unit != null ? C.T(p.Key, ("unit", p.Unit)) : C.T(p.Key), p.Max,
            p.Key.EndsWith("qtyMax", StringComparison.Ordinal) ? 3 : 0);
    }

    /// Write a problem onto the entry, with the limit beside it where one is given.
    public void Show(string words, decimal? max = null, int decimals = 0)
    {
        HasError = true;
        var prose = Ui.Prose(words, V5Style.Small, "TalraraV5DangerBrush", false);
        prose.TextWrapping = TextWrapping.Wrap;
        FrameworkElement row = max is { } cap
            ? new WrapRow(prose, Ui.Figure(cap, decimals, V5Style.Small, "TalraraV5DangerBrush", true, false, true)).Element
            : prose;
        _line.Child = row;
        // The help text mirrors the shown words so assistive technology reads the same problem.
        AutomationProperties.SetHelpText(Control, words);
    }

    private sealed class WrapRow(TextBlock words, FrameworkElement figure)
    {
        public FrameworkElement Element
        {
            get
            {
                var row = new Grid { ColumnSpacing = 4 };
                // Both columns size to content; the words are capped at 340 wide and wrap beyond
                // it.
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                words.MaxWidth = 340;
                row.Children.Add(words);
                // The figure sits at the bottom so it lines up with the last wrapped line of the
                // words.
                figure.VerticalAlignment = VerticalAlignment.Bottom;
                Grid.SetColumn(figure, 1); row.Children.Add(figure);
                return row;
            }
        }
    }

    public void Clear()
    {
        // Clearing an entry with no problem is a no-op, leaving its child and help text untouched.
        if (!HasError) return;
        HasError = false;
        _line.Child = null;
        AutomationProperties.SetHelpText(Control, string.Empty);
    }

    /// <summary>
    /// Only an entry already showing a problem is rechecked while typing; a passing check clears
    /// it, but a failing one never writes a new problem until the entry is left.
    /// </summary>
    private void Recheck() { if (HasError && _check?.Invoke() == null) Clear(); }
}

/// <summary>
/// The entries on one surface: validated together, and refusals from a write
/// placed under the entry they name.
/// </summary>
public sealed class FormSlots
{
    private readonly List<FieldSlot> _slots = [];

    /// Add a field to this surface.
    public FrameworkElement Add(FieldSlot slot)
    {
        ArgumentNullException.ThrowIfNull(slot);
        _slots.Add(slot); return slot.View;
    }

    public bool ValidateAll()
    {
        FieldSlot? first = null;
        // Every entry is validated so all problems show at once; only the first failing one takes
        // focus.
        foreach (var s in _slots) if (!s.Validate() && first == null) first = s;
        first?.Control.Focus(FocusState.Programmatic);
        return first == null;
    }

    /// The outcome of a write. False where a refusal was placed under one of
    /// these entries; otherwise what the shared handler says.
    public bool Saved<T>(V5Context ctx, WriteOutcome<T> o,
        string? saved = null, (string Label, Action Run)? then = null)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        // A refusal placed under an entry short-circuits the shared handler, so it never reports
        // the same refusal again.
        return !Place(o) && Crud.Saved(ctx, o, saved, then);
    }

    /// Words handed over by field name, put under the visible entry it names;
    /// false where there is no such entry here.
    public bool Place(string field, string words)
    {
        // Only visible entries are matched, so a refusal for a hidden entry falls through as
        // unplaced.
        var slot = _slots.FirstOrDefault(s => s.Visibility == Visibility.Visible && EntryChecks.Same(s.Field, field));
        if (slot is null) return false;
        slot.Show(words);
        return true;
    }

    /// A refusal naming a field, put under the visible entry it names and
    /// focused; false where there is no such entry here.
    public bool Place<T>(WriteOutcome<T> o)
    {
        // Only an error naming a non-empty field is placed; any other outcome is left to the
        // shared handler.
        if (o is not WriteOutcome<T>.Error { Value.Field: { Length: > 0 } f } err) return false;
        var slot = _slots.FirstOrDefault(s => s.Visibility == Visibility.Visible && EntryChecks.Same(s.Field, f));
        if (slot is null) return false;
        slot.Show(err.Value.Words);
        slot.Control.Focus(FocusState.Programmatic);
        return true;
    }
}

/// <summary>
/// One picker for every unit: the catalogue the service offers, grouped and
/// searched as you type, or the built-in fallback list where it cannot be read.
/// </summary>
public static class UnitPicker
{
    /// Cached once the service has answered with a non-empty list.
    private static IReadOnlyList<Talrara.App.Data.UnitEntry>? _units;

    public static async Task<IReadOnlyList<Talrara.App.Data.UnitEntry>> UnitsAsync(V5Context ctx)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        // A cached list is reused only when non-empty; the fallback is never cached, so each call
        // offline asks the service again.
        if (_units is { Count: > 0 }) return _units;
        if (ctx.Client is Talrara.App.Data.IContractClient c
            && await c.UnitsAsync() is Talrara.App.Data.ReadOutcome<IReadOnlyList<Talrara.App.Data.UnitEntry>>.Ok o
            && o.Value is { Count: > 0 })
        {
            _units = o.Value;
            return o.Value;
        }
        // Reached when the client lacks the contract, the read fails or the list is empty.
        return UnitCatalogue.Fallback;
    }

    /// The header over a group of units; groups outside the catalogue's list
    /// read as "other".
    public static string GroupWords(string group)
        => UnitCatalogue.GroupRank(group) >= UnitCatalogue.Groups.Count
            ? C.T("shell:entry.unit.groups.other")
            : C.T("shell:entry.unit." + "groups" + "." + group);

    /// The field: suggestions per catalogue unit, settled to the catalogue's
    /// spelling on choosing, submitting or leaving.
    public static AutoSuggestBox Make(string header, IReadOnlyList<Talrara.App.Data.UnitEntry> units,
        string? value = null)
    {
        ArgumentNullException.ThrowIfNull(units);
        var box = new AutoSuggestBox
        {
            Header = header, Text = value ?? string.Empty,
            PlaceholderText = C.T("shell:entry.unit.placeholder"),
            UpdateTextOnSelect = false, HorizontalAlignment = HorizontalAlignment.Stretch, MinWidth = 160
        };
        // What the list shows per row and what choosing one names — the
        // catalogue's unit, kept per display label.
        var shown = new Dictionary<string, string>(StringComparer.Ordinal);
        void Offer(string q)
        {
            // The label map is rebuilt on every search so a choice only ever resolves against the
            // rows now listed.
            shown.Clear();
            var labels = new List<string>();
            foreach (var e in UnitCatalogue.Search(units, q))
            {
                // Labels carry the group words so two units spelt alike in different groups stay
                // distinct rows.
                var label = e.Unit + "  ·  " + GroupWords(e.Group);
                shown[label] = e.Unit;
                labels.Add(label);
            }
            // With no hits a single "none" row is shown; it is absent from the label map, so
            // choosing it leaves the text alone.
            box.ItemsSource = labels.Count > 0 ? labels : [C.T("shell:entry.unit.none")];
        }
        // Only typed text refreshes the list; text set by choosing or settling a unit raises no
        // new search.
        box.TextChanged += (s, e) => { if (e.Reason == AutoSuggestionBoxTextChangeReason.UserInput) { Offer(s.Text); s.IsSuggestionListOpen = true; } };
        // On focus the full list is offered when the text is blank or already names a catalogue
        // unit, so a settled entry shows every choice rather than just itself.
        box.GotFocus += (_, _) => { Offer(box.Text.Trim().Length == 0 || UnitCatalogue.Match(units, box.Text) is not null ? string.Empty : box.Text); box.IsSuggestionListOpen = true; };
        box.SuggestionChosen += (s, e) => { if (e.SelectedItem is string l && shown.TryGetValue(l, out var u)) s.Text = u; };
        // A unit the catalogue knows is settled to the catalogue's spelling;
        // one it does not know is left as typed.
        box.QuerySubmitted += (s, e) =>
        {
            if (e.ChosenSuggestion is string l && shown.TryGetValue(l, out var u)) s.Text = u;
            else if (UnitCatalogue.Match(units, s.Text) is { } hit) s.Text = hit.Unit;
            s.IsSuggestionListOpen = false;
        };
        // Left holding a written unit: settle it the same way.
        box.LostFocus += (_, _) => { if (UnitCatalogue.Match(units, box.Text) is { } u && u.Unit != box.Text) box.Text = u.Unit; };
        return box;
    }

    /// The unit it names, as the catalogue spells it; null where it is not one.
    public static Talrara.App.Data.UnitEntry? Chosen(AutoSuggestBox? box, IReadOnlyList<Talrara.App.Data.UnitEntry> units)
        => box is null ? null : UnitCatalogue.Match(units, box.Text);
}
