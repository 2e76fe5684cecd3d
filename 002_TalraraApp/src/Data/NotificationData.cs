namespace Talrara.App.Data;

/// <summary>A return-to-draft, for the activity feed and the notification content.</summary>
public sealed record SheetReturn(string Reason, string By, DateTimeOffset At, string FromStatus);

/// <summary>An action the host rejected, surfaced over the bridge.</summary>
public sealed record IpcRejection(string Code, string Reason, string By, DateTimeOffset At);
