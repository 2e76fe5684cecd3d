using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrara.App.Data;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Talrara.Design.V5;
using Windows.UI;

namespace Talrara.App.V5;

/// <summary>
/// The CRUD patterns, factored once. A gated item says *why* before it offers the action, so
/// every CRUD surface gets it for free: no surface can refuse an edit without the words on
/// the same screen.
/// </summary>
public static partial class Crud
{
    public static string W(string key) => C.T("shell:crud." + key);

    /// <summary>WHY a gate refused — always the rule's words, with the presentational maps as
    /// the shell's translation of a token it otherwise has no string for.</summary>
    public static string Why(Gate? g)
    {
        // The gate's own text wins whenever it is non-empty, so the code is only a backup.
        if (g?.Text is { Length: > 0 } words) return words;
        string? code = g?.Reason;
        // A reason code gets its own words only when the copy table has a key for it; an unknown
        // or null code falls back to the generic sentence instead of showing a missing key.
        return code is not null && V5Copy.Current.Has("shell:crud.reason." + code) ? W("reason." + code) : W("reason.fallback");
    }

    /// <summary>One full sentence for a control that is off — the same text as its tooltip and
    /// its automation help.</summary>
    public static string Refusal(Gate g)
    {
        ArgumentNullException.ThrowIfNull(g);
        // The who part is added only when it is non-empty; otherwise the sentence is just the
        // reason.
        return g.Who is { Length: > 0 } who ? Why(g) + " — " + W("outcome.deniedWho") + " " + who : Why(g);
    }

    /// <summary>The editor's own word for the correction a lock offers.</summary>
    public static string CorrectionLabel(string kind)
        => kind is not null && V5Copy.Current.Has("shell:crud.correction." + kind) ? W("correction." + kind) : W("reason.fallback");

    /// <summary>The page's one +New caption — "+ noun".</summary>
    public static string AddLabel(string noun) => W("add.verb") + " " + noun;

    // === The page's one +Add, gate-aware ====================================================
    // A gate that is off makes the button do nothing; Refused() owns the flyout, explains the
    // one blocked reason, and (optionally) offers the one way out.

    /// <summary>The page's one +Add — primary, captures; a gate that is off makes the click open
    /// <see cref="Refused"/> instead.</summary>
    public static Button Add(V5Context ctx, string noun, Action go, Gate? gate = null,
        (string Label, Action Go)? alt = null)
    {
        ArgumentNullException.ThrowIfNull(go);
        string label = AddLabel(noun);
        // No gate means always allowed. A gate that is off yields an Outline button with no click
        // action, and the flyout below takes the press instead.
        bool allowed = gate is null || gate.Ok;
        var b = Ui.Button(label, allowed ? V5ButtonKind.Primary : V5ButtonKind.Outline, "capture",
            allowed ? go : null);
        const string addShort = "N";
        ToolTipService.SetToolTip(b, label + " (" + addShort + ")");
        AutomationProperties.SetAcceleratorKey(b, addShort);
        // Gate is known non-null here because allowed was false, which only happens when a gate
        // was given.
        if (!allowed) b.Flyout = Refused(ctx, gate!, alt);
        return b;
    }

    /// <summary>
    /// The refusal of a +Add write: the one blocked reason (<see cref="Refusal"/>) and at most one
    /// way out. A <see cref="Flyout"/> dismisses on a press anywhere, so reading the why can never
    /// create an item by accident.
    /// </summary>
    public static Flyout Refused(V5Context ctx, Gate gate, (string Label, Action Go)? alt = null)
    {
        ArgumentNullException.ThrowIfNull(gate);
        var f = new Flyout { Placement = FlyoutPlacementMode.BottomEdgeAlignedRight };
        var body = Ui.Stack(10, Ui.Row(8, Ui.Glyph("lock", 18, "TalraraV5Ink2Brush"),
                Ui.Text(W("add.refusedTitle"), style: V5Style.Body, brush: "TalraraV5InkBrush", bold: true)),
            Ui.Prose(Refusal(gate), style: V5Style.Small, brush: "TalraraV5Ink2Brush"));
        body.MaxWidth = 360;
        // The flyout content is pinned right to left, likely for the same reason the menu below
        // is: popup content does not inherit the page's direction.
        body.FlowDirection = FlowDirection.RightToLeft;
        if (alt is { } a)
            body.Children.Add(Ui.Button(a.Label, V5ButtonKind.Primary, null, () => { f.Hide(); a.Go(); }));
        f.Content = body;
        return f;
    }

