using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Security;
using Talrara.App.Services.Update;
using Xunit;

namespace Talrara.Tests.App.Shell;

/// <summary>The update feed, its signature and the gate it drives. One class: EditGuard is process-wide.</summary>
public sealed class UpdateGateTests : IDisposable
{
    private static readonly Uri Feed = new("https://updates.test/feed.json");
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "talrara-update-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// A fresh key pair per test. The service gets only the public half, as base64.
    /// </summary>
    private readonly Ed25519PrivateKeyParameters _key;
    private readonly string _publicB64;
    private readonly Dictionary<string, (HttpStatusCode, byte[])> _served = new();

    public UpdateGateTests()
    {
        var gen = new Ed25519KeyPairGenerator();
        gen.Init(new Ed25519KeyGenerationParameters(new SecureRandom()));
        var pair = gen.GenerateKeyPair();
        _key = (Ed25519PrivateKeyParameters)pair.Private;
        _publicB64 = Convert.ToBase64String(((Ed25519PublicKeyParameters)pair.Public).GetEncoded());
    }

    public void Dispose()
    {
        if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
    }

    private static string Payload(string version, string? minimum, string url = "https://updates.test/Talrara-9.0.0.msix", string? sha = null)
        => JsonSerializer.Serialize(new
        {
            platforms = new Dictionary<string, object?>
            {
                ["windows"] = new { version, minimum, notesAr = "إصلاحات", url, sha256 = sha ?? new string('0', 64) },
            },
        });

    /// <summary>
    /// Signs the exact UTF-8 bytes and sends them in base64, so verification covers those bytes,
    /// not a re-serialised form.
    /// </summary>
    private string Signed(string payload, Ed25519PrivateKeyParameters? key = null)
    {
        var bytes = Encoding.UTF8.GetBytes(payload);
        var signer = new Ed25519Signer();
        signer.Init(true, key ?? _key);
        signer.BlockUpdate(bytes, 0, bytes.Length);
        return JsonSerializer.Serialize(new { payload = Convert.ToBase64String(bytes), signature = Convert.ToBase64String(signer.GenerateSignature()) });
    }

    /// <summary>
    /// The running version is 2.3.1. Build metadata after "+" plays no part in the comparison, as
    /// the None case shows.
    /// </summary>
    private UpdateService Service(string running = "2.3.1+abc")
    {
        var http = new HttpClient(new Served(_served));
        return new UpdateService(http, running, _publicB64, _dir, Feed, null, "windows");
    }

    [Fact]
    public void Evaluate_RequiredAvailableNone()
    {
        using var svc = Service();
        // A minimum of 2.4.0 above 2.3.1 is Required. A newer 2.4.0 with a minimum of 2.0.0 is
        // Available. An equal version is None.
        Assert.Equal(UpdateKind.Required, svc.Evaluate(Signed(Payload("3.0.0", "2.4.0"))).Kind);
        Assert.Equal(UpdateKind.Available, svc.Evaluate(Signed(Payload("2.4.0", "2.0.0"))).Kind);
        Assert.Equal(UpdateKind.None, svc.Evaluate(Signed(Payload("2.3.1", null))).Kind);
    }

