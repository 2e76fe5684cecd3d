using System.Linq;

namespace Talrara.App.Data;

/// <summary>
/// Several members have bodies, so an implementation that overrides only the core methods still
/// compiles, with the extra detail dropped.
/// </summary>
public interface IOutbox
{
    void Enqueue(string clientOpId, string entity, string operation, string payload);

    /// <summary>Enqueue one transport operation for a specific API contract.</summary>
    void Enqueue(string clientOpId, string entity, string operation, string payload, string method, string path)
        => Enqueue(clientOpId, entity, operation, payload);

    /// <summary>Enqueue one transport operation and stamp it with the account that issued it.</summary>
    void Enqueue(string clientOpId, string entity, string operation, string payload, string method, string path, OutboxAccount account)
        => Enqueue(clientOpId, entity, operation, payload, method, path);

    /// <summary>Drop the account's undrained ops. Returns how many were dropped.</summary>
    int ForgetAccount(OutboxAccount account)
    {
        // Every op is read through All, which caps at 500, so one call drops at most that many.
        ArgumentNullException.ThrowIfNull(account);
        var n = 0;
        foreach (var o in All().Where(account.Owns))
        {
            // Acknowledging is the only way to remove an op here, so a forgotten op looks the same
            // as a sent one.
            Acknowledge(o.ClientOpId);
            n++;
        }
        return n;
    }

    int Depth();

    IReadOnlyList<OutboxOp> Pending(DateTimeOffset now, int limit = 50);

    /// <summary>Every queued op, oldest first, whatever its retry time — for views of "pending".</summary>
    IReadOnlyList<OutboxOp> All() => Pending(DateTimeOffset.MaxValue, 500);

    void Acknowledge(string clientOpId);

    /// <summary>
    /// Without an override this does nothing, so the op stays due and is offered again on the next
    /// pass.
    /// </summary>
    void Retry(string clientOpId, string why, DateTimeOffset now)
    { }

    /// <summary>
    /// Without an override a held op is not kept back at all and is still returned by Pending.
    /// </summary>
    void Hold(string clientOpId, string why)
    { }

    /// <summary>Hold an op, naming why.</summary>
    void Hold(string clientOpId, string why, string kind)
        => Hold(clientOpId, why);

    /// <summary>
    /// Without an override this does nothing.
    /// </summary>
    void Release(string clientOpId)
    { }
}
