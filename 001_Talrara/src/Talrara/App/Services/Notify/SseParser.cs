using System.Text;

namespace Talrara.App.Services.Notify;

/// <summary>A dispatched event. <see cref="HasId"/> separates an absent id from an empty one.</summary>
public sealed record SseEvent(string Id, string Event, string Data, bool HasId);

/// <summary>
/// The client's own incremental SSE parser. CR, LF and CRLF all terminate a line, and a BOM is
/// stripped only before the first character.
/// </summary>
public sealed partial class SseParser
{
    private readonly StringBuilder _line = new();
    private readonly StringBuilder _data = new();
    private string _event = string.Empty;
    private bool _dataSeen;
    private bool _hasId;
    private bool _afterCr;
    private bool _started;

    /// <summary>The most recent event id.</summary>
    public string? LastEventId { get; private set; }

    /// <summary>The last {@c retry} value, in milliseconds.</summary>
    public int? Retry { get; private set; }

    /// <summary>The number of comment lines seen.</summary>
    public int Comments { get; private set; }

    public IReadOnlyList<SseEvent> Feed(string chunk)
    {
        ArgumentNullException.ThrowIfNull(chunk);
        List<SseEvent> events = [];
        foreach (char ch in chunk)
        {
            if (!_started)
            {
                _started = true;
                if (ch == '\uFEFF')
                    continue;
            }
            // A CR that is actually the first half of a CRLF must not terminate the line twice.
            if (_afterCr)
            {
                _afterCr = false;
                if (ch == '\n')
                    continue;
            }
            if (ch is '\n' or '\r')
            {
                _afterCr = ch == '\r';
                Line(_line.ToString(), events);
                _line.Clear();
            }
            else
            {
                _line.Append(ch);
            }
        }
        return events;
    }
}
