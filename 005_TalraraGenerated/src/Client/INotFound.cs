namespace Talrara.Generated.Client;

/// <summary>
/// Represents a 404 NotFound response.
/// </summary>
/// <typeparam name="TType">The type of the 404 response.</typeparam>
public interface INotFound<TType> : IApiResponse
{
    /// <summary>
    /// Returns the response as a 404 NotFound response, or null.
    /// This should only be checked if <see cref="IApiResponse.StatusCode"/> is 404.
    /// </summary>
    TType NotFound();

    /// <summary>
    /// Returns true if the response is a 404 NotFound result.
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    bool TryNotFound([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType result);
}
