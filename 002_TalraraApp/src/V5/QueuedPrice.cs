using System.Text.Json;
using Talrara.App.Data;
using Talrara.App.Services;
using static Talrara.App.Data.Wire;

namespace Talrara.App.V5;

/// <summary>
/// A price created while offline and still waiting in the outbox, as its
/// row shows it.
/// </summary>
public sealed record QueuedPrice(
    string Id, string Item, string Unit, decimal Price,
    string Region, string? Supplier, string Tier, DateTimeOffset At, bool Refused)
{
    /// <summary>
    /// The queued creates as rows, oldest first. A payload missing its item,
    /// or one that is not JSON, is left out; a missing tier reads as
    /// wholesale.
    /// </summary>
    public static IReadOnlyList<QueuedPrice> Of(IEnumerable<OutboxOp> ops)
    {
        var list = new List<QueuedPrice>();
        // Only createPrice operations with a non-empty payload are read. Other operations and
        // empty payloads are skipped silently.
        foreach (var op in ops ?? Array.Empty<OutboxOp>())
            if (op.Operation == "createPrice"
                && op.Payload is { Length: > 0 } text)
            {
                try
                {
                    using (var doc = JsonDocument.Parse(text))
                    {
                        var el = doc.RootElement;
                        var item = Str(el, "item");
                        // Inside the using block, continue still disposes the document before
                        // moving to the next operation.
                        if (item.Length == 0) continue;   // nothing to ask back about
                        list.Add(new QueuedPrice(op.ClientOpId, item, Str(el, "unit"), Dec(el, "price"),
                            Str(el, "region"), StrOrNull(el, "supplier"), StrOrNull(el, "tier") ?? "wholesale",
                            op.QueuedAt, op.Held));
                    }
                }
                catch (JsonException)
                {
                }
            }
        var rows = new List<QueuedPrice>();
        // OrderBy is a stable sort, so operations queued at the same instant keep the outbox's
        // order.
        rows.AddRange(list.OrderBy(p => p.At));
        return rows.AsReadOnly();
    }
}
