/*
 * Immutable result of one keyed check: its state, a count, reference strings and an optional
 * navigation target.
 */
using System.Collections.Generic;

namespace Talrara.App.Data;

public sealed record ReadinessCheck(
    string Key,
    string State,
    int Count,
    IReadOnlyList<string> Refs,
    NavTarget? Target);