    // === The page's one ⋯ menu, gate-aware ==================================================

    /// <summary>One caption for the ⋯ menu button, here, so a change reaches every page.</summary>
    public static Button More(IReadOnlyList<CrudAction> actions, V5Context ctx)
    {
        var b = Ui.Button(W("add.more"), V5ButtonKind.Outline, "more");
        b.Flyout = Menu(ctx, actions);
        return b;
    }

    /// <summary>One row's secondary actions as a <see cref="MenuFlyout"/>: a
    /// <see cref="CrudAction.Danger"/> one carries the danger hue (the foreground override covers
    /// the pointer-over and pressed states too), a null Go draws a separator, and a gated item
    /// that is off SAYS why — in its tooltip, in <see cref="AutomationProperties.HelpTextProperty"/>,
    /// and as a toast when pressed.</summary>
    public static MenuFlyout Menu(V5Context ctx, params IReadOnlyList<CrudAction> actions)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        ArgumentNullException.ThrowIfNull(actions);
        // MenuFlyout lives in a separate popup root, so it does not inherit the page's
        // FlowDirection — pin it right to left.
        var menu = new MenuFlyout
        {
            MenuFlyoutPresenterStyle = new Style(typeof(MenuFlyoutPresenter))
            {
                Setters = { new Setter(FrameworkElement.FlowDirectionProperty, FlowDirection.RightToLeft) },
            },
        };
        foreach (var a in actions)
        {
            if (a.Go is null)
            {
                // A null Go is a separator request, but a separator is never placed first or
                // directly after another one, so runs of separators collapse into one.
                if (menu.Items.Count > 0 && menu.Items[^1] is not MenuFlyoutSeparator)
                    menu.Items.Add(new MenuFlyoutSeparator());
                continue;
            }
            bool allowed = a.Gate is null || a.Gate.Ok;
            var item = new MenuFlyoutItem { Text = a.Label, MinWidth = 220 };
            // An item that is off is always drawn in the muted ink, even when it is also marked
            // Danger; the danger hue is used only for an enabled action.
            string? dangerBrush = !allowed ? "TalraraV5Ink3Brush" : a.Danger ? "TalraraV5DangerBrush" : null;
            if (dangerBrush is not null && Ui.B(dangerBrush) is { } tone)
            {
                item.Foreground = tone;
                // The Foreground alone is replaced by the theme brush on hover and on press, so
                // the same tone is also set for those two states to keep the colour steady.
                item.Resources["MenuFlyoutItemForegroundPointerOver"] = tone;
                item.Resources["MenuFlyoutItemForegroundPressed"] = tone;
            }
            if (!allowed)
            {
                string why = Refusal(a.Gate!);
                ToolTipService.SetToolTip(item, why);
                // The same words the toast and the tooltip carry, never a separate string.
                AutomationProperties.SetHelpText(item, why);
                // A refused item stays clickable so the reason can be shown as a toast; the
                // action's Go is never called on this path.
                item.Click += (_, _) => ctx.Toast($"{a.Label} — {why}", V5Tone.Note, null, null);
            }
            else { var go = a.Go; item.Click += (_, _) => go(); }
            menu.Items.Add(item);
        }
        return menu;
    }

    // === The archived working set ===========================================================

    /// <summary>The two-state archive filter chip.</summary>
    public static FrameworkElement BinChip(bool on, Action<bool> changed)
    {
        var chip = new ToggleButton(W("archive.filter"), on, changed).Element;
        chip.VerticalAlignment = VerticalAlignment.Center;
        chip.HorizontalAlignment = HorizontalAlignment.Left;
        ToolTipService.SetToolTip(chip, W("archive.filterHint"));
        return chip;
    }

    /// <summary>The archived working set's one explanation — a note banner saying what this list
    /// is, with a back button as part of the banner.</summary>
    public static FrameworkElement BinNote(string? text, Action back)
        => V5Parts.Banner(V5Tone.Note, W("archive.filter"), text ?? W("archive.filterHint"),
            actions: [Ui.Button(W("row.cancel"), V5ButtonKind.Outline, "close", back)],
            action: "undo");

    // === Archive, undo and restore ==========================================================

    /// <summary>Archive the rows a write named. Ok ➜ a success toast with an Undo when a
    /// <paramref name="restore"/> is given, then a refresh and a project reload; Queued ➜ a note
    /// toast and a refresh; anything else ➜ a refusal naming what blocked it.</summary>
    public static async Task ArchiveAsync<T>(V5Context ctx, string what,
        Func<Task<WriteOutcome<T>>> archive, Func<Task<WriteOutcome<T>>>? restore)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        ArgumentNullException.ThrowIfNull(archive);
        var r = await archive().ConfigureAwait(true);
        switch (r)
        {
            case WriteOutcome<T>.Ok:
                ctx.Toast(W("archive.done") + " " + what, V5Tone.Ok,
                    restore is null ? null : W("archive.undo"),
                    restore is null ? null : () => _ = UndoAsync(ctx, what, restore));
                ctx.Refresh();
                // The reload task is not awaited, so the archive call returns without waiting for
                // projects to reload.
                ctx.ReloadProjectsAsync(true);
                break;
            case WriteOutcome<T>.Queued:
                ctx.Toast(W("archive.queued"), V5Tone.Note, null, null);
                ctx.Refresh();
                break;
            default:
                ctx.Toast(W("archive.failed") + " — " + Failure(r), V5Tone.Blocked, null, null);
                break;
        }
    }

    /// <summary>The undo of an archive write — a failed or successful re-application each say what
    /// actually happened.</summary>
    private static async Task UndoAsync<T>(V5Context ctx, string what,
        Func<Task<WriteOutcome<T>>> restore)
    {
        var r = await restore().ConfigureAwait(true);
        // Queued counts as success here, the same as Ok, so a queued undo still reads as undone.
        ctx.Toast(r is WriteOutcome<T>.Ok or WriteOutcome<T>.Queued ? W("archive.undone") + " " + what : Failure(r),
            r is WriteOutcome<T>.Ok or WriteOutcome<T>.Queued ? V5Tone.Ok : V5Tone.Blocked, null, null);
        ctx.Refresh();
        ctx.ReloadProjectsAsync(true);
    }

    /// <summary>
    /// Restore an archived row and say what happened, the same way the archive half does.
    /// </summary>
    public static async Task RestoreAsync<T>(V5Context ctx, string what,
        Func<Task<WriteOutcome<T>>> restore)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        ArgumentNullException.ThrowIfNull(restore);
        var r = await restore().ConfigureAwait(true);
        // Like UndoAsync, Ok and Queued both report as restored; any other outcome is toasted
        // through Failure.
        ctx.Toast(r is WriteOutcome<T>.Ok or WriteOutcome<T>.Queued ? W("archive.restored") + " " + what : Failure(r),
            r is WriteOutcome<T>.Ok or WriteOutcome<T>.Queued ? V5Tone.Ok : V5Tone.Blocked, null, null);
        ctx.Refresh();
        ctx.ReloadProjectsAsync(true);
    }

    /// <summary>A failed ledger write, as a sentence: no raw code — the ledger's own words where it
    /// has them, and the fixed sentence only when there are none to give.</summary>
    public static string Failure<T>(WriteOutcome<T> o) => o switch
    {
        WriteOutcome<T>.Denied d => W("outcome.denied") + (d.Value.Who.Length > 0 ? " — " + W("outcome.deniedWho") + " " + d.Value.Who : string.Empty),
        WriteOutcome<T>.Locked l => l.Value.Reason + (l.Value.Correction.Kind.Length > 0
            ? " — " + W("locked.correctBy") + CorrectionLabel(l.Value.Correction.Kind) : string.Empty),
        WriteOutcome<T>.Blocked b => b.Value.Title,
        WriteOutcome<T>.Error e => e.Value.Words,
        _ => W("outcome.error"),
    };

    /// <summary>A save's outcome as a toast — Queued included — and an Error routed by its
    /// <see cref="ReadError.Field"/>: a field the page draws shows the error in place and no
    /// toast; any other failure is toasted, so errors are never invisible. Returns true for
    /// Ok / Queued.</summary>
    public static bool Saved<T>(V5Context ctx, WriteOutcome<T> o, string? saved = null,
        (string Label, Action Go)? then = null)
    {
        ArgumentNullException.ThrowIfNull(ctx);
        switch (o)
        {
            case WriteOutcome<T>.Ok:
                ctx.Toast(saved ?? W("outcome.saved"), V5Tone.Ok, then?.Label, then?.Go);
                ctx.Refresh();
                ctx.ReloadProjectsAsync(true);
                return true;
            case WriteOutcome<T>.Queued:
                // A healthy state, never an alarm.
                ctx.Toast(W("outcome.queued") + " — " + W("outcome.queuedText"), V5Tone.Note, null, null);
                ctx.Refresh();
                return true;
            // An Error naming a field is shown in place only when the page accepts it; if
            // PlaceFieldError returns false, the case does not match and the error falls through
            // to the toast below.
            case WriteOutcome<T>.Error { Value.Field: { Length: > 0 } field } e when ctx.PlaceFieldError(field, e.Value.Words):
                return false;
            default:
                ctx.Toast(Failure(o), V5Tone.Blocked, null, null);
                return false;
        }
    }

    // === Lock + correct =====================================================================

    /// <summary>The locked strip: a banner naming the lock, stating the rule's own refusal, and
    /// offering the ONE correcting <paramref name="go"/> that <paramref name="correct"/> names —
    /// enabled when it can run, and disabled with its reason when it cannot.</summary>
    public static FrameworkElement LockStrip(string title, string? text, CorrectionGate? correct, Action? go,
        string? goLabel = null)
    {
        var actions = new List<Button>();
        // A correction button appears only when both a kind and a handler exist; without a
        // handler, the refusal still shows in the body text.
        if (correct is { Kind: not null } c && go is not null)
        {
            var fix = Ui.Button(goLabel ?? CorrectionLabel(c.Kind), c.Ok ? V5ButtonKind.Primary : V5ButtonKind.Outline,
                null, c.Ok ? go : null);
            if (!c.Ok)
            {
                fix.IsEnabled = false;
                // Disabled buttons give no click feedback, so the reason goes on the tooltip.
                ToolTipService.SetToolTip(fix, Refusal(c.AsGate));
            }
            actions.Add(fix);
        }
        // The separator dash is added only when text came before it, so a body made of the refusal
        // alone does not start with a dash.
        string refusal = correct is { Ok: false, Kind: not null } r
            ? (text is { Length: > 0 } ? " — " : string.Empty) + Refusal(r.AsGate)
            : string.Empty;
        string body = (text ?? string.Empty) + refusal;
        // An empty body is passed as null so the banner draws no empty text line.
        return V5Parts.Banner(V5Tone.Neutral, W("locked.lead") + " · " + title, body.Length > 0 ? body : null,
            actions: actions.Count > 0 ? actions : null,
            action: "lock");
    }

    // === Entry fields =======================================================================

    /// <summary>A text entry for a dialog; a multiline one accepts returns and wraps.</summary>
    public static TextBox Text(string header, string? value = null, bool multiline = false, string? hint = null)
        => new()
        {
            Header = header,
            Text = value ?? string.Empty,
            PlaceholderText = hint ?? string.Empty,
            AcceptsReturn = multiline,
            TextWrapping = multiline ? TextWrapping.Wrap : TextWrapping.NoWrap,
            MinHeight = multiline ? 88 : 0,
        };

    /// <summary>A numeric entry — grouping is applied once focus leaves the box, so typing is
    /// never reformatted mid-way. <see cref="Dec"/> reads the value back.</summary>
    public static TextBox Number(string header, decimal? value = null, string? hint = null)
    {
        var t = new TextBox
        {
            Header = header,
            Text = value is { } v ? EntryNumbers.Group(v) : string.Empty,
            PlaceholderText = hint ?? string.Empty,
            InputScope = new InputScope { Names = { new InputScopeName(InputScopeNameValue.Number) } },
            TextAlignment = TextAlignment.Right,
        };
        t.LostFocus += (_, _) =>
        {
            // Group returns null for text it cannot read; the box is then left as typed, and it is
            // rewritten only when the grouped form differs.
            string? g = EntryNumbers.Group(t.Text);
            if (g is not null && g != t.Text) t.Text = g;
        };
        return t;
    }

    /// <summary>A date field for a CRUD sheet, capped at <paramref name="max"/> for a field that
    /// may never date ahead; a starting value past the cap is clamped to it.</summary>
    public static IsoDatePicker Date(string header, DateTimeOffset? value = null, DateTimeOffset? max = null)
    {
        var picker = new IsoDatePicker { Header = header };
        if (max is { } cap) picker.MaxDate = cap;
        // A starting date later than the cap is replaced by the cap, so the picker never opens on
        // a value its own MaxDate forbids; a null value stays null.
        picker.Date = value is { } v1 && max is { } ma1 && v1 > ma1 ? ma1 : value;
        return picker;
    }

    /// <summary>The decimal a numeric entry holds, or null when it is blank/unreadable — distinct
    /// from 0, so a caller that defaults on null sees the difference.</summary>
    public static decimal? Dec(TextBox t)
    {
        ArgumentNullException.ThrowIfNull(t);
        // Blank or unreadable text gives null rather than 0, so callers can tell "no value" from
        // zero.
        return EntryNumbers.Parse(t.Text);
    }

    /// <summary>A dropdown for a CRUD sheet; the first option is selected when
    /// <paramref name="selected"/> matches none.</summary>
    public static ComboBox Choice(string header, IReadOnlyList<(string Key, string Label)> options, string? selected = null)
    {
        var c = new ComboBox { Header = header, MinWidth = 240, HorizontalAlignment = HorizontalAlignment.Stretch };
        foreach (var (key, label) in options)
            c.Items.Add(new ComboBoxItem { Content = label, Tag = key });
        // FindIndex returns -1 when no key matches, including a null selected; Math.Max turns that
        // into 0 so the first option is chosen. With an empty options list the index is still 0.
        c.SelectedIndex = Math.Max(0, options.ToList().FindIndex(o => o.Key == selected));
        return c;
    }

    /// <summary>The chosen option's key, or null (nothing selected — e.g. an empty list).
    /// Reads from the ComboBoxItem Tag, so the key need not resemble the caption.</summary>
    public static string? Key(ComboBox c)
        => ((ComboBoxItem?)c?.SelectedItem)?.Tag as string;

    /// <summary>A quiet note — the same <see cref="Ui.Why">Why row</see> the locked strip uses, so
    /// the tone of a CRUD refusal and of a trust block cannot drift apart.</summary>
    public static FrameworkElement Note(V5Tone tone, string text)
        => Ui.Why(tone, text);
}

public static class DesignSwitch
{
    public static Action<DesignMode>? Request { get; set; }
}
