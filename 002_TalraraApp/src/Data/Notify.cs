using System.Collections.Generic;

namespace Talrara.App.Data;

/// One announcement (durable in <c>notify_event</c>). Read-only to the consumer; we cache the small feed
/// for routing. Kinds and targets are defined server-side and only referenced here.
public sealed record NotifyEvent(
    string Id, long Seq, string Kind, string ProjectId, string? Ref,
    NavTarget? Target, System.DateTimeOffset At, bool Alert);

/// A polled page of the feed: the events newer than the caller's cursor (<c>sinceSeq</c>), plus the new
/// high-watermark the server gives us back to seed the next cursor. <c>LastSeq</c> is the startup anchor.
public sealed record NotifyEventPage(IReadOnlyList<NotifyEvent> Events, long LastSeq);

/// One registered wake endpoint (PWA service worker / device token). Lets a closed app be woken later.
public sealed record NotifyDevice(string Id, string DeviceId, string Platform, string Channel,
    System.DateTimeOffset CreatedAt);

/// The tenant's notification surface, as the admin configured it (read from <c>notify_config</c>).
public sealed record NotifyConfig(
    bool Sse, bool WebPush, bool Apns, bool Wns,
    int HeartbeatSec, int MaxStreamSec, int ReplayLimit);

/// A per-user, per-origin override of one kind's behaviour. Absent → the configured default applies.
/// Overrides never unset an admin grant — that clamp is server-side.
public sealed record NotifyPref(string Kind, bool Alert);
