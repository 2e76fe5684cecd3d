/*
 * Immutable records that carry the wording, icons and layout figures for skeleton, empty, error,
 * connection and locked states; they only hold values and define no behaviour.
 */
using System.Collections.Generic;
using System.IO;
using Talrara.App.Data;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App;

/// <summary>
/// Columns and Depths are read-only lists held alongside Count and Height.
/// </summary>
public sealed record SkeletonBlock(string Kind, int Count, double Height, IReadOnlyList<int> Columns, IReadOnlyList<int> Depths);

public sealed record StateAction(string Label, string Icon, string Variant);

public sealed record LimitFigure(string Label, IReadOnlyList<FigurePart> Value, bool Over);

public sealed record EmptyCopy(string Icon, string Title, string Text, string Action, string ActionIcon, string Alt);
public sealed record ErrorCopy(string Title, string Text, string Alt);
/// <summary>
/// Progress is nullable, so a connection state can be built without any progress value.
/// </summary>
public sealed record ConnectionCopy(string Title, string Text, int Queued, double? Progress);

public sealed record LockedCopy(string Icon, string Title, string Text, string Path, IReadOnlyList<StateAction> Actions);