    [Fact]
    public void Evaluate_RefusesAnotherKey_ATamperedPayload_AndAForeignPackage()
    {
        using var svc = Service();
        // A valid Ed25519 signature, but made by a key other than the configured one.
        var other = (Ed25519PrivateKeyParameters)new Func<Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair>(() =>
        {
            var g = new Ed25519KeyPairGenerator();
            g.Init(new Ed25519KeyGenerationParameters(new SecureRandom()));
            return g.GenerateKeyPair();
        })().Private;
        Assert.Equal(UpdateKind.Invalid, svc.Evaluate(Signed(Payload("3.0.0", "2.4.0"), other)).Kind);

        using var doc = JsonDocument.Parse(Signed(Payload("3.0.0", "2.4.0")));
        // The 3.0.1 payload is paired with the signature made over the 3.0.0 payload.
        var tampered = JsonSerializer.Serialize(new
        {
            payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(Payload("3.0.1", "2.4.0"))),
            signature = doc.RootElement.GetProperty("signature").GetString(),
        });
        Assert.Equal(UpdateKind.Invalid, svc.Evaluate(tampered).Kind);
        // Correctly signed, but the package URL is on another host.
        Assert.Equal(UpdateKind.Invalid, svc.Evaluate(Signed(Payload("3.0.0", "2.4.0", "https://elsewhere.test/x.msix"))).Kind);
        // An envelope with no signature.
        Assert.Equal(UpdateKind.Invalid, svc.Evaluate("{\"payload\":\"e30=\"}").Kind);
    }

    [Fact]
    public async Task Check_VerifiesCachesAndRaisesChanged_AndAForgedAnswerLeavesTheLastOne()
    {
        _served[Feed.AbsoluteUri] = (HttpStatusCode.OK, Encoding.UTF8.GetBytes(Signed(Payload("3.0.0", "2.4.0"))));
        using (var svc = Service())
        {
            var changes = 0;
            svc.Changed += () => changes++;
            // The first check verifies the feed and caches it in _dir.
            await svc.CheckAsync();
            Assert.True(svc.Required);
            Assert.Equal("3.0.0", svc.Decision.Version);
            Assert.NotNull(svc.LastChecked);
            Assert.True(changes > 0);

            // Signed with a random key. Status shows VerifyFailed, but the last verified decision,
            // still Required, is kept.
            _served[Feed.AbsoluteUri] = (HttpStatusCode.OK, Encoding.UTF8.GetBytes(Signed(Payload("2.3.1", null), new Ed25519PrivateKeyParameters(new SecureRandom()))));
            await svc.CheckAsync();
            Assert.Equal(UpdateStatus.VerifyFailed, svc.Status);
            Assert.True(svc.Required);
        }

        // A new service over the same directory has no decision until LoadCached reads the cache,
        // which holds the verified 3.0.0 answer and not the forged one.
        using var next = Service();
        Assert.False(next.Required);
        next.LoadCached();
        Assert.True(next.Required);
        Assert.Equal("3.0.0", next.Decision.Version);
    }

    [Fact]
    public async Task Download_IsCheckedAgainstTheSignedDigest()
    {
        var package = Encoding.UTF8.GetBytes("package bytes");
        var sha = Convert.ToHexString(SHA256.HashData(package));
        // With no minimum the update is only Available. CheckAsync still downloads it and reaches
        // Ready with Progress at 1.
        _served[Feed.AbsoluteUri] = (HttpStatusCode.OK, Encoding.UTF8.GetBytes(Signed(Payload("3.0.0", null, sha: sha))));
        _served["https://updates.test/Talrara-9.0.0.msix"] = (HttpStatusCode.OK, package);
        using (var svc = Service())
        {
            await svc.CheckAsync();
            Assert.Equal(UpdateStatus.Ready, svc.Status);
            Assert.Equal(1, svc.Progress);
        }

        _served["https://updates.test/Talrara-9.0.0.msix"] = (HttpStatusCode.OK, Encoding.UTF8.GetBytes("other bytes"));
        // The package is stored in _dir under the URL's file name. Removing it forces a fresh
        // download instead of reuse.
        File.Delete(Path.Combine(_dir, "Talrara-9.0.0.msix"));
        using var forged = Service();
        await forged.CheckAsync();
        // The downloaded bytes do not match the signed digest.
        Assert.Equal(UpdateStatus.VerifyFailed, forged.Status);
    }

    [Fact]
    public async Task RequiredGate_IsHeldBackWhileAnEditIsOpen_AndComesBackWhenItCloses()
    {
        _served[Feed.AbsoluteUri] = (HttpStatusCode.OK, Encoding.UTF8.GetBytes(Signed(Payload("3.0.0", "2.4.0"))));
        using var svc = Service();
        await svc.CheckAsync();
        Assert.True(svc.Gates);

        var flips = 0;
        void Flip() => flips++;
        EditGuard.Changed += Flip;
        try
        {
            // EditGuard counts open edits. The gate is held while any edit is open, and disposing
            // one handle twice counts as a single close.
            var edit = EditGuard.Open();
            var second = EditGuard.Open();
            Assert.False(svc.Gates);
            // Installing is refused while an edit is open.
            Assert.Equal(InstallResult.Editing, await svc.InstallAsync());
            edit.Dispose();
            edit.Dispose();
            Assert.False(svc.Gates);
            second.Dispose();
            Assert.True(svc.Gates);
            // Changed fires only when the guard goes from no open edits to some and back, not on
            // each open or close.
            Assert.Equal(2, flips);
        }
        finally
        {
            // EditGuard is process-wide, so the handler is removed even if an assertion fails.
            EditGuard.Changed -= Flip;
        }
    }

    /// <summary>
    /// Answers by exact absolute URI; any other URI gets 404.
    /// </summary>
    private sealed class Served(Dictionary<string, (HttpStatusCode Status, byte[] Body)> served) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            => Task.FromResult(served.TryGetValue(request.RequestUri!.AbsoluteUri, out var r)
                ? new HttpResponseMessage(r.Status) { Content = new ByteArrayContent(r.Body) }
                : new HttpResponseMessage(HttpStatusCode.NotFound));
    }
}
