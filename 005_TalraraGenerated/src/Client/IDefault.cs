namespace Talrara.Generated.Client;

/// <summary>
/// Represents a default response that contains a deserializable instance of <typeparamref name="TType"/>.
/// </summary>
/// <typeparam name="TType">The type of the deserializable default response.</typeparam>
public interface IDefault<TType> : IApiResponse
{
    /// <summary>
    /// Returns the response as a default response, or null.
    /// This should only be checked if <see cref="IApiResponse.StatusCode"/> is an unhandled response.
    /// </summary>
    TType Default();

    /// <summary>
    /// Returns true if there is a default response.
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    bool TryDefault([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType result);
}
