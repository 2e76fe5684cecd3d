using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;

namespace Talrara.App.Services.Update;

/// <summary>What the signed feed decided for this platform; all null before a valid check.</summary>
public sealed record UpdateDecision(UpdateKind Kind, string? Version, string? Minimum, string? NotesAr,
    Uri? Package, string? Sha256)
{
    public static UpdateDecision Empty { get; } = new(UpdateKind.None, null, null, null, null, null);
}

/// <summary>
/// Checks the update feed, verifies it against the pinned Ed25519 key it is given, caches the last
/// verified answer in its state folder, downloads a newer package and hands it to the installer.
/// The feed is <c>{"payload": base64(json), "signature": base64(ed25519(payload bytes))}</c>; the
/// payload carries <c>platforms.&lt;platform&gt;.{version, minimum, notesAr, url, sha256}</c>.
/// A feed that fails verification is <see cref="UpdateKind.Invalid"/> and changes nothing else.
/// </summary>
public sealed class UpdateService : IDisposable
{
    private const string StateFile = "update.json";
    private static readonly TimeSpan Every = TimeSpan.FromHours(6);

    private readonly HttpClient _http;
    private readonly byte[] _key;
    private readonly string _stateDir;
    private readonly Uri? _probe;
    private readonly IReadOnlyList<string> _allow;
    private readonly string _platform;
    private readonly SemaphoreSlim _one = new(1, 1);
    private Timer? _timer;
    private bool _disposed;

    /// <summary>The service the running window uses; null until the first window starts it.</summary>
    public static UpdateService? Current { get; set; }

    /// <summary>%LOCALAPPDATA%\Talrara\updates.</summary>
    public static string DefaultStateDir { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Talrara", "updates");

    public UpdateService(HttpClient http, string running, string keyB64, string stateDir, Uri? probe,
        IReadOnlyList<string>? allow, string platform)
    {
        _http = http ?? throw new ArgumentNullException(nameof(http));
        CurrentVersion = running ?? throw new ArgumentNullException(nameof(running));
        _key = Convert.FromBase64String(keyB64);
        if (_key.Length != 32) throw new ArgumentException("An Ed25519 public key is 32 bytes.", nameof(keyB64));
        _stateDir = stateDir ?? throw new ArgumentNullException(nameof(stateDir));
        _probe = probe;
        // Packages may come from the feed's own origin unless a list says otherwise.
        _allow = allow ?? (probe is null ? [] : [probe.GetLeftPart(UriPartial.Authority)]);
        _platform = platform ?? throw new ArgumentNullException(nameof(platform));
    }

    /// <summary>Raised after any change of status, decision or progress; may fire off the UI thread.</summary>
    public event Action? Changed;

    /// <summary>The version this process runs.</summary>
    public string CurrentVersion { get; }

    /// <summary>False when no feed is configured: the service only reports the running version.</summary>
    public bool Enabled => _probe is not null;

    public UpdateStatus Status { get; private set; } = UpdateStatus.Idle;

    public UpdateDecision Decision { get; private set; } = UpdateDecision.Empty;

    public DateTimeOffset? LastChecked { get; private set; }

    /// <summary>Download progress, 0..1.</summary>
    public double Progress { get; private set; }

    /// <summary>The running version is below the feed's minimum.</summary>
    public bool Required => Decision.Kind == UpdateKind.Required;

    public bool NewerExists => Decision.Kind is UpdateKind.Available or UpdateKind.Required;

    /// <summary>The required-update gate takes the window: an update is required and no edit is
    /// open (an open edit holds it back until the edit closes).</summary>
    public bool Gates => Required && !EditGuard.IsEditing;

    private string StatePath => Path.Combine(_stateDir, StateFile);

    private string PackagePath => Path.Combine(_stateDir,
        Decision.Package is { } u ? Path.GetFileName(u.AbsolutePath) : "package");

    /// <summary>The informational version of the app, without build metadata loss.</summary>
    public static string RunningVersion()
    {
        var asm = typeof(UpdateService).Assembly;
        return asm.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
            ?? asm.GetName().Version?.ToString(3) ?? "0.0.0";
    }

    /// <summary>The client the feed and the package are fetched with.</summary>
    public static HttpClient CreateHttp(string running)
    {
        var http = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };
        http.DefaultRequestHeaders.UserAgent.ParseAdd($"Talrara-Windows/{running.Split('+')[0]}");
        return http;
    }

