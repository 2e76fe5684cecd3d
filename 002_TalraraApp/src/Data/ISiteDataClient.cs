namespace Talrara.App.Data;

/// <summary>v4.3.3 §7 site tools + v5.1 §12 duty setting — carved out of [IDataClient]: a
/// sibling keeps each concern's reads/writes adjacent to their rollback helpers (the [R4Scope]
/// precedent). Identifier method names grep 1:1 per the v4.0 rule.</summary>
public interface ISiteDataClient
{
  /// <summary>The open draft for the day, lines seeded from yesterday's issued log.</summary>
  Task<ReadOutcome<DailyLog>> DailyLogAsync(string projectId, DateTimeOffset day);

  /// <summary>
  /// Saves the draft for the given day. Day and project together name the log, so the same draft
  /// sent for another day writes a different log.
  /// </summary>
  Task<WriteOutcome<DailyLog>> SaveDailyLogAsync(string projectId, DateTimeOffset day, DailyLogDraft draft);

  /// <summary>
  /// Issuing takes no draft. Save the latest draft first, or the issued log will not include it.
  /// </summary>
  Task<WriteOutcome<DailyLog>> IssueDailyLogAsync(string projectId, DateTimeOffset day);

  /// <summary>Weather WMO set, activity codes and unit codes with Arabic labels — fetched once
  /// per screen; <see cref="DailyLogVocabulary.HasData"/> false renders an honest plain field.</summary>
  Task<ReadOutcome<DailyLogVocabulary>> DailyLogVocabularyAsync();

  // ———— v5.1 approval chains (D12/D13) + client duty rule (D15) ————

  /// <summary>The project's role-keyed chains with the organisation defaults the roles
  /// uncovered. Read-only — deciding waits for a decide surface, not for the read.</summary>
  Task<ReadOutcome<ProjectApprovalChain>> ProjectApprovalChainAsync(string projectId);

  /// <summary>Write the project's role-keyed chain, step by step.</summary>
  Task<WriteOutcome<ProjectApprovalChain>> SetProjectApprovalChainAsync(string projectId,
    IReadOnlyList<ProjectChainStep> steps);

  /// <summary>The organisation's client duty setting (D15), or null before one is set.
  /// Server/src/chains.ts:330.</summary>
  Task<ReadOutcome<DutySetting>> DutyAsync();

  /// <summary>Set the client duty rule — "unbounded" or "&lt;n&gt;d". Server/src/chains.ts:371.</summary>
  Task<WriteOutcome<DutySetting>> SetDutyRuleAsync(string rule);
}
