/*
 * NotifyStream reads server-sent event text from a stream that a delegate opens, starting after
 * the seq saved in a NotifyCursor. It raises Received once per new seq, skipping seqs at or below
 * the last seen and repeats, and raises Gap on a gap event. StateChanged fires true on connect and
 * false on disconnect. The last seq is saved, and when a stream ends it reopens with that cursor,
 * so the delegate here ends the run on the second open.
 */
using System.Text;
using Talrara.App.Data;
using Talrara.App.Services.Notify;
using Xunit;

namespace Talrara.Tests.App.Shell;

public sealed class NotifyStreamTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own temp cursor file, which Dispose deletes.
    /// </summary>
    private readonly string _cursorPath = Path.Combine(Path.GetTempPath(), "talrara-cursor-" + Guid.NewGuid().ToString("N") + ".json");

    public void Dispose() => File.Delete(_cursorPath);

    /// <summary>
    /// A single-line data frame, closed by the blank line that ends an event.
    /// </summary>
    private static string Event(long seq) =>
        $"data: {{\"id\":\"e{seq}\",\"seq\":{seq},\"kind\":\"ipc-submitted\",\"projectId\":\"nahrain\",\"ref\":\"7\",\"at\":\"2026-01-01T00:00:00Z\",\"alert\":true}}\n\n";

    [Fact]
    public async Task NewEventsRaiseOnce_GapIsSaid_AndTheNextOpenResumesAfterTheCursor()
    {
        var cursor = new NotifyCursor(_cursorPath);
        cursor.Save(3);
        // The 20-second limit bounds the test if the second open never happens.
        using var stop = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var opened = new List<long?>();
        Task<Stream> Open(long? after, CancellationToken token)
        {
            opened.Add(after);
            if (opened.Count > 1)
            {
                // Cancelling on the reopen ends RunAsync once the first stream has been read.
                stop.Cancel();
                token.ThrowIfCancellationRequested();
            }
            // The ping comment is ignored, 3 equals the cursor, and the second 5 repeats, so only
            // 5 and 6 are raised, with one gap between them.
            var text = ": ping\n" + Event(3) + Event(5) + Event(5) + "event: gap\ndata: -\n\n" + Event(6);
            return Task.FromResult<Stream>(new MemoryStream(Encoding.UTF8.GetBytes(text)));
        }

        var stream = new NotifyStream(Open, cursor) { Heartbeat = TimeSpan.FromSeconds(5) };
        var seen = new List<long>();
        var gaps = 0;
        var states = new List<bool>();
        stream.Received += e => seen.Add(e.Seq);
        stream.Gap += () => gaps++;
        stream.StateChanged += states.Add;

        await stream.RunAsync(stop.Token);

        Assert.Equal(new long[] { 5, 6 }, seen);
        Assert.Equal(1, gaps);
        Assert.Equal(new bool[] { true, false }, states);
        // The reopen asks for events after 6, the last seq read.
        Assert.Equal(new long?[] { 3, 6 }, opened);
        Assert.Equal(6, new NotifyCursor(_cursorPath).Load());
    }
}
