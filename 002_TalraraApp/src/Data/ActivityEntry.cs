/*
 * Immutable record of one action by an actor at a given time, with optional details.
 */
using System;

namespace Talrara.App.Data;

public sealed record ActivityEntry(
    string Id,
    DateTimeOffset At,
    string Actor,
    string Action,
    string? ProjectId,
    string? Ref,
    string? From,
    string? To,
    decimal? Amount,
    decimal? Qty,
    NavTarget? Target);