    /// <summary>Reads the last verified feed and check time from the state folder; a package already
    /// downloaded and matching its digest makes the service Ready again.</summary>
    public void LoadCached()
    {
        try
        {
            if (!File.Exists(StatePath)) return;
            using var doc = JsonDocument.Parse(File.ReadAllText(StatePath));
            var root = doc.RootElement;
            if (root.TryGetProperty("checkedAt", out var at) && at.TryGetDateTimeOffset(out var when))
                LastChecked = when;
            if (root.TryGetProperty("feed", out var feed) && feed.ValueKind == JsonValueKind.String
                && Evaluate(feed.GetString()!) is { Kind: not UpdateKind.Invalid } d)
            {
                Decision = d;
                Status = NewerExists && PackageMatches() ? UpdateStatus.Ready : UpdateStatus.Idle;
            }
        }
        catch (Exception ex) when (ex is IOException or JsonException or UnauthorizedAccessException)
        {
            // An unreadable cache is no cache: the next check writes a fresh one.
        }
        Changed?.Invoke();
    }

    /// <summary>First check after <paramref name="first"/>, then every six hours.</summary>
    public void StartSchedule(TimeSpan first)
    {
        if (!Enabled || _disposed) return;
        _timer?.Dispose();
        _timer = new Timer(_ => _ = CheckAsync(), null, first, Every);
    }

    /// <summary>Fetches and verifies the feed; a newer package is downloaded straight away.</summary>
    public async Task CheckAsync()
    {
        if (!Enabled || _disposed || !await _one.WaitAsync(0).ConfigureAwait(false)) return;
        try
        {
            Set(UpdateStatus.Checking);
            string body;
            try
            {
                body = await _http.GetStringAsync(_probe).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                Set(UpdateStatus.Failed);
                return;
            }
            var d = Evaluate(body);
            if (d.Kind == UpdateKind.Invalid)
            {
                // An unsigned or tampered answer leaves the last verified decision standing.
                Set(UpdateStatus.VerifyFailed);
                return;
            }
            Decision = d;
            LastChecked = DateTimeOffset.UtcNow;
            Save(body);
            if (!NewerExists) { Set(UpdateStatus.UpToDate); return; }
            if (PackageMatches()) { Set(UpdateStatus.Ready); return; }
            await DownloadAsync().ConfigureAwait(false);
        }
        finally
        {
            _one.Release();
        }
    }

    /// <summary>Starts the installer for a downloaded, verified package. Refused while an edit is open.</summary>
    public Task<InstallResult> InstallAsync()
    {
        if (EditGuard.IsEditing) return Task.FromResult(InstallResult.Editing);
        if (Status != UpdateStatus.Ready) return Task.FromResult(InstallResult.NotReady);
        // The file is checked again: it sat on disk since the download.
        if (!PackageMatches())
        {
            Set(UpdateStatus.VerifyFailed);
            return Task.FromResult(InstallResult.VerifyFailed);
        }
        try
        {
            // The package opens in App Installer, which waits for this process to exit.
            using var p = Process.Start(new ProcessStartInfo(PackagePath) { UseShellExecute = true });
            return Task.FromResult(InstallResult.Started);
        }
        catch (Exception ex) when (ex is System.ComponentModel.Win32Exception or InvalidOperationException or PlatformNotSupportedException)
        {
            Set(UpdateStatus.Failed);
            return Task.FromResult(InstallResult.Failed);
        }
    }

