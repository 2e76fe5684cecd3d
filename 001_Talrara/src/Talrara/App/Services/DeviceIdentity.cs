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

    /// <summary>The stored device id; the first call on a device makes one and stores it.</summary>
    public static string Of(ISecretStore secrets)
    {
        if (Read(secrets) is { } id)
            return id;
        string made = Guid.NewGuid().ToString("D");
        secrets.Write("device-id", made);
        return made;
    }
}
