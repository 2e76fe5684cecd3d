using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;

namespace Talrara.App.Services;

/// <summary>
/// The shell's own secret store. Per-user DPAPI; one file per secret under
/// <c>%APPDATA%\Talrara\secrets\</c>, file name the SHA-256 of the key (no key text on disk).
/// </summary>
[SupportedOSPlatform("windows")]
public sealed class DpapiSecretStore : ISecretStore
{
    private static readonly byte[] Entropy =
        Encoding.UTF8.GetBytes("مِقدار · Talrara · secret store v1");

    private readonly string _dir;

    public DpapiSecretStore()
        : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "Talrara", "secrets"))
    {
    }

    /// <summary>Testable seam — production uses the per-user profile path.</summary>
    public DpapiSecretStore(string dir)
    {
        _dir = dir;
        Directory.CreateDirectory(_dir);
    }

    public string? Read(string key)
    {
        string path = PathFor(key);
        if (!File.Exists(path))
            return null;
        try
        {
            byte[] plain = ProtectedData.Unprotect(File.ReadAllBytes(path), Entropy, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(plain);
        }
        catch (CryptographicException)
        {
            return null;
        }
    }

    /// <summary>Replaces the key's file with the value, sealed for this user.</summary>
    public void Write(string key, string value)
    {
        byte[] sealedBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), Entropy, DataProtectionScope.CurrentUser);
        File.WriteAllBytes(PathFor(key), sealedBytes);
    }

    public void Delete(string key)
    {
        string path = PathFor(key);
        if (File.Exists(path))
            File.Delete(path);
    }

    /// <summary>The SHA-256 hex of the key as a <c>.bin</c> file name.</summary>
    public string PathFor(string key)
    {
        byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(key));
        return Path.Combine(_dir, Convert.ToHexString(hash) + ".bin");
    }
}
