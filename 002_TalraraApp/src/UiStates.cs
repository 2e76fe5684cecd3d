/*
 * Immutable records hold the denied-state and limit-state copy, and ScreenManifest groups them
 * with each screen's skeleton and other non-happy-state copy.
 */
using System.Collections.Generic;

namespace Talrara.App;

/// <summary>
/// Record equality compares the Regions and Figures lists by reference, not by their contents.
/// </summary>
public sealed record DeniedCopy(
    string Mode, string Region, string Who, string WhoShort, string Text, string Keep,
    bool GateMoney, IReadOnlyList<string> Regions);

public sealed record LimitCopy(
    string Title, IReadOnlyList<LimitFigure> Figures, string Text,
    IReadOnlyList<string> Paths, string Action);

// One screen: skeleton and copy for non-happy states, nothing per widget.
public sealed record ScreenManifest(
    string Id, string Label, string Nav, bool Mobile, bool OwnChrome,
    IReadOnlyList<SkeletonBlock> Shape, EmptyCopy Empty, ErrorCopy Error,
    ConnectionCopy Offline, ConnectionCopy Syncing,
    LockedCopy Locked, DeniedCopy Denied, LimitCopy Limit);
