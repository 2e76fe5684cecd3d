using System;

namespace Talrara.App.Data;

/// <summary>
/// One Certifier work item awaiting a final account, with the project it
/// belongs to, how long it has waited and whether it can be acted on.
/// </summary>
public sealed record CpWorkItem(string Id, string Kind, string ProjectId,
    string ProjectName, string Ref, string Text, DateTimeOffset At,
    int DaysWaiting, bool Actionable, decimal? Amount = null,
    string? StatementId = null, string? VariationId = null);
