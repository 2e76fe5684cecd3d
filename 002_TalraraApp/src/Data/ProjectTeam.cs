using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>A member of a project (wire <c>ProjectMember</c>).</summary>
public sealed record ProjectMember(string PersonId, string Name, string Role, string ProjectRole, string Access);

/// <summary>An org member who is not on the project yet (wire <c>ProjectMemberCandidate</c>).</summary>
public sealed record ProjectMemberCandidate(string PersonId, string Name, string Role);

/// <summary>The project team, plus whether the caller may manage it.</summary>
public sealed record ProjectMembers(IReadOnlyList<ProjectMember> Members, IReadOnlyList<ProjectMemberCandidate> Candidates, bool CanManage);

/// <summary>One member's project role, sent to the team endpoint (wire <c>ProjectMemberPick</c>).</summary>
public sealed record ProjectMemberPick(string PersonId, string? ProjectRole);

/// <summary>Maintains the project's roster.</summary>
public static class TeamModel
{
    /// <summary>Every role, most senior first.</summary>
    public static IReadOnlyList<string> Rank { get; } = ["owner", "admin", "manager", "senior_engineer", "qs_office_engineer", "accountant", "junior_engineer", "site_engineer", "foreman", "consultant", "viewer"];
    /// <summary>Roles with org-wide standing.</summary>
    public static IReadOnlyList<string> TenantWide { get; } = ["owner", "admin", "manager", "accountant"];
    /// <summary>Roles that manage the team.</summary>
    public static IReadOnlyList<string> Managers { get; } = ["owner", "admin", "manager"];

    /// <summary>The given role and every role below it, owner excluded; an unknown role yields only the lowest.</summary>
    public static IReadOnlyList<string> RolesUpTo(string role)
    {
        // IndexOf is ordinal and case-sensitive, so a differently cased role counts as unknown and
        // falls to the lowest rank, "viewer" alone.
        var at = Rank.ToList().IndexOf(role);
        // Owner is dropped even when role is "owner", so RolesUpTo("owner") starts at "admin";
        // RolesUpTo("foreman") gives foreman, consultant, viewer.
        return [.. Rank.Where((r, i) => r != "owner" && i >= (at < 0 ? Rank.Count - 1 : at))];
    }

    /// <summary>The members assigned to the project.</summary>
    public static IReadOnlyList<ProjectMember> Assigned(ProjectMembers t)
    {
        // Only an exact "assigned" access counts; members with any other access are left out of
        // every pick list built here.
        return [.. t.Members.Where(m => m.Access == "assigned")];
    }

    /// <summary>The intended set with one person added (or replaced) at their own role.</summary>
    public static IReadOnlyList<ProjectMemberPick> With(ProjectMembers t, string personId)
    {
        // Dropping the person first keeps them in the list once, and a null project role means
        // they take their own role.
        return [.. Picks(t).Where(p => p.PersonId != personId), new ProjectMemberPick(personId, null)];
    }

    /// <summary>The intended set without one person, on removal.</summary>
    public static IReadOnlyList<ProjectMemberPick> Without(ProjectMembers t, string personId)
    {
        // A person who is not assigned leaves the list unchanged.
        return [.. Picks(t).Where(p => p.PersonId != personId)];
    }

    /// <summary>The assigned members as picks; a project role equal to the member's own role is left unset.</summary>
    public static IReadOnlyList<ProjectMemberPick> Picks(ProjectMembers t)
    {
        ArgumentNullException.ThrowIfNull(t);
        // Null here means "use the member's own role", so a member whose project role matches
        // their role round-trips as unset.
        return [.. Assigned(t).Select(m => new ProjectMemberPick(m.PersonId, m.ProjectRole == m.Role ? null : m.ProjectRole))];
    }

    /// <summary>
    /// The body's single shape is { "members": [...] }, no envelope; a project role is sent only when set.
    /// </summary>
    public static Dictionary<string, object?> Body(IReadOnlyList<ProjectMemberPick> members)
    {
        ArgumentNullException.ThrowIfNull(members);
        return new Dictionary<string, object?>(StringComparer.Ordinal)
        {
            ["members"] = members.Select(m =>
            {
                var row = new Dictionary<string, object?>(StringComparer.Ordinal) { ["personId"] = m.PersonId };
                // Null and empty project roles are both left out of the row, so the server sees
                // only the person id.
                if (m.ProjectRole is { Length: > 0 } r) row["projectRole"] = r;
                return row;
            }).ToList(),
        };
    }

    /// <summary>Reads the team from its wire JSON.</summary>
    public static ProjectMembers Map(JsonElement e) => new(
        Wire.List(e, "members", m => new ProjectMember(Wire.Str(m, "personId"), Wire.Str(m, "name"), Wire.Str(m, "role"), Wire.Str(m, "projectRole"), Wire.Str(m, "access"))),
        Wire.List(e, "candidates", c => new ProjectMemberCandidate(Wire.Str(c, "personId"), Wire.Str(c, "name"), Wire.Str(c, "role"))),
        Wire.Flag(e, "canManage"));
}
