using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>What the project switcher lists: recent projects, matching active and archived projects, and the empty
/// state to show.</summary>
public sealed record SwitcherView(IReadOnlyList<ProjectSummary> Recent, IReadOnlyList<ProjectSummary> Active, IReadOnlyList<ProjectSummary> Archived, SwitcherEmpty Empty);
