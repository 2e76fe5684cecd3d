/*
 * Keeps client operations in a SQLite table that survives restarts, drains them through a
 * background replay loop, and picks a secret store by package identity. Outbox owns one open
 * connection, and every public instance method is marked Synchronized, so calls on one instance
 * run one at a time and nested calls such as Enqueue into HoldUnreplayable re-enter the same lock.
 * Rows are staged by Enqueue and picked in seq order by Due or Pending. Each row then leaves
 * through Acknowledge (deleted), is pushed back by Defer or Retry, or is parked by Hold until
 * Release. OutboxReplay asks Due every second, hands rows to the supplied send delegate, and ends
 * a pass at the first failure so that later rows never overtake an earlier one.
 */
using Talrara.App.Data;
using Microsoft.Data.Sqlite;
using System.Globalization;
using System.Runtime.CompilerServices;
using Timer = System.Threading.PeriodicTimer;
using Vault = Windows.Security.Credentials.PasswordVault;

namespace Talrara.App.Services;

public sealed class Outbox : IOutbox, IDisposable
{
    /// <summary>
    /// How far Enqueue pushes next_attempt_at ahead for a row that carries a method, so Due skips
    /// that row for the first 60 seconds.
    /// </summary>
    public static readonly TimeSpan InFlight = TimeSpan.FromSeconds(60);

    /// <summary>
    /// seq is the FIFO position that Due and Entries sort on, and the index makes that sort cheap;
    /// times are stored as ISO text so they can be compared as strings.
    /// </summary>
    private const string CreateSql = """
        CREATE TABLE IF NOT EXISTS outbox (
          client_op_id    TEXT PRIMARY KEY,
          entity          TEXT NOT NULL,
          operation       TEXT NOT NULL,
          payload         TEXT NOT NULL,
          queued_at       TEXT NOT NULL,
          attempts        INTEGER NOT NULL DEFAULT 0,
          next_attempt_at TEXT NOT NULL,
          last_error      TEXT,
          seq             INTEGER NOT NULL
        );
        CREATE INDEX IF NOT EXISTS outbox_fifo ON outbox (seq);
        """;

    /// <summary>
    /// The single connection is opened in the constructor and stays open until Dispose; the
    /// Synchronized lock is the only thing serializing access to it.
    /// </summary>
    private readonly SqliteConnection _db;

