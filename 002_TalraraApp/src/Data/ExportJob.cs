using System;

namespace Talrara.App.Data;

/// <summary>
/// One row in the export ledger. Id, Ref and RequestedAt identify the job.
/// State, Progress and FailureText describe how far it has got.
///
/// The record is immutable. Use a with-expression to derive an updated copy.
/// </summary>
public sealed record ExportJob(
    string Id,
    string Ref,
    ExportSpec Spec,
    string State,
    DateTimeOffset RequestedAt,
    DateTimeOffset? ReadyAt = null,
    double? Progress = null,
    int? Pages = null,
    int? Bytes = null,          // byte length of generated file
    string? FailureText = null,
    DateTimeOffset? ExpiresOn = null,
    string? DownloadUrl = null
);
