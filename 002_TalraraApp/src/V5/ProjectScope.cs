using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>The pure half of M1 — which project a frame is for, and how the header reads.</summary>
public static class ProjectScope
{
    /// <summary>How long a project list read stays fresh before it is read again.</summary>
    public static readonly TimeSpan RefreshEvery = TimeSpan.FromSeconds(30);

    /// <summary>The project a frame shows: the wanted one while the server still lists it, else the first active
    /// project, else the first project. An empty id says that a project still has to be chosen.</summary>
    public static string Pick(IReadOnlyList<ProjectSummary> projects, string? wanted, bool live, string demoDefault)
    {
        ArgumentNullException.ThrowIfNull(projects);
        if (wanted is { Length: > 0 } w && projects.Any(p => p.Id == w)) { return w; }
        if ((projects.FirstOrDefault(p => p.Status == "active") ?? projects.FirstOrDefault()) is { } fallback)
        {
            return fallback.Id;
        }
        // A live shell whose server holds no project, or whose projects the switcher cannot read, holds the body at
        // "choose a project" rather than sending a body demo data; the demo keeps the demo project it ran with.
        return live ? string.Empty : wanted ?? demoDefault;
    }

    /// <summary>The header name for a project id: the name the server returned, else a remembered one, else null so
    /// the caller shows the bare id and asks the server.</summary>
    public static string? Name(IReadOnlyList<ProjectSummary> projects, IReadOnlyDictionary<string, string> known, string id)
    {
        ArgumentNullException.ThrowIfNull(projects);
        ArgumentNullException.ThrowIfNull(known);
        return projects.FirstOrDefault(p => p.Id == id) is { Name.Length: > 0 } hit
            ? hit.Name
            : known.TryGetValue(id, out var remembered) && remembered.Length > 0 ? remembered : null;
    }

    /// <summary>What the header shows: the named project when there is a name, loading while a project id is being
    /// asked about, and otherwise the chooser.</summary>
    public static HeaderState Header(string id, string? name, bool loading) =>
        name is not null ? HeaderState.Named : id.Length == 0 ? HeaderState.Pick : loading ? HeaderState.Loading : HeaderState.Pick;

    /// <summary>What the project switcher lists: up to three recent projects while nothing is typed, then the matching
    /// active projects, then the matching archived ones, with the empty state that applies.</summary>
    public static SwitcherView Switcher(IReadOnlyList<ProjectSummary> projects, string query, IReadOnlyList<string> recent)
    {
        ArgumentNullException.ThrowIfNull(projects);
        var words = PaletteSearch.Normalize(query ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
        bool Match(ProjectSummary p) => words.All(w => PaletteSearch.Normalize(p.Name + " " + p.ContractNo + " " + p.Kind).Contains(w, StringComparison.Ordinal));
        IReadOnlyList<ProjectSummary> shown = words.Length != 0
            ? []
            // an id that names no project is skipped rather than reaching the rows
            : [.. (recent ?? Array.Empty<string>()).Select(id => projects.FirstOrDefault(p => p.Id == id)).OfType<ProjectSummary>().Take(3)];
        IReadOnlyList<ProjectSummary> active = [.. projects.Where(p => p.Status == "active" && Match(p))];
        IReadOnlyList<ProjectSummary> archived = [.. projects.Where(p => p.Status != "active" && Match(p))];
        var empty = projects.Count == 0
            ? SwitcherEmpty.NoProjects
            : active.Count + archived.Count == 0
                ? words.Length == 0 ? SwitcherEmpty.NoProjects : SwitcherEmpty.NoMatch
                : SwitcherEmpty.None;
        return new SwitcherView(shown, active, archived, empty);
    }

    /// <summary>Whether a list read is old enough to be repeated. A timestamp that never read is stale, so the first
    /// open of a page reads it; one that read recently is not read again, which keeps switching between projects free.</summary>
    public static bool Stale(DateTimeOffset? lastRead, DateTimeOffset now) => lastRead is not { } at || now - at >= RefreshEvery;

    /// <summary>Whether a project becoming gone is the project this app is on. Ordinal comparison: both ids are opaque
    /// strings.</summary>
    public static bool ConcernsActive(string activeId, string goneId) =>
        activeId.Length > 0 && string.Equals(activeId, goneId, StringComparison.Ordinal);

    /// <summary>The route for a project the shell has handed back: the overview route, carrying the id.</summary>
    public static V5Route Open(string projectId) => new V5Route(Dest.Overview, projectId, null, null, null, null, false, null, null, null);
}
