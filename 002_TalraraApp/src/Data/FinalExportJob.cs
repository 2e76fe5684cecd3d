using System;

namespace Talrara.App.Data;

/// <summary>
/// One export job as the API publishes it, with its state, when it was
/// requested and made ready, any failure text and the download address.
/// </summary>
public sealed record FinalExportJob(string Id, string Ref, string ProjectId,
    string Document, string Format, string? DocRef, string State,
    DateTimeOffset RequestedAt, DateTimeOffset? ReadyAt, string? FailureText,
    string? DownloadUrl);
