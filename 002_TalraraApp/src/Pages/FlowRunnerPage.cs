/*
 * Runs one catalogued flow as a small state machine: `_flow` and `_stepId` name the current step,
 * and `_walked` holds the steps already left. `Initialize` resets that state, `Go` pushes onto the
 * trail and `HopTo` truncates it. Each of them ends in `Render`, which rebuilds the header, rail,
 * trail chips and step body from the current state. The constructor only lays out the four rows,
 * so the page stays blank until `Initialize` or a navigation calls `Render`.
 */
namespace Talrara.App.Pages;

using Talrara.Design;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

/// <summary>Walks a catalogued flow step by step: a header with the flow's
/// step count, the stage rail, a trail of the steps walked so far (each one a
/// way back) and the current step's body with its actions.</summary>
public sealed class FlowRunnerPage : Page
{
    private readonly PageHeader _header = new();
    private readonly FlowRail _rail = new();
    private readonly StackPanel _trail = Kit.Row(4);
    private readonly ContentPresenter _stage = new();

    /// <summary>
    /// Each entry pairs the step that was left with the label of the action that left it, so a chip
    /// reads as the action but returns to the step where it was pressed.
    /// </summary>
    private readonly List<(string StepId, string Label)> _walked = [];
    private FlowDef _flow = FlowDefs.For("f1");
    private string _stepId = "welcome";

    public FlowRunnerPage()
    {
        Grid root = new();
        root.RowDefinitions.Add(new() { Height = GridLength.Auto });
        root.RowDefinitions.Add(new() { Height = GridLength.Auto });
        root.RowDefinitions.Add(new() { Height = GridLength.Auto });
        root.RowDefinitions.Add(new() { Height = new GridLength(1, GridUnitType.Star) });
        Grid.SetRow(_header, 0);
        Grid.SetRow(_rail, 1);
        Grid.SetRow(_trail, 2);
        Grid.SetRow(_stage, 3);
        root.Children.Add(_header);
        root.Children.Add(_rail);
        root.Children.Add(_trail);
        root.Children.Add(_stage);
        Content = root;
    }

    /// <summary>The route seam: the navigator passes the flow and an optional
    /// start step; without one the page lands on the flow's entry step.</summary>
    public void Initialize(FlowArgs args)
    {
        ArgumentNullException.ThrowIfNull(args);
        _flow = FlowDefs.For(args.FlowId);
        // The start step is not checked here; an id missing from the flow's steps makes `Render`'s
        // dictionary lookup throw.
        _stepId = args.Start ?? _flow.Entry;
        _walked.Clear();
        Render();
    }

    private void Go(FlowAction a)
    {
        // An action with no target, an empty target or an unknown step id does nothing: the trail
        // is untouched and nothing re-renders.
        if (a.To is { Length: > 0 } to && _flow.Steps.ContainsKey(to))
        {
            _walked.Add((_stepId, a.Label));
            _stepId = to;
            Render();
        }
    }

    private void HopTo(int index)
    {
        (string stepId, string _) = _walked[index];
        // Everything from `index` onward is dropped. With a trail of A, B, C and index 1, the page
        // returns to B and the trail keeps only A.
        _walked.RemoveRange(index, _walked.Count - index);
        _stepId = stepId;
        Render();
    }

