using System.Text.Json;

namespace Talrara.Generated.Client;

/// <summary>
/// Provides a JsonSerializerOptions.
/// </summary>
public class JsonSerializerOptionsProvider
{
    /// <summary>
    /// Gets the JsonSerializerOptions.
    /// </summary>
    public JsonSerializerOptions Options { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="JsonSerializerOptionsProvider" /> class.
    /// </summary>
    /// <param name="options">The JsonSerializerOptions.</param>
    public JsonSerializerOptionsProvider(JsonSerializerOptions options)
    {
        // The instance is kept by reference, not copied. Once System.Text.Json has used it, it no
        // longer accepts changes.
        Options = options;
    }
}
