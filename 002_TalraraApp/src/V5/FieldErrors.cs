using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Talrara.Design.V5;
using Windows.Foundation;

namespace Talrara.App.V5;

/// <summary>
/// The app's one way to put a server field error under the field that caused it.
///
/// The server names the field in every rejection. Two halves make up the contract:
///
///   1. <see cref="Bind"/> stamps a control with its field name (its <c>snake_case</c> wire
///      name) as its Automation Id, e.g. <c>field:full_name</c>.
///   2. <see cref="Place"/> walks an already-built tree for that id, sets the control's
///      <c>Description</c> to the server's words, and focuses the control.
///
/// None of this runs a validator. The client's checks stay where they are.
/// </summary>
public static class FieldErrors
{
    private const string Prefix = "field:";

    // The description a control had before the first server error still awaiting an edit.
    private static readonly ConditionalWeakTable<Control, object?> Pending = new();

    /// <summary>
    /// Names <paramref name="control"/> for a server validation envelope. Returns the
    /// control, so the call can wrap the control where it is built:
    /// <c>FieldErrors.Bind(b.TextBox(...), "full_name")</c>.
    /// </summary>
    public static T Bind<T>(T control, string field) where T : Control
    {
        ArgumentNullException.ThrowIfNull(control);
        // The id is the prefix plus the wire name, so "full_name" becomes "field:full_name". Place
        // must get the same field string, because matching is exact.
        AutomationProperties.SetAutomationId(control, Prefix + field);
        return control;
    }

    /// <summary>
    /// Places the server's words under the control carrying <paramref name="field"/>'s name,
    /// and puts the keyboard there.
    ///
    /// Returns false when the field has no control in the tree, or its control is not a
    /// text box, combo box or date picker.
    ///
    /// The words go in the control's <c>Description</c>, and the first edit of the control
    /// puts its previous description back.
    /// </summary>
    public static bool Place(DependencyObject root, string field, string words)
    {
        var target = Find(root, Prefix + field);
        // A field with no bound control is reported with false, and nothing is focused.
        if (target is null) return false;

        // The caption is built before the type check. For an unsupported control it is simply
        // dropped.
        var text = Ui.Text(words, V5Style.Caption, "TalraraV5DangerBrush", false, true);
        text.TextWrapping = TextWrapping.Wrap;

        switch (target)
        {
            case TextBox t:
                var before = Pending.TryGetValue(t, out var held) ? held : t.Description;
                Pending.AddOrUpdate(t, before);
                t.Description = text;
                // A server error is a statement about the value it had. Once the
                // user is producing a new one, the statement is out of date —
                // clear it, and let the client's own rule speak again.
                TextChangedEventHandler? onText = null;
                // The handler variable starts as null so the lambda can refer to itself and
                // unsubscribe after the first edit. The restore therefore runs once, putting back
                // the description captured just above.
                onText = (_, _) => { t.Description = before; Pending.Remove(t); t.TextChanged -= onText; };
                t.TextChanged += onText;
                break;
            case ComboBox c:
                var bc = Pending.TryGetValue(c, out var heldC) ? heldC : c.Description;
                Pending.AddOrUpdate(c, bc);
                c.Description = text;
                SelectionChangedEventHandler? onSelection = null;
                onSelection = (_, _) => { c.Description = bc; Pending.Remove(c); c.SelectionChanged -= onSelection; };
                c.SelectionChanged += onSelection;
                break;
            case IsoDatePicker d:
                var bd = Pending.TryGetValue(d, out var heldD) ? heldD : d.Description;
                Pending.AddOrUpdate(d, bd);
                d.Description = text;
                TypedEventHandler<IsoDatePicker, IsoDateChangedEventArgs>? onDate = null;
                onDate = (_, _) => { d.Description = bd; Pending.Remove(d); d.DateChanged -= onDate; };
                d.DateChanged += onDate;
                // A date picker moves focus to its own inner field and returns early, skipping the
                // generic Focus call below.
                d.FocusField();
                return true;
            default:
                return false;
        }

        target.Focus(FocusState.Programmatic);
        return true;
    }

    /// <summary>Depth-first search for the control carrying the Automation Id.</summary>
    private static Control? Find(DependencyObject root, string id)
    {
        // The root itself is checked first. Search is depth-first in child order, so when two
        // controls share an id, the first one reached wins.
        if (root is Control c && AutomationProperties.GetAutomationId(c) == id) return c;

        // Only panels, borders, scroll viewers and content controls are descended into. A control
        // reachable only through another kind of container is not found, and Place returns false.
        IEnumerable<DependencyObject> children = root switch
        {
            Panel p             => p.Children,
            Border b when b.Child is not null                  => new List<DependencyObject> { b.Child },
            ScrollViewer s when s.Content is DependencyObject e => new List<DependencyObject> { e },
            ContentControl cc when cc.Content is DependencyObject e => new List<DependencyObject> { e },
            _ => Array.Empty<DependencyObject>(),
        };

        foreach (var child in children)
            if (Find(child, id) is { } hit) return hit;

        return null;
    }
}
