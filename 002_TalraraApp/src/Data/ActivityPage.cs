/*
 * Pairs a read-only list of activity entries with an optional cursor string.
 */
using System.Collections.Generic;

namespace Talrara.App.Data;

public sealed record ActivityPage(IReadOnlyList<ActivityEntry> Entries, string? NextCursor);
