using System;

namespace Talrara.App.Data;

/// Result of the preview pipeline: either the parsed model or the failure copy.
public abstract record PreviewOutcome<T> {
    public abstract string Kind { get; }

    /// <summary>
    /// The private constructor limits subclasses to the nested Ok and Failed records, so a switch
    /// over those two covers every outcome.
    /// </summary>
    private PreviewOutcome() { }

    /// The parse succeeded; `Value` holds the model.
    public sealed record Ok(T Value) : PreviewOutcome<T> {
        public override string Kind => "ok";
    }

    /// The pipeline failed: the reason line (`Title`), the advice line (`Text`), and a handle (`Action`).
    public sealed record Failed(string Title, string Text, string Action) : PreviewOutcome<T> {
        public override string Kind => "failed";
    }
}

/// Tray/sync state.
public sealed record ConnectionState(string State, int Queued, DateTimeOffset LastSyncAt, double? Progress = null) {
	/// <summary>
	/// Online starts with nothing queued and LastSyncAt at the Unix epoch, which stands for no sync
	/// yet.
	/// </summary>
	public static ConnectionState Online { get; } = new("online", 0, DateTimeOffset.UnixEpoch);
	public DateTimeOffset? LastRoundTrip { get; init; }
	public DateTimeOffset? LastContact { get; init; }

	/// Whether the last flush drained everything it was told to; `true` unless set otherwise.
	public bool   FlushOk       { get; init; } = true;
}