    private void Render()
    {
        FlowStep step = _flow.Steps[_stepId];

        _header.Title = _flow.Title;
        _header.Subtitle = _flow.Subtitle;
        // The badge shows the flow's total step count, not the position of the current step.
        _header.Status = new Badge { Count = _flow.Steps.Count, Tone = Tone.Info };

        _rail.Stages = _flow.Stages;
        _rail.Current = step.Stage;
        _rail.Render();

        // The trail is rebuilt from scratch on every render, so its chip indexes always match
        // `_walked`.
        _trail.Children.Clear();
        for (int i = 0; i < _walked.Count; i++)
        {
            // The copy gives each handler its own index; the shared `for` variable would equal the
            // final count by the time a chip is clicked.
            int index = i;
            TalraraButton chip = TalraraButton.Of(_walked[i].Label, ButtonVariant.Ghost, null,
                (_, _) => HopTo(index));
            _trail.Children.Add(chip);
            _trail.Children.Add(TalraraIcon.Of("chevron-end", 16, "TalraraInkMutedBrush"));
        }
        // The last chip always restarts the flow: it clears the trail and returns to the entry
        // step.
        _trail.Children.Add(TalraraButton.Of("من البداية", ButtonVariant.Ghost, "repeat",
            (_, _) => { _walked.Clear(); _stepId = _flow.Entry; Render(); }));

        _stage.Content = new ScrollViewer { Content = new Border { Child = Body(step), Padding = new(24) } };
    }

    private FrameworkElement Body(FlowStep step)
    {
        // A null or unrecognised tone string falls back to neutral.
        Tone tone = step.Tone switch { "ok" => Tone.Ok, "warn" => Tone.Warn, "danger" => Tone.Danger, _ => Tone.Neutral };
        StackPanel header = Kit.Row(12,
            TalraraIcon.Of(step.Icon ?? "info", 24, TalraraIcon.BrushFor(tone)),
            Kit.Stack(4,
                step.LeadKicker is { Length: > 0 } k
                    ? Kit.Text(k, Tokens.Type.LabelSm, "TalraraInkMutedBrush") : new Border(),
                Kit.Prose(step.Title, Tokens.Type.Heading, "TalraraInkPrimaryBrush", wrap: true)));

        StackPanel inner = Kit.Stack(16, header);

        if (step.Lead is { Length: > 0 } body)
            inner.Children.Add(Kit.Prose(body, Tokens.Type.Body, "TalraraInkSecondaryBrush"));

        // Final steps get a sunken strip that names their stage.
        if (step.Final)
            inner.Children.Add(Kit.Surface(
                Kit.Row(8,
                    TalraraIcon.Of("layers", 16, "TalraraInkMutedBrush"),
                    Kit.Text($"معاينة الخطوة: {step.Stage}", Tokens.Type.LabelSm, "TalraraInkMutedBrush")),
                tone: "TalraraSurfaceSunkenBrush", border: "TalraraRuleSoftBrush", radius: 4));

        if (step.Support is { Length: > 0 } note)
            inner.Children.Add(Kit.Row(8,
                TalraraIcon.Of("info", 16, "TalraraInkMutedBrush"),
                Kit.Prose(note, Tokens.Type.LabelSm, "TalraraInkMutedBrush")));

        StackPanel actions = Kit.Row(8);
        // Buttons are added in reverse of the step's listed order.
        foreach (FlowAction a in step.Actions.Reverse())
        {
            FlowAction captured = a;
            actions.Children.Add(TalraraButton.Of(
                a.Label, TalraraButton.VariantOf(a.Variant), a.Icon, (_, _) => Go(captured)));
        }
        inner.Children.Add(actions);

        // A null or unknown surface value falls through to the centred card.
        return step.Surface switch
        {
            "screen" => Kit.Stack(16, Kit.Surface(inner, tone: "TalraraSurfacePageBrush",
                padding: new(0))),
            "wide" => Kit.Surface(inner, tone: "TalraraSurfaceRaisedBrush",
                border: "TalraraRuleSoftBrush", radius: 6, padding: new(24)),
            "plain" => inner,
            _ => WrapCard(inner, tone),
        };
    }

    private static Border WrapCard(UIElement body, Tone tone)
    {
        Border card = Kit.Surface(body, tone: "TalraraSurfaceRaisedBrush",
            border: tone == Tone.Neutral ? "TalraraRuleSoftBrush" : TalraraTheme.BrushKeyFor(tone),
            radius: 6, padding: new(24));
        // The card's width is capped at 760 and it is centred, so a wide window does not stretch
        // it.
        card.MaxWidth = 760;
        card.HorizontalAlignment = HorizontalAlignment.Center;
        return card;
    }
}