    /// <summary>The decision a feed body makes for this platform and running version, or Invalid
    /// when the body is malformed, unsigned, signed by another key, or names a package outside the
    /// allowed origins.</summary>
    public UpdateDecision Evaluate(string body)
    {
        var invalid = UpdateDecision.Empty with { Kind = UpdateKind.Invalid };
        try
        {
            using var env = JsonDocument.Parse(body);
            if (!env.RootElement.TryGetProperty("payload", out var p) || p.ValueKind != JsonValueKind.String
                || !env.RootElement.TryGetProperty("signature", out var s) || s.ValueKind != JsonValueKind.String)
                return invalid;
            var payload = Convert.FromBase64String(p.GetString()!);
            var signature = Convert.FromBase64String(s.GetString()!);
            if (signature.Length != 64 || !Verify(payload, signature)) return invalid;

            using var doc = JsonDocument.Parse(payload);
            if (!doc.RootElement.TryGetProperty("platforms", out var platforms)
                || !platforms.TryGetProperty(_platform, out var entry))
                return UpdateDecision.Empty;
            string? Str(string name) => entry.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
            var version = Str("version");
            var minimum = Str("minimum");
            Uri? package = Uri.TryCreate(Str("url"), UriKind.Absolute, out var u) ? u : null;
            if (version is null || Parse(version) is not { } latest) return invalid;
            if (package is not null && !_allow.Any(a => package.GetLeftPart(UriPartial.Authority)
                    .Equals(a.TrimEnd('/'), StringComparison.OrdinalIgnoreCase)))
                return invalid;
            var running = Parse(CurrentVersion) ?? new Version(0, 0, 0);
            var kind = minimum is not null && Parse(minimum) is { } min && running < min ? UpdateKind.Required
                : running < latest ? UpdateKind.Available
                : UpdateKind.None;
            return new UpdateDecision(kind, version, minimum, Str("notesAr"), package, Str("sha256"));
        }
        catch (Exception ex) when (ex is JsonException or FormatException or InvalidOperationException)
        {
            return invalid;
        }
    }

    private bool Verify(byte[] payload, byte[] signature)
    {
        var signer = new Ed25519Signer();
        signer.Init(false, new Ed25519PublicKeyParameters(_key, 0));
        signer.BlockUpdate(payload, 0, payload.Length);
        return signer.VerifySignature(signature);
    }

    /// <summary>"2.3.1+abc" and "2.3.1-beta" both compare as 2.3.1.</summary>
    private static Version? Parse(string v)
        => System.Version.TryParse(v.Split('+', '-')[0].Trim(), out var parsed) ? parsed : null;

    private async Task DownloadAsync()
    {
        if (Decision.Package is not { } url || Decision.Sha256 is null) { Set(UpdateStatus.Failed); return; }
        Progress = 0;
        Set(UpdateStatus.Downloading);
        try
        {
            Directory.CreateDirectory(_stateDir);
            var part = PackagePath + ".part";
            using (var response = await _http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                var total = response.Content.Headers.ContentLength;
                await using var from = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                await using var to = File.Create(part);
                var buffer = new byte[81920];
                long done = 0;
                int n;
                while ((n = await from.ReadAsync(buffer).ConfigureAwait(false)) > 0)
                {
                    await to.WriteAsync(buffer.AsMemory(0, n)).ConfigureAwait(false);
                    done += n;
                    if (total is > 0) { Progress = Math.Min(1, (double)done / total.Value); Changed?.Invoke(); }
                }
            }
            File.Move(part, PackagePath, overwrite: true);
            Progress = 1;
            Set(PackageMatches() ? UpdateStatus.Ready : UpdateStatus.VerifyFailed);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or IOException or UnauthorizedAccessException)
        {
            Set(UpdateStatus.Failed);
        }
    }

    private bool PackageMatches()
    {
        if (Decision.Sha256 is not { } want || !File.Exists(PackagePath)) return false;
        using var f = File.OpenRead(PackagePath);
        return Convert.ToHexString(SHA256.HashData(f)).Equals(want, StringComparison.OrdinalIgnoreCase);
    }

    private void Save(string feed)
    {
        try
        {
            Directory.CreateDirectory(_stateDir);
            var json = JsonSerializer.Serialize(new Dictionary<string, object?>
            {
                ["checkedAt"] = LastChecked?.ToString("O", CultureInfo.InvariantCulture),
                ["feed"] = feed,
            });
            File.WriteAllText(StatePath, json, Encoding.UTF8);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // The decision still stands for this run; only the cache is lost.
        }
    }

    private void Set(UpdateStatus status)
    {
        Status = status;
        Changed?.Invoke();
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        _timer?.Dispose();
        _timer = null;
        _http.Dispose();
        if (ReferenceEquals(Current, this)) Current = null;
    }
}
