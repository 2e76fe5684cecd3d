/*
 * Shows an estimator the facts behind a variation while it is being entered, and provides a
 * pill-shaped on/off button. VariationPreviewBox.Update redraws the chosen line's current quantity
 * and rate. It then waits 350 ms before asking the contract client for a preview. Each reply is
 * checked against a request counter so that only the newest one is drawn. The preview query comes
 * from Query, and the reply is drawn through Show or a one-line status from Say.
 */
namespace Talrara.App.V5;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;
using Windows.System;

/// <summary>The side the estimator reads while choosing. Facts only.</summary>
public sealed class VariationPreviewBox
{
    private readonly V5Context _ctx;
    private readonly string _project;
    /// <summary>
    /// Pending debounce timer; Update cancels it so that only the last call within 350 ms reaches
    /// the server.
    /// </summary>
    private DispatcherQueueTimerHandle? _wait;
    /// <summary>
    /// Request counter. Update sets mine to its new value, and AskAsync drops any reply whose
    /// number no longer matches. For example, calls 1 and 2 are made, then reply 1 arrives late and
    /// is ignored.
    /// </summary>
    private int _asked;
    /// <summary>
    /// _item holds the selected line's facts and _value holds the preview or status text; each is
    /// cleared before being refilled.
    /// </summary>
    private readonly StackPanel _item = new() { Spacing = 2 };
    private readonly StackPanel _value = new() { Spacing = 4 };

    public VariationPreviewBox(V5Context ctx, string project, FormSlots form)
    {
        ArgumentNullException.ThrowIfNull(form);
        _ctx = ctx;
        _project = project;
        var box = Ui.Box(Ui.Stack(8,
            Ui.Text(C.T("shell:entry.variation.previewTitle"), V5Style.Small, "TalraraV5Ink2Brush", true, italic: true),
            _item,
            Ui.Hairline(),
            _value), "TalraraV5SunkenBrush", null, TokensV5.Radius.Control, new(12));
        box.MinHeight = 148;
        box.Margin = new(0, 0, 0, 14);
        View = box;
    }

    public FrameworkElement View { get; }

    public void Update(EntryChecks.VariationInput input, BoqLine? line, bool previewable)
    {
        ArgumentNullException.ThrowIfNull(input);
        _item.Children.Clear();
        // New items have no existing line, so their line facts are never shown even when a line is
        // passed.
        if (input.Kind != "new-item" && line is not null)
        {
            TextBlock desc = Ui.Prose(line.Desc, V5Style.Body, "TalraraV5Ink2Brush");
            desc.MaxLines = 1;
            desc.TextTrimming = TextTrimming.CharacterEllipsis;
            _item.Children.Add(desc);
            _item.Children.Add(Ui.Row(6,
                Ui.Text(C.T("contract:crud.variation.effective"), V5Style.Caption, "TalraraV5Ink2Brush"),
                Ui.Qty(line.Effective, line.UnitText, V5Style.Caption),
                Ui.Text("·", V5Style.Caption, "TalraraV5Ink3Brush", italic: true),
                Ui.Text(C.T("contract:crud.variation.currentRate"), V5Style.Caption, "TalraraV5Ink2Brush"),
                Ui.Money(line.Rate, V5Style.Caption)));
        }
        // The counter is bumped before the offline and waiting exits as well, so a reply still in
        // flight cannot overwrite their message.
        _wait?.Cancel();
        int mine = ++_asked;
        var client = _ctx.Client;
        // Previews need the contract client; any other client shows the offline message.
        if (client is not IContractClient r4)
        {
            Say(C.T("shell:entry.variation.previewOffline"));
            return;
        }
        if (!previewable)
        {
            Say(C.T("shell:entry.variation.previewWaiting"));
            return;
        }
        Say(C.T("shell:entry.variation.previewBusy"));
        VariationPreviewQuery query = Query(input);
        // The timer runs on the view's dispatcher queue, so AskAsync starts on the UI thread.
        _wait = DispatcherQueueTimerHandle.After(View.DispatcherQueue, TimeSpan.FromMilliseconds(350),
            () => AskAsync(r4, query, mine));
    }

    /// <summary>The exact source of the read. Malformed numbers become absent values; the mediator
    /// never receives a local fallback it can mistake for a server fact.</summary>
    public static VariationPreviewQuery Query(EntryChecks.VariationInput input)
    {
        ArgumentNullException.ThrowIfNull(input);
        // A rate variation sends no quantity and takes its rate from NewRate. A new item sends
        // both quantity and NewItemRate, and any other kind sends only a quantity. For example,
        // kind "rate" gives Qty null.
        bool rate = input.Kind == "rate";
        bool newItem = input.Kind == "new-item";
        return new(
            input.Kind,
            input.Code.Trim(),
            rate ? null : EntryBounds.Qty(input.Qty, true).Value,
            rate ? EntryBounds.Rate(input.NewRate, true, true).Value
                : newItem ? EntryBounds.Rate(input.NewItemRate, true, true).Value : null);
    }

