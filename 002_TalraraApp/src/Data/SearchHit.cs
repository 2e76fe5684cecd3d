/*
 * Immutable search result carrying kind, id, title and project id, plus an optional subtitle and
 * target.
 */
namespace Talrara.App.Data;

public sealed record SearchHit(
    string Kind,
    string Id,
    string Title,
    string? Subtitle,
    string ProjectId,
    NavTarget? Target);
