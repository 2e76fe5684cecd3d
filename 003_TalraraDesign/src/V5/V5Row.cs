using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
namespace Talrara.Design.V5;
 
/// <summary>
/// A list row: an ordered set of cell content, with optional behaviours around the strip as a
/// whole — an open action, an edge tone, a full-width note, a selected flag, an overflow
/// menu, edit and delete actions, and labels for the menu and the edit entry.
/// </summary>
public sealed record V5Row(
    IReadOnlyList<FrameworkElement> Cells,
    Action? OnOpen = null,
    V5Tone? Edge = null,
    FrameworkElement? Note = null,
    bool Selected = false,
    FlyoutBase? Menu = null,
    Action? OnEdit = null,
    Action? OnDelete = null,
    string? MenuLabel = null,
    string? EditLabel = null)
{
    /// <summary>
    /// The same row for callers that name its parts otherwise: the open action as action, onOpen
    /// or onActivate; the edge tone as tone, entail or RowTone; the note as why, word or notes; the
    /// selected flag as selected, current or emphasis.
    /// </summary>
    public V5Row(IEnumerable<FrameworkElement> cells, Action? action = null, V5Tone? tone = null, FrameworkElement? why = null,
        bool selected = false, Action? onOpen = null, Action? onActivate = null, bool current = false, bool emphasis = false,
        V5Tone? entail = null, V5Tone? RowTone = null, FrameworkElement? word = null, FrameworkElement? notes = null)
        : this([.. cells], action ?? onOpen ?? onActivate, tone ?? entail ?? RowTone, why ?? word ?? notes, selected || current || emphasis)
    {
    }
}
