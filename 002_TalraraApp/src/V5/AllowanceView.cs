/*
 * Builds WinUI elements that show how much of a limited project allowance is used: a sentence
 * whose minute counts stand out, a thin bar split by the used share, and a stack of both. Each
 * returns null when there is nothing to show, names itself for screen readers with
 * BillingModel.UsedName, and turns to the danger brush when the allowance is full.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.App.Data;
using Talrara.Design;
using Talrara.Design.V5;

namespace Talrara.App.V5;

/// <summary>
/// المتبقي من الحزمة: نص وشريط استهلاك، بلون الخطر حين تمتلئ الحزمة.
/// </summary>
public static class AllowanceView
{
    /// <summary>
    /// نص الاستهلاك، والأرقام فيه بارزة. لا شيء إن لم تكن الحزمة محدودة.
    /// </summary>
    public static FrameworkElement? Sentence(ProjectAllowanceInfo? a, V5Style style = V5Style.BodyEmph, string? ink = null)
    {
        if (a is null || !a.Limited) return null;
        // A given ink overrides the brush choice.
        string id = ink ?? (a.Full ? "TalraraV5DangerBrush" : "TalraraV5InkBrush");

        var p = Ui.Row(4);
        p.VerticalAlignment = VerticalAlignment.Center;
        // A part with minutes becomes a figure and other parts plain text; BodyEmph becomes
        // FigureEmph so the numbers stand out.
        foreach (var (text, minutes) in BillingModel.UsedParts(a))
            p.Children.Add(minutes is long m
                ? Ui.Figure(m, 0, style == V5Style.BodyEmph ? V5Style.FigureEmph : style, id, true, false, true)
                : (UIElement)Ui.Text(text, style, id));
        AutomationProperties.SetName(p, BillingModel.UsedName(a));
        return p;
    }

    /// <summary>شريط الاستهلاك.</summary>
    public static FrameworkElement? Bar(ProjectAllowanceInfo? a, double width = 220)
    {
        if (BillingModel.Fill(a) is not { } f) return null;
        var track = new Grid
        {
            Width = width, Height = 6, HorizontalAlignment = HorizontalAlignment.Left,
            CornerRadius = new CornerRadius(TokensV5.Radius.Pill),
            Background = Ui.B("TalraraV5SunkenBrush"),
        };
        // With a fill of 0.3, the columns get weights 0.3 and 0.7, so the used part covers 30% of
        // the width; the 0.0001 floor keeps both weights above zero at 0 or 1.
        track.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(f, 0.0001), GridUnitType.Star) });
        track.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Math.Max(1 - f, 0.0001), GridUnitType.Star) });

        // No column is set, so this border sits in column 0, the used share.
        var used = new Border
        {
            CornerRadius = new CornerRadius(TokensV5.Radius.Pill),
            Background = Ui.B(a!.Full ? "TalraraV5DangerBrush" : "TalraraV5ActionBrush"),
        };
        track.Children.Add(used);
        AutomationProperties.SetName(track, BillingModel.UsedName(a));
        return track;
    }

    /// <summary>نص وشريط معاً.</summary>
    public static FrameworkElement? Line(ProjectAllowanceInfo? a, V5Style style = V5Style.Footnote)
        => Sentence(a, style) is { } s ? Ui.Stack(6, s, Bar(a)!) : null;
}