    private async Task AskAsync(IContractClient r4, VariationPreviewQuery q, int mine)
    {
        // ConfigureAwait(true) resumes on the UI context, which the child-collection edits below
        // rely on.
        ReadOutcome<VariationPreview?> got = await r4.PreviewVariationAsync(_project, q).ConfigureAwait(true);
        if (mine != _asked) { return; }
        switch (got)
        {
            // This case comes first, so a non-empty Problem replaces the figures entirely. An
            // empty Problem falls through to Show, while an Ok with a null Value reaches the
            // default case.
            case ReadOutcome<VariationPreview?>.Ok { Value.Problem: { } problem and not ""}:
                _value.Children.Clear();
                _value.Children.Add(Ui.Why(V5Tone.Alert, problem));
                break;
            case ReadOutcome<VariationPreview?>.Ok { Value: { } preview }:
                Show(preview);
                break;
            case ReadOutcome<VariationPreview?>.Denied:
                // A denied read shows a fixed Arabic prefix followed by the localized text naming
                // who may read it.
                Say("يقرأها " + C.T("contract:variations.withheldWho"));
                break;
            default:
                Say(C.T("shell:entry.variation.previewOffline"));
                break;
        }
    }

    /// <summary>
    /// Renders the server's figures. A missing total shows a dash, and rate variations show only
    /// the new rate while other kinds show quantity × rate.
    /// </summary>
    private void Show(VariationPreview p)
    {
        _value.Children.Clear();
        string unit = p.UnitText;
        bool rate = p.Kind == "rate";
        _value.Children.Add(Ui.Row(8,
            Ui.Text(C.T("contract:detail.value"), V5Style.Small, "TalraraV5Ink2Brush"),
            p.Value is decimal v ? Ui.Money(v, V5Style.Emphasis, null, true, 0, "د.ع", true)
                                  : Ui.Text("—", V5Style.Emphasis, "TalraraV5Ink3Brush", italic: true)));
        _value.Children.Add(rate
            ? Ui.Row(6,
                Ui.Text(C.T("shell:entry.variation.previewRate"), V5Style.Caption, "TalraraV5Ink2Brush", italic: true),
                p.NewRate is decimal r0 ? Ui.Money(r0, V5Style.Caption) : null!)
            : Ui.Row(4,
                Ui.Text(C.T("shell:entry.variation.previewQtyRate"), V5Style.Caption, "TalraraV5Ink2Brush"),
                Ui.Text(":", V5Style.Caption, "TalraraV5Ink3Brush", italic: true),
                Ui.Qty(p.Qty, unit, V5Style.Caption),
                Ui.Text("×", V5Style.Caption, "TalraraV5Ink3Brush", italic: true),
                Ui.Money(p.Rate, V5Style.Caption)));
        // Before/after effective quantities are shown only when the server sends both.
        if (p.EffectiveBefore is decimal b && p.EffectiveAfter is decimal a)
        {
            _value.Children.Add(Ui.Row(6,
                Ui.Text(C.T("shell:entry.variation.effectiveBefore"), V5Style.Caption, "TalraraV5Ink2Brush"),
                Ui.Qty(b, unit, V5Style.Caption),
                Ui.Text("←", V5Style.Caption, "TalraraV5Ink3Brush", italic: true),
                Ui.Text(C.T("shell:entry.variation.effectiveAfter"), V5Style.Caption, "TalraraV5Ink2Brush"),
                Ui.Qty(a, unit, V5Style.Caption, null, true)));
        }
    }

    private void Say(string words)
    {
        _value.Children.Clear();
        _value.Children.Add(Ui.Text(words, V5Style.Caption, "TalraraV5Ink2Brush", italic: true));
    }
}

/// <summary>A V5 on/off control that remains a button to Narrator and still reads on work surfaces.</summary>
public sealed class ToggleButton
{
    /// <summary>
    /// The look is fixed from on at construction. A click reports !on to changed and leaves the
    /// control as it is, so the caller must rebuild it to show the new state.
    /// </summary>
    public ToggleButton(string label, bool on, Action<bool> changed)
    {
        ArgumentNullException.ThrowIfNull(changed);
        Grid shell = new()
        {
            Padding = new(12, 4, 12, 4),
            CornerRadius = new(TokensV5.Radius.Pill),
            MinHeight = 32,
        };
        shell.BorderThickness = new(1);
        shell.BorderBrush = Ui.B(on ? "TalraraV5ActionBrush" : "TalraraV5LineStrongBrush");
        shell.Background = Ui.B(on ? "TalraraV5ActionQuietBrush" : "TalraraV5PanelBrush");
        StackPanel row = Ui.Row(6,
            on ? Ui.Glyph("check", 14, "TalraraV5ActionStrongBrush") : null!,
            Ui.Text(label, V5Style.Small, on ? "TalraraV5ActionStrongBrush" : "TalraraV5Ink2Brush",
                bold: on));
        shell.Children.Add(row);
        Element = Ui.Clickable(shell, () => changed(!on), label);
        // Narrator hears "pressed" only while on, and an empty status otherwise.
        AutomationProperties.SetItemStatus(shell, on ? "pressed" : string.Empty);
    }

    public FrameworkElement Element { get; }
}
