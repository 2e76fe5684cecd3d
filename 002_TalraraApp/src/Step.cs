using System.Collections.Generic;

namespace Talrara.App;

public sealed record FlowAction(string Label, string Icon, string To, string Variant);

/// <summary>
/// Stage should match an entry in the owning FlowDef.Stages.
/// </summary>
public sealed record FlowStep(
    string Id, string Stage, string Icon, string Tone,
    string Kicker, string Title, string Body, string Note,
    string Frame,
    bool HasRender,
    IReadOnlyList<FlowAction> Actions
);

/// <summary>
/// Steps is keyed by step id; Entry and each FlowAction.To name a key in it, but nothing here
/// checks that.
/// </summary>
public sealed record FlowDef(
    string Id, string Title, string Subtitle,
    IReadOnlyList<string> Stages,
    string Entry,
    IReadOnlyDictionary<string, FlowStep> Steps
);
