namespace Talrara.App.Data;

/// <summary>The project's team roster and reporting assignments (v8.6 §5.1-5.2) — what the web
/// app renders inside its roles drawer (SetHtml(E('groles'), roster agg) at index.html:15718):
/// the roster read and the write that replaces it.</summary>
public interface ITeamDataClient
{
  /// <summary>
  /// The roster read, shown in the roles drawer.
  /// </summary>
  Task<ReadOutcome<ProjectMembers>> ProjectMembersAsync(string projectId);
  /// <summary>
  /// Replaces the whole roster with the given picks. A member left out of the list is removed, not
  /// kept.
  /// </summary>
  Task<WriteOutcome<ProjectMembers>> SetProjectMembersAsync(string projectId, IReadOnlyList<ProjectMemberPick> members);
}
