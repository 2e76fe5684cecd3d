/*
 * Exercises SseParser, which takes text in chunks through Feed, keeps partial lines and the last
 * event ID between calls, and returns only the events each chunk completes. The tests cover line
 * splitting across reads, joining data lines, event names, IDs, retry and comments.
 */
extern alias JaltaVia;

using JaltaVia::Talrara.App.Services.Notify;
using Xunit;

namespace Talrara.Tests.JaltaVia;

public class SseParserTests
{
    [Fact]
    public void AnEventSplitAcrossReadsIsDispatchedOnceWhole()
    {
        var parser = new SseParser();

        // The leading byte-order mark is dropped, and "da" stays buffered until the next read
        // completes the field name.
        Assert.Empty(parser.Feed("\uFEFFda"));
        Assert.Empty(parser.Feed("ta: {\"seq\":1}\r"));
        // The LF completing the CRLF arrives in the next read and must not end a second line.
        Assert.Empty(parser.Feed("\n"));
        var events = parser.Feed("\r\n");

        var e = Assert.Single(events);
        Assert.Equal("{\"seq\":1}", e.Data);
        // No event field was sent, so the type falls back to "message".
        Assert.Equal("message", e.Event);
        Assert.False(e.HasId);
    }

    [Fact]
    public void DataLinesAreJoinedAndTheEventNameIsKept()
    {
        var parser = new SseParser();

        // The bare "data" line adds an empty line, which gives the trailing newline after "two";
        // "lonely" has no data, so it is never dispatched.
        var events = parser.Feed("event: weather\ndata: one\ndata:two\ndata\n\nevent: lonely\n\n");

        var e = Assert.Single(events);
        Assert.Equal("weather", e.Event);
        Assert.Equal("one\ntwo\n", e.Data);
    }

    [Fact]
    public void IdsPersistAcrossEventsAndCommentsAreCountedNotDispatched()
    {
        var parser = new SseParser();

        // The bare "id" line sets an empty ID while HasId stays true.
        var events = parser.Feed(": ping\n\nid: 7\nretry: 3000\ndata: a\n\n:keepalive\ndata: b\n\nid\ndata: c\n\n");

        Assert.Equal(2, parser.Comments);
        Assert.Equal(3000, parser.Retry);
        Assert.Collection(events,
            e => { Assert.Equal("7", e.Id); Assert.True(e.HasId); Assert.Equal("a", e.Data); },
            e => { Assert.Equal("7", e.Id); Assert.Equal("b", e.Data); },
            e => { Assert.Equal(string.Empty, e.Id); Assert.True(e.HasId); Assert.Equal("c", e.Data); });
        // LastEventId follows the latest id field, here the empty one.
        Assert.Equal(string.Empty, parser.LastEventId);
    }
}
