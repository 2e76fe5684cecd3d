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

    /// <summary>
    /// One line: a blank line dispatches what was gathered, a colon first makes a comment, and
    /// otherwise the field before the first colon takes the rest, less one leading space.
    /// </summary>
    private void Line(string line, List<SseEvent> events)
    {
        if (line.Length == 0)
        {
            // Nothing is dispatched without a data field; the event name is dropped with it.
            if (_dataSeen)
                events.Add(new SseEvent(LastEventId ?? string.Empty, _event.Length == 0 ? "message" : _event,
                    _data.ToString(), _hasId));
            _data.Clear();
            _event = string.Empty;
            _dataSeen = false;
            return;
        }
        if (line[0] == ':')
        {
            Comments++;
            return;
        }
        int colon = line.IndexOf(':', StringComparison.Ordinal);
        string field = colon < 0 ? line : line[..colon];
        string value = colon < 0 ? string.Empty : line[(colon + 1)..];
        if (value.StartsWith(' '))
            value = value[1..];
        switch (field)
        {
            case "data":
                // Lines of one event are joined with LF.
                if (_dataSeen)
                    _data.Append('\n');
                _data.Append(value);
                _dataSeen = true;
                break;
            case "event":
                _event = value;
                break;
            case "id":
                // An id holding NUL is ignored; an empty one is kept, and stays until replaced.
                if (!value.Contains('\0', StringComparison.Ordinal))
                {
                    LastEventId = value;
                    _hasId = true;
                }
                break;
            case "retry":
                if (value.Length > 0 && value.All(char.IsAsciiDigit)
                    && int.TryParse(value, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out int ms))
                    Retry = ms;
                break;
        }
    }
}
