namespace Talrara.App.Services;

/// <summary>Local secrets.</summary>
public interface ISecretStore
{
    /// <returns>The stored value, or <c>null</c> when absent.</returns>
    string? Read(string slot);

    /// <summary>Removes the stored value.</summary>
    void Delete(string slot);
}
