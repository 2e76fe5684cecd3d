namespace Talrara.App.Services;

/// <summary>Keeps small secrets for the signed-in user, one value per key.</summary>
public interface ISecretStore
{
  /// <summary>
  /// Returns the value stored for the key.
  /// </summary>
  string Read(string key);
  /// <summary>
  /// One value per key: writing a key replaces whatever was stored under it.
  /// </summary>
  void Write(string key, string value);
  /// <summary>
  /// Removes the key's value.
  /// </summary>
  void Delete(string key);
}
