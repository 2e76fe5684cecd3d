/*
 * Runs background sync for the live data client: a loop that checks the link, replays outbox
 * writes and refreshes the queue, plus the call that sends one queued write and turns the server's
 * answer into a fate. Transport failures and retryable errors put the write back in the outbox for
 * retry, while refusals return Refused with the server's words and sometimes a code.
 * RetryQueuedAsync either releases a local item and replays at once, or asks the server to retry
 * an item it holds.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text.Json;
using System.Linq;
using System.Runtime.InteropServices;
using Talrara.App.Services;
using Talrara.App.Services.Notify;

namespace Talrara.App.Data;

public sealed partial class LiveDataClient : ICostPlusDataClient, ISiteDataClient,
    IDataClient, ISyncSource, IDisposable, IR12DataClient, IContractClient,
    IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient,
    IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>A timer does not yield the first beat; the first pass does, so the
    /// link is checked the moment the shell is up.</summary>
    Task Loop(TimeSpan every, CancellationToken token) => Task.Run(async () =>
    {
        using var timer = new PeriodicTimer(every);
        // Once a queue read sets _serverQueueRead, later passes re-read the queue only after a
        // replay actually sent something.
        var peeks = false;
        try
        {
            do
            {
                // The listed exceptions are swallowed so the next tick tries again, while
                // cancellation ends the loop.
                try
                {
                    await RefreshConnectionAsync(token).ConfigureAwait(false);
                    var replayed = await ReplayAsync(token).ConfigureAwait(false);
                    // For example, the first pass always reads the queue, but a later pass with
                    // zero replayed and peeks true skips QueueAsync and SetConnection.
                    if (!peeks || replayed > 0)
                    {
                        await QueueAsync().ConfigureAwait(false);
                        peeks = _serverQueueRead;
                        SetConnection(_connection);
                    }
                }
                catch (OperationCanceledException) { break; }
                catch (Exception ex) when (ex is InvalidOperationException
                    or HttpRequestException
                    or JsonException) { /* a store refusing, or the link dropping mid-call */ }
            }
            while (await timer.WaitForNextTickAsync(token).ConfigureAwait(false));
        }
        catch (OperationCanceledException) { }
    });

    async Task<ReadError> RefusalAsync(HttpResponseMessage response, ReadError transport, CancellationToken token = default)
    {
        var code = (int)response.StatusCode;
        // Contact runs for any status below 502 except 408, 425 and 429, so 404 calls it while 429
        // and 503 do not.
        if (code is not (408 or 425 or 429) && code < 502)
            Contact();
        var said = await SaidAsync(response, transport, token).ConfigureAwait(false);
        // Only server-kind errors get the response's request id attached as a reference.
        if (ErrorKinds.Of(said) != ErrorKind.Server)
            return said;
        return said with { Reference = RequestId(response) };
    }

    /// <summary>
    /// One write: its fate, the words, and a code when the server gave one.
    /// </summary>
    async Task<(Fate? fate, string? detail, string? code)> ApplyWriteAsync(OutboxOp op, HttpMethod method, string path, CancellationToken token)
    {
        try
        {
            using var req = Request(method, path, op.Payload ?? string.Empty, op.ClientOpId, false);
            await AuthoriseAsync(req, token).ConfigureAwait(false);
            using var response = await _http.SendAsync(req, token).ConfigureAwait(false);
            // A non-null kind means the status is handled as a refusal rather than read as a body.
            var kind = Transport(response.StatusCode);
            if (kind != null)
            {
                var refusal = await RefusalAsync(response, kind, token).ConfigureAwait(false);
                var fate = await SettleAsync(response, token).ConfigureAwait(false);
                // A 403 carrying the X-Talrara-Access header is held for retry whatever
                // SettleAsync decided.
                if (response.StatusCode == HttpStatusCode.Forbidden
                    && response.Headers.Contains("X-Talrara-Access"))
                    fate = Fate.Wait;
                if (fate == Fate.Wait) _outbox.Retry(op.ClientOpId, refusal.Words, DateTimeOffset.UtcNow);
                return (fate, refusal.Words,
                    Talrara.App.V5.BillingModel.IsRefusal(refusal) ? "project-allowance-reached" : null);
            }
            // A body that does not parse is treated like a dropped link and kept for retry.
            if (await ParseAsync(response, token).ConfigureAwait(false) is not { } body)
            {
                _outbox.Retry(op.ClientOpId, Unreachable.Title, DateTimeOffset.UtcNow);
                return (Fate.Wait, null, null);
            }
            switch (Wire.Str(body, "kind"))
            {
                // A null fate means the write succeeded.
                case "ok":
                    return (null, null, null);

                case "locked":
                    return (Fate.Refused, Wire.Lock(Wire.Prop(body, "lock").GetValueOrDefault()).Reason, null);

                case "blocked":
                    var breach = Wire.Breach(Wire.Prop(body, "breach").GetValueOrDefault());
                    // A breach that SavedOver.Saved accepts for this operation counts as success,
                    // not a refusal.
                    if (SavedOver.Saved(op.Operation, breach))
                        return (null, null, null);
                    // An empty breach kind gives a null code.
                    return (Fate.Refused, breach.Title, string.IsNullOrEmpty(breach.Kind) ? null : breach.Kind);

                case "denied":
                    return (Fate.Refused, Wire.Denial(Wire.Prop(body, "denial").GetValueOrDefault()).Region, null);

                case "error":
                    var error = Wire.Error(Wire.Prop(body, "error").GetValueOrDefault());
                    // Non-retryable errors are refused outright, and a billing refusal carries the
                    // project-allowance-reached code.
                    if (!error.Retryable)
                        return (Fate.Refused, error.Words,
                            Talrara.App.V5.BillingModel.IsRefusal(error) ? "project-allowance-reached" : null);
                    _outbox.Retry(op.ClientOpId, error.Words, DateTimeOffset.UtcNow);
                    return (Fate.Wait, error.Words, null);

                default:
                    // unrecognised kind: kept for another try, like a dropped link.
                    _outbox.Retry(op.ClientOpId, Unreachable.Title, DateTimeOffset.UtcNow);
                    return (Fate.Wait, null, null);
            }
        }
        catch (Exception ex) when (ex is HttpRequestException
            or TaskCanceledException
            or JsonException)
        {
            // TaskCanceledException covers both cancellation and HTTP timeouts, and both keep the
            // write for another try.
            _outbox.Retry(op.ClientOpId, Unreachable.Title, DateTimeOffset.UtcNow);
            return (Fate.Wait, null, null);
        }
    }

    public async Task<WriteOutcome<QueueItem>> RetryQueuedAsync(string id)
    {
        // Items in the local outbox are retried here, and anything else is handed to the server.
        var local = LocalQueue().FirstOrDefault(item => item.Id == id);
        if (local is not null)
        {
            _outbox.Release(id);
            // Replay runs right away with no cancellation, so the item's state can be read back
            // below.
            await ReplayAsync(default).ConfigureAwait(false);
            var after = LocalQueue().FirstOrDefault(item => item.Id == id);
            // If the item left the local queue after replay, it was sent.
            if (after is null)
                return new WriteOutcome<QueueItem>.Ok(local with { State = "sent" });
            if (after.State == "failed")
                return new WriteOutcome<QueueItem>.Error(Refused with
                {
                    Message = string.IsNullOrEmpty(after.Detail) ? null : after.Detail,
                });
            // Still queued and not failed means it is waiting for a later pass.
            return new WriteOutcome<QueueItem>.Queued(id);
        }
        // The server retry gets a fresh op id on each call.
        return await WriteOnlineAsync<QueueItem>(HttpMethod.Post, "queue/" + Esc(id) + "/retry", null,
            Wire.QueueItem, Guid.NewGuid().ToString("N"), default, Unreachable, false).ConfigureAwait(false);
    }
}
