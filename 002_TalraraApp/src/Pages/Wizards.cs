/*
 * FlowArgs carries a flow id and an optional start step. FlowRail draws Stages as a horizontally
 * scrolling row of pill-shaped steps with chevrons between them. Stages before Current show a
 * check, Current gets its own surface, outline and accessible name, and the rest show muted
 * numbers. Set Stages and Current, then call Render, which rebuilds the row from scratch.
 */
#pragma warning disable CS1591 // internal
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design;
using static Talrara.Design.Kit;

namespace Talrara.App.Pages;

/// <summary>معطى فتح المعالج: معرّف التسلسل والخطوة التي يبدأ منها.</summary>
public sealed record FlowArgs(string FlowId, string? Start = null);

/// <summary>شريط التسلسل: ما تمّ مُعلّم، والحاليّ ظاهر.</summary>
public sealed class FlowRail : UserControl
{
    private readonly StackPanel _row = new()
    {
        Orientation = Orientation.Horizontal, Spacing = 8,
        VerticalAlignment = VerticalAlignment.Center,
    };

    public FlowRail()
    {
        // Only horizontal scrolling is enabled, so a long rail scrolls sideways instead of growing
        // taller.
        var scroll = new ScrollViewer
        {
            Content = _row, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
            HorizontalScrollMode = ScrollMode.Auto,
        };
        Content = scroll;
        IsTabStop = false;
    }

    public IReadOnlyList<string> Stages { get; set; } = [];
    public string? Current { get; set; }

    public void Render()
    {
        _row.Children.Clear();
        // The index is -1 when Current is null, Stages is empty or the name is absent, and then
        // every stage is drawn muted and numbered. With duplicate names the first match wins. For
        // Stages [A, B, C] with Current B, at is 1: A gets a check, B is current and C shows 3.
        var at = Current is null || Stages.Count == 0 ? -1 : new List<string>(Stages).IndexOf(Current);
        for (var i = 0; i < Stages.Count; i++)
        {
            var done = at >= 0 && i < at;
            var current = i == at;
            var key = current ? "TalraraInkPrimaryBrush" : done ? "TalraraSignalOkBrush" : "TalraraInkMutedBrush";
            var dot = new StackPanel
            {
                Orientation = Orientation.Horizontal, Spacing = 4,
                Children =
                {
                    done ? TalraraIcon.Of("check", 16, "TalraraSignalOkBrush")
                         : new Num { Value = i + 1, Size = NumSize.Compact, Tone = current ? Tone.Ok : Tone.Muted },
                    Text(Stages[i], type: Tokens.Type.LabelSm, brushKey: key, bold: current),
                },
            };
            // The current stage carries its own surface and outline, so the mark is
            // not colour alone.
            var step = new Border
            {
                Background = TalraraTheme.Brush(this, current ? "TalraraSurfaceSelectedBrush" : "TalraraSurfaceSunkenBrush"),
                BorderBrush = TalraraTheme.Brush(this, current ? "TalraraAccentBrush" : "TalraraRuleSoftBrush"),
                BorderThickness = new Thickness(Tokens.BorderThin),
                CornerRadius = new CornerRadius(Tokens.RadiusPill),
                Padding = new Thickness(12, 4, 12, 4),
                Child = dot,
            };
            // Screen readers hear the current step named with a suffix, instead of relying on its
            // styling.
            if (current)
                AutomationProperties.SetName(step, Stages[i] + "، الخطوة الحالية");
            _row.Children.Add(step);
            // A chevron goes between steps but not after the last, so n stages get n-1 chevrons.
            if (i + 1 < Stages.Count)
                _row.Children.Add(TalraraIcon.Of("chevron-end", 16, "TalraraInkMutedBrush"));
        }
    }
}
