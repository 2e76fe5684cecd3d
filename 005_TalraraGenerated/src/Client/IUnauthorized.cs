namespace Talrara.Generated.Client;

/// <summary>
/// Represents a 401 Unauthorized response.
/// </summary>
/// <typeparam name="TType">The type of the 401 response.</typeparam>
public interface IUnauthorized<TType> : IApiResponse
{
    /// <summary>
    /// Returns the response as a 401 Unauthorized response, or null.
    /// This should only be checked if <see cref="IApiResponse.StatusCode"/> is 401.
    /// </summary>
    TType Unauthorized();

    /// <summary>
    /// Returns true if the response is a 401 Unauthorized result.
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    bool TryUnauthorized([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType result);
}
