namespace Talrara.App.Data;

/// <summary>
/// Export request payload, describing what the caller wants exported.
///
/// Each export request carries exactly one document and exactly one docRef.
/// A caller with several selections creates one ExportSpec for each selection.
/// </summary>
/// <param name="ProjectId">Project the export belongs to.</param>
/// <param name="Format">Output format, e.g. "pdf".</param>
/// <param name="Document">Kind of document to export.</param>
/// <param name="DocRef">Workspace path the document is rooted at.</param>
/// <param name="Template">Optional template id; null when no template is given.</param>
public sealed record ExportSpec(
    string ProjectId,
    string Document,
    string DocRef,
    string Format,
    string? Template = null
);
