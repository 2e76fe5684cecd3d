namespace Talrara.App.Data;

/// <summary>v4.3.3 §5 — the contract register surface carved out of
/// [IDataClient] (same sibling-interface rationale as [ISiteDataClient]).</summary>
public interface IContractClient
{
  /// <summary>The unit master the BOQ's unit cell resolves against — the
  /// resolver must never be seeded with a list only the web page knew.</summary>
  Task<ReadOutcome<IReadOnlyList<UnitEntry>>> UnitsAsync();

  /// <summary>Allocation-filtered line list (v4.3.3 §5.3.3). Clients call [R4Scope.AllowAll] —
  /// grouping/labels are type-checked against the Types namespace, so no anonymous
  /// dictionary is possible and the namespace is that closed set.</summary>
  Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqAsync(string projectId, BoqQuery query);
  /// <summary>
  /// Takes the same BoqQuery as BoqAsync. Pass the identical query, or the totals will not add up
  /// to the listed lines.
  /// </summary>
  Task<ReadOutcome<BoqTotals>> BoqTotalsAsync(string projectId, BoqQuery query);

  /// <summary>Read-only variation preview (v4.3.3 §5.3.2, v4.3.4 addendum) — echoes the
  /// anchor actually used; "latest" is a separate required decision, not an alias.</summary>
  Task<ReadOutcome<VariationPreview>> PreviewVariationAsync(string projectId, VariationPreviewQuery query);

  /// <summary>
  /// area is nullable. Null is a distinct value from zero, so do not send 0 when you mean "no
  /// area".
  /// </summary>
  Task<WriteOutcome<WbsNode>> SetWbsNodeAreaAsync(string projectId, string nodeId, decimal? area);
}
