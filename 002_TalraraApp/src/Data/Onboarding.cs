// First-launch setup. `Step` is the wizard's current position; `Completed` and
// `Skipped` are which optional steps ran and which were passed over, kept as separate
// lists. `ProjectId` is set once the setup has created a project.
namespace Talrara.App.Data;

/// <summary>
/// Nothing here stops a step appearing in both lists, or twice in one.
/// </summary>
public sealed record Onboarding(
    string Step,
    IReadOnlyList<string> Completed,
    IReadOnlyList<string> Skipped,
    string? ProjectId = null);
