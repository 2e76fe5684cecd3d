using System.Text.Json;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed partial class MockDataClient
{
    /// <summary>
    /// The current tree with its edits, added and archived nodes applied; the archived side is the
    /// root with each archived node under it, without its children.
    /// </summary>
    public async Task<ReadOutcome<WbsNode>> WbsAsync(string projectId, bool archived)
    {
        var tree = await WbsBase(projectId).ConfigureAwait(false);
        if (tree is not ReadOutcome<WbsNode>.Ok(var root)) return tree;
        if (!archived)
            return new ReadOutcome<WbsNode>.Ok(PatchedWbs(projectId, root, true)!);
        var gone = new List<WbsNode>();
        foreach (var c in WithAdded(root))
            CollectArchived(c, gone);
        return new ReadOutcome<WbsNode>.Ok(root with { Children = gone, Allowed = WbsGates(projectId, true) });
    }

    /// <summary>The live or archived sheet summaries of a project, filtered by the query.</summary>
    public async Task<ReadOutcome<SheetPage>> ProjectSheetsAsync(string projectId, SheetQuery? query, bool archived)
    {
        var page = await ProjectSheetsBase(projectId, query).ConfigureAwait(false);
        if (page is not ReadOutcome<SheetPage>.Ok(var p)) return page;
        return new ReadOutcome<SheetPage>.Ok(p with
        {
            Items = new EquatableList<SheetSummary>([.. SheetSummaries(p.Items, BuildSheet(projectId), archived)])
        });
    }

    /// <summary>The org with its live, or its archived, members.</summary>
    public Task<ReadOutcome<Org>> OrgAsync(bool archived) => OrgMembersAsync(archived);

    /// <summary>The contractor's answer to a questioned statement, added to its thread; the statement stays questioned.</summary>
    public Task<WriteOutcome<CostStatement>> ReplyCostStatementAsync(string statementId, string comment)
        => Move(statementId, s => Client || s.Status != "questioned" ? null
            : s with
            {
                Thread =
                [
                    .. s.Thread,
                    new CostReviewMessage("m-" + (s.Thread.Count + 1), "م. سامر", "contractor", "reply", comment, Now)
                ]
            });
}
