/*
 * Cost import in two calls: preview sends the raw file bytes and name, while commit sends the
 * fileSha string, the name and the rows.
 */
namespace Talrara.App.Data;

public interface ICostImportClient
{
    Task<PreviewOutcome<CostImportPreview>> PreviewCostImportAsync(
        string projectId, byte[] data, string fileName);

    Task<WriteOutcome<CostImportResult>> CommitCostImportAsync(
        string projectId, string fileSha, string fileName,
        IReadOnlyList<CostImportRow> rows, bool paperReceipts = false);
}