    public Outbox(string path)
    {
        ArgumentNullException.ThrowIfNull(path);
        var dir = Path.GetDirectoryName(path);
        if (dir is { Length: > 0 }) Directory.CreateDirectory(dir);
        // The connection string is built with the builder rather than by concatenation, so the
        // path is quoted correctly.
        _db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ToString());
        _db.Open();
        using var cmd = _db.CreateCommand();
        cmd.CommandText = CreateSql;
        cmd.ExecuteNonQuery();
        // Migrate must run before the two hold passes, because they read the method, path and held
        // columns that only Migrate adds to a table created from CreateSql.
        Migrate();
        HoldOnlineOnly();
        HoldUnreplayable();
    }

    private void Migrate()
    {
        // The comparison ignores case, as SQLite does for column names, so a column that differs
        // only in case is not added a second time.
        var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        using (var q = _db.CreateCommand())
        {
            q.CommandText = "PRAGMA table_info(outbox);";
            using var r = q.ExecuteReader();
            while (r.Read()) existing.Add(r.GetString(1));
        }
        foreach (var (col, type) in new (string Name, string Type)[]
        {
            ("method",    "TEXT"),
            ("path",      "TEXT"),
            ("held",      "INTEGER NOT NULL DEFAULT 0"),
            ("held_kind", "TEXT"),
        })
        {
            // Only missing columns are added, so running this on every start is harmless; existing
            // rows get NULL, or 0 for held through its default.
            if (existing.Contains(col)) continue;
            using var alter = _db.CreateCommand();
            // The column name and type come from the literal list above, because ALTER TABLE
            // cannot take them as parameters.
            alter.CommandText = $"ALTER TABLE outbox ADD COLUMN {col} {type};";
            alter.ExecuteNonQuery();
        }
        // The row's owner.
        foreach (var (col, type) in new (string Name, string Type)[]
        {
            ("user_id",   "TEXT"),
            ("tenant_id", "TEXT"),
        })
        {
            if (existing.Contains(col)) continue;
            using var alter = _db.CreateCommand();
            alter.CommandText = $"ALTER TABLE outbox ADD COLUMN {col} {type};";
            alter.ExecuteNonQuery();
        }
    }

    /// <summary>Holds every row already queued for an online-only operation.</summary>
    /// <remarks>
    /// Returns the rows parked (0 on a healthy outbox). Called once at
    /// construction, where the store exists.
    /// </remarks>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public int HoldOnlineOnly()
    {
        using var cmd = _db.CreateCommand();
        // Builds one placeholder per operation, so two operations give the list "$op0, $op1", each
        // bound in the loop below.
        var ops  = OnlineOnly.Operations.ToArray();
        var list = string.Join(", ", ops.Select((_, i) => "$op" + i.ToString(CultureInfo.InvariantCulture)));
        // The last condition skips rows that are already in exactly this held state, so a second
        // run changes nothing and returns 0.
        cmd.CommandText = $"""
            UPDATE outbox
               SET last_error = $why, next_attempt_at = $never, held = 1
             WHERE operation IN ({list})
               AND (last_error IS NULL OR last_error <> $why OR next_attempt_at <> $never OR held = 0);
            """;
        for (var i = 0; i < ops.Length; i++)
            cmd.Parameters.AddWithValue("$op" + i.ToString(CultureInfo.InvariantCulture), ops[i]);
        cmd.Parameters.AddWithValue("$why",   "الاعتماد يحتاج اتصالاً: اعتمد وأنت متصل");
        // The maximum timestamp sorts after any real time, so even after a Release the row would
        // not come due on timing alone.
        cmd.Parameters.AddWithValue("$never", Iso(DateTimeOffset.MaxValue));
        return cmd.ExecuteNonQuery();
    }

    /// <summary>What a row whose method/path survived only as NULL says to the screen that staged it.</summary>
    public const string Unreplayable =
        "حُفظ هذا الطلب بإصدار سابق من التطبيق ولا يمكن إعادة إرساله. أعد إدخاله من شاشته، ثم احذفه من هنا.";

    /// <summary>Holds every queued row that has no method/path (see <see cref="Unreplayable"/>).</summary>
    /// <remarks>
    /// A row staged without a recorded method/path can never replay. Holding it
    /// reports the operator's real situation; the row stays on file rather than
    /// being deleted. Called once at construction, like
    /// <see cref="HoldOnlineOnly"/>.
    /// </remarks>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public int HoldUnreplayable()
    {
        using var cmd = _db.CreateCommand();
        // COALESCE keeps any error already on the row and only fills the message when last_error
        // is NULL; rows that are already held are not touched.
        cmd.CommandText = """
            UPDATE outbox
               SET held = 1,
                   last_error = COALESCE(last_error, $why)
             WHERE (method IS NULL OR path IS NULL) AND held = 0;
            """;
        cmd.Parameters.AddWithValue("$why", Unreplayable);
        return cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Resolves to a Talrara folder under the user's local application data; the constructor
    /// creates that folder if it is missing.
    /// </summary>
    public static string DefaultPath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "Talrara", "outbox.db");

    /// <summary>
    /// The shorter overloads pass null for the route and the account, so rows staged through them
    /// are held right away as unreplayable.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Enqueue(string clientOpId, string entity, string operation, string payload)
        => Enqueue(clientOpId, entity, operation, payload, null, null);

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Enqueue(string clientOpId, string entity, string operation, string payload,
        string? method, string? path)
        => Enqueue(clientOpId, entity, operation, payload, method, path, null);

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Enqueue(string clientOpId, string entity, string operation, string payload,
        string? method, string? path, OutboxAccount? account)
    {
        // Online-only operations are rejected before the database is touched, so no row is written
        // for them.
        if (OnlineOnly.Is(operation))
            throw new InvalidOperationException(
                operation + " is online-only and is never queued (rule 6).");
        using var cmd = _db.CreateCommand();
        // Staging an existing client_op_id again acts as an upsert: it replaces the content,
        // clears the hold and error state and resets attempts to 0. seq is not in the update list,
        // so the row keeps its original queue position; a new id on an empty table gets seq 1.
        // user_id and tenant_id are only overwritten when the new values are not NULL.
        cmd.CommandText = """
            INSERT INTO outbox (client_op_id, entity, operation, payload, queued_at, attempts, next_attempt_at, last_error, seq, method, path, held, user_id, tenant_id)
            VALUES ($id, $entity, $op, $payload, $now, 0, $next, NULL,
                    COALESCE((SELECT seq FROM outbox WHERE client_op_id = $id),
                             (SELECT COALESCE(MAX(seq), 0) + 1 FROM outbox)),
                    $method, $path, 0, $user, $tenant)
            ON CONFLICT(client_op_id) DO UPDATE SET
              payload         = excluded.payload,
              user_id         = COALESCE(excluded.user_id, outbox.user_id),
              tenant_id       = COALESCE(excluded.tenant_id, outbox.tenant_id),
              method          = excluded.method,
              path            = excluded.path,
              held            = 0,
              held_kind       = NULL,
              operation       = excluded.operation,
              entity          = excluded.entity,
              attempts        = 0,
              next_attempt_at = excluded.next_attempt_at,
              last_error      = NULL;
            """;
        cmd.Parameters.AddWithValue("$id", clientOpId);
        cmd.Parameters.AddWithValue("$entity", entity);
        cmd.Parameters.AddWithValue("$op", operation);
        cmd.Parameters.AddWithValue("$payload", payload);
        cmd.Parameters.AddWithValue("$now", Iso(DateTimeOffset.UtcNow));
        cmd.Parameters.AddWithValue("$next",
                // A row that carries a replay route starts its in-flight window
                // at once; plain queued rows are due immediately.
                Iso(DateTimeOffset.UtcNow + (method is null ? TimeSpan.Zero : InFlight)));
        cmd.Parameters.AddWithValue("$method",
                method is null ? (object)DBNull.Value : method);
        cmd.Parameters.AddWithValue("$path",
                path is null ? (object)DBNull.Value : path);
        cmd.Parameters.AddWithValue("$user",
                account?.UserId is null ? (object)DBNull.Value : account.UserId);
        cmd.Parameters.AddWithValue("$tenant",
                account?.TenantId is null ? (object)DBNull.Value : account.TenantId);
        // The insert runs first, so a route-less row is always written and then held, never
        // dropped.
        cmd.ExecuteNonQuery();
        // A row staged without a replay route can never be replayed.
        if (method is null || path is null) HoldUnreplayable();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public int Depth()
    {
        using var cmd = _db.CreateCommand();
        // Held rows wait on a person, not on the sender, so they are not counted.
        cmd.CommandText = "SELECT COUNT(*) FROM outbox WHERE held = 0;";
        return Convert.ToInt32(cmd.ExecuteScalar(), CultureInfo.InvariantCulture);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public IReadOnlyList<OutboxEntry> Due(DateTimeOffset now, int limit = 50)
    {
        using var cmd = _db.CreateCommand();
        // The comparison is on ISO strings in UTC with a fixed layout, so string order matches
        // time order; held rows are left out whatever their time.
        cmd.CommandText = """
            SELECT client_op_id, entity, operation, payload, queued_at, attempts, next_attempt_at, last_error, method, path, held, held_kind, user_id, tenant_id
            FROM outbox
            WHERE next_attempt_at <= $now AND held = 0
            ORDER BY seq
            LIMIT $limit;
            """;
        cmd.Parameters.AddWithValue("$now", Iso(now));
        cmd.Parameters.AddWithValue("$limit", limit);
        // The limit caps one batch at 50 by default; rows beyond it wait for a later call.
        return Read(cmd);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public IReadOnlyList<OutboxEntry> Entries(int limit = 500)
    {
        using var cmd = _db.CreateCommand();
        // Unlike Due, this returns held rows and rows not yet due as well, up to 500 by default.
        cmd.CommandText = """
            SELECT client_op_id, entity, operation, payload, queued_at, attempts, next_attempt_at, last_error, method, path, held, held_kind, user_id, tenant_id
            FROM outbox
            ORDER BY seq
            LIMIT $limit;
            """;
        cmd.Parameters.AddWithValue("$limit", limit);
        return Read(cmd);
    }

    private static List<OutboxEntry> Read(SqliteCommand cmd)
    {
        var rows = new List<OutboxEntry>();
        using var r = cmd.ExecuteReader();
        // The ordinals follow the column order of both SELECTs, so a column added there has to be
        // added here at the same position. held counts as true only when it is non-NULL and
        // non-zero.
        while (r.Read())
            rows.Add(new OutboxEntry(
                r.GetString(0), r.GetString(1), r.GetString(2), r.GetString(3),
                Parse(r.GetString(4)), r.GetInt32(5), Parse(r.GetString(6)),
                r.IsDBNull(7) ? null : r.GetString(7),
                r.IsDBNull(8) ? null : r.GetString(8),
                r.IsDBNull(9) ? null : r.GetString(9),
                !r.IsDBNull(10) && r.GetInt64(10) != 0,
                r.IsDBNull(11) ? null : r.GetString(11),
                r.IsDBNull(12) ? null : r.GetString(12),
                r.IsDBNull(13) ? null : r.GetString(13)));
        return rows;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public IReadOnlyList<OutboxOp> Pending(DateTimeOffset now, int limit = 50)
    {
        var ops = new List<OutboxOp>();
        // Due takes the same lock from inside this method; the reentrant monitor allows that.
        ops.AddRange(Due(now, limit).Select(Op));
        return new System.Collections.ObjectModel.ReadOnlyCollection<OutboxOp>(ops);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public IReadOnlyList<OutboxOp> All()
    {
        var ops = new List<OutboxOp>();
        ops.AddRange(Entries().Select(Op));
        return new System.Collections.ObjectModel.ReadOnlyCollection<OutboxOp>(ops);
    }

    /// <summary>
    /// Maps a stored entry to the operation record used by callers, carrying every field including
    /// the hold state and the owning account.
    /// </summary>
    private static OutboxOp Op(OutboxEntry e) => new(
        e.ClientOpId, e.Entity, e.Operation, e.QueuedAt, e.Attempts, e.LastError,
        e.Method, e.Path, e.Payload, e.Held, e.HeldKind, e.UserId, e.TenantId);

    /// <summary>
    /// Retry is the same as Defer: it counts the attempt and applies the backoff.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Retry(string clientOpId, string why, DateTimeOffset now)
        => Defer(clientOpId, why, now);

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Hold(string clientOpId, string why)
        => Hold(clientOpId, why, null);

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Hold(string clientOpId, string why, string? kind)
    {
        using var cmd = _db.CreateCommand();
        // Hold counts the attempt but leaves next_attempt_at alone; the held flag alone keeps the
        // row out of Due until Release clears it.
        cmd.CommandText = """
            UPDATE outbox
               SET held = 1, attempts = attempts + 1, last_error = $why, held_kind = $kind
             WHERE client_op_id = $id;
            """;
        cmd.Parameters.AddWithValue("$id", clientOpId);
        cmd.Parameters.AddWithValue("$why", why);
        cmd.Parameters.AddWithValue("$kind", kind is null ? (object)DBNull.Value : kind);
        cmd.ExecuteNonQuery();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Release(string clientOpId)
    {
        using var cmd = _db.CreateCommand();
        // A row that can never replay, or one that is online-only, stays held.
        cmd.CommandText = """
            UPDATE outbox
               SET held = 0, next_attempt_at = $now
             WHERE client_op_id = $id AND method IS NOT NULL AND path IS NOT NULL
               AND operation NOT IN ('certifyIpc', 'certifyFinalAccount');
            """;
        cmd.Parameters.AddWithValue("$id", clientOpId);
        cmd.Parameters.AddWithValue("$now", Iso(DateTimeOffset.UtcNow));
        cmd.ExecuteNonQuery();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public int ForgetAccount(OutboxAccount account)
    {
        ArgumentNullException.ThrowIfNull(account);
        using var cmd = _db.CreateCommand();
        // SQL equality never matches NULL, so rows staged without an account are not deleted by
        // this call.
        cmd.CommandText = "DELETE FROM outbox WHERE user_id = $user AND tenant_id = $tenant;";
        cmd.Parameters.AddWithValue("$user", account.UserId);
        cmd.Parameters.AddWithValue("$tenant", account.TenantId);
        return cmd.ExecuteNonQuery();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Acknowledge(string clientOpId)
    {
        using var cmd = _db.CreateCommand();
        // Deleting an id that is not present changes nothing and does not throw.
        cmd.CommandText = "DELETE FROM outbox WHERE client_op_id = $id;";
        cmd.Parameters.AddWithValue("$id", clientOpId);
        cmd.ExecuteNonQuery();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Defer(string clientOpId, string error, DateTimeOffset now)
    {
        using var cmd = _db.CreateCommand();
        cmd.CommandText = """
            UPDATE outbox
               SET attempts        = attempts + 1,
                   last_error      = $error,
                   next_attempt_at = $next
             WHERE client_op_id = $id;
            """;
        // The count is read before the update so the backoff matches the new count: a row at 2
        // attempts becomes 3 and waits 4 seconds.
        var attempts = AttemptsOf(clientOpId) + 1;
        cmd.Parameters.AddWithValue("$id", clientOpId);
        cmd.Parameters.AddWithValue("$error", error);
        cmd.Parameters.AddWithValue("$next", Iso(now + Backoff(attempts)));
        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Doubles from one second and caps at 300: attempt 1 gives 1 s, attempt 4 gives 8 s, and
    /// attempt 10 would give 512 s but is capped at 300 s. Values below 1 are clamped to 1, and the
    /// clamp at 16 keeps the power from growing large.
    /// </summary>
    public static TimeSpan Backoff(int attempts) =>
        TimeSpan.FromSeconds(Math.Min(Math.Pow(2, Math.Clamp(attempts, 1, 16) - 1), 300));

    private int AttemptsOf(string clientOpId)
    {
        using var cmd = _db.CreateCommand();
        cmd.CommandText = "SELECT attempts FROM outbox WHERE client_op_id = $id;";
        cmd.Parameters.AddWithValue("$id", clientOpId);
        var value = cmd.ExecuteScalar();
        // A missing row gives 0, and the update in Defer then matches nothing.
        return value is null or DBNull ? 0
            : Convert.ToInt32(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// UTC with the round-trip "O" format gives fixed-width strings, which is what the string
    /// comparisons in Due rely on.
    /// </summary>
    private static string Iso(DateTimeOffset t) =>
        t.UtcDateTime.ToString("O", CultureInfo.InvariantCulture);

    /// <summary>
    /// RoundtripKind keeps the UTC marker written by Iso when the text is read back.
    /// </summary>
    private static DateTimeOffset Parse(string s) =>
        DateTimeOffset.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

    /// <summary>
    /// Replay loops that are still running and call the outbox after this point will fail against
    /// the closed connection.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Dispose() => _db.Dispose();
}

/// <summary>
/// Owns the background sender: Start launches one loop, and Dispose cancels it through the shared
/// token.
/// </summary>
public sealed class OutboxReplay : IDisposable
{
    private readonly Outbox _outbox;
    private readonly Func<OutboxEntry, CancellationToken, Task<bool>> _send;
    private Task? _loop;
    private readonly CancellationTokenSource _cts = new();

    public OutboxReplay(Outbox outbox, Func<OutboxEntry, CancellationToken, Task<bool>> send)
    { _outbox = outbox; _send = send; }

    public void Start()
    {
        // A second call to Start does nothing while _loop is set, so only one loop runs.
        if (_loop is null) _loop = Task.Run(() => RunAsync(_cts.Token), _cts.Token);
    }

    public async Task<int> PumpAsync(DateTimeOffset now, CancellationToken token)
    {
        var sent = 0;
        // Each pass handles at most one Due batch, in seq order.
        foreach (var entry in _outbox.Due(now))
        {
            token.ThrowIfCancellationRequested();
            try
            {
                if (await _send(entry, token).ConfigureAwait(false))
                {
                    _outbox.Acknowledge(entry.ClientOpId);
                    sent++;
                }
                else
                {
                    // A false result from send counts as a failure: the row is backed off and the
                    // pass stops, so rows after it wait for their turn.
                    _outbox.Defer(entry.ClientOpId, "rejected", now);
                    break;
                }
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                // Any exception other than cancellation is stored as the row's last_error;
                // cancellation leaves the row unchanged and ends the pass.
                _outbox.Defer(entry.ClientOpId, e.Message, now);
                break;
            }
        }
        return sent;
    }

    private async Task RunAsync(CancellationToken token)
    {
        using var timer = new Timer(TimeSpan.FromSeconds(1));
        // Cancelling the token makes WaitForNextTickAsync throw, which ends the loop; a pass that
        // runs longer than a second delays the next tick.
        while (await timer.WaitForNextTickAsync(token).ConfigureAwait(false))
            await PumpAsync(DateTimeOffset.UtcNow, token).ConfigureAwait(false);
    }

    /// <summary>
    /// The loop is cancelled but not awaited, so a send already in flight may still be finishing
    /// after Dispose returns.
    /// </summary>
    public void Dispose() { _cts.Cancel(); _cts.Dispose(); }
}

/// <summary>Where secrets live: PasswordVault when packaged, DPAPI otherwise.</summary>
public static class SecretStore
{
    public const string Resource = "Talrara";

    /// <summary>
    /// DpapiSecretStore is used whenever the process has no package identity.
    /// </summary>
    public static ISecretStore Create() =>
        HasPackageIdentity ? new VaultSecretStore() : new DpapiSecretStore();

    public static bool HasPackageIdentity
    {
        get
        {
            // Package.Current throws InvalidOperationException in an unpackaged process, and that
            // is how this check tells the two cases apart.
            try { return Windows.ApplicationModel.Package.Current is not null; }
            catch (InvalidOperationException) { return false; }
        }
    }
}

public sealed class VaultSecretStore : ISecretStore
{
    /// <summary>
    /// Every credential is filed under the shared Resource name, with the caller's key as the user
    /// name.
    /// </summary>
    private readonly Vault _vault = new();

    public string? Read(string key)
    {
        try
        {
            var cred = _vault.Retrieve(SecretStore.Resource, key);
            // Retrieve returns the credential with its password not yet loaded; RetrievePassword
            // fills in Password.
            cred.RetrievePassword();
            return cred.Password;
        }
        catch (Exception)
        {
            // A key that is not found, like any other vault error, is reported to the caller as
            // null.
            return null;
        }
    }

    public void Write(string key, string value)
    {
        // Any existing entry is removed first, so a Write to an existing key replaces its value.
        Delete(key);
        _vault.Add(new Windows.Security.Credentials.PasswordCredential(
            SecretStore.Resource, key, value));
    }

    public void Delete(string key)
    {
        // The vault throws when the key is absent, and that error is swallowed, so deleting a
        // missing key does nothing.
        try { _vault.Remove(_vault.Retrieve(SecretStore.Resource, key)); }
        catch (Exception) { }
    }
}
