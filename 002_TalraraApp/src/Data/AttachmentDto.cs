namespace Talrara.App.Data;

/// <summary>A receipt or time-sheet file.</summary>
public sealed record AttachmentDto(
    string Id, string ProjectId, string Kind,                       // receipt|time_sheet
    string ContentType, long Bytes, string Url, DateTimeOffset CreatedAt);
