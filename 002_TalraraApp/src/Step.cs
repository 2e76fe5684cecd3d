/*
 * Immutable records describe a flow: a definition keys its steps by string, and each step holds
 * its display text and a list of actions.
 */
using System.Collections.Generic;

namespace Talrara.App;

public sealed record FlowAction(string Label, string? Icon, string To, string Variant);

/// <summary>
/// LeadKicker defaults to null, so callers may leave it out.
/// </summary>
public sealed record FlowStep(
    string Id, string Stage, string Icon, string Tone,
    string Title, string Lead, string? Support,
    string Surface,
    bool Final,
    IReadOnlyList<FlowAction> Actions,
    string? LeadKicker = null
);

public sealed record FlowDef(
    string Id, string Title, string Subtitle,
    IReadOnlyList<string> Stages,
    string Entry,
    IReadOnlyDictionary<string, FlowStep> Steps
);
