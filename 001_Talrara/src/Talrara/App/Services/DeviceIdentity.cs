namespace Talrara.App.Services;

/// <summary>
/// The device identity, read from the shell's secret store.
/// </summary>
public static class DeviceIdentity
{
    /// <summary>The stored device id, or <c>null</c> when none is stored (a blank
    /// value counts as absent).</summary>
    public static string? Read(ISecretStore secrets)
    {
        ArgumentNullException.ThrowIfNull(secrets);
        string? id = secrets.Read("device-id");
        return id is { Length: > 0 } ? id : null;
    }
}
