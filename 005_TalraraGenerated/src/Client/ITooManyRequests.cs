namespace Talrara.Generated.Client;

/// <summary>
/// Represents a 429 TooManyRequests response.
/// </summary>
/// <typeparam name="TType">The type of the 429 response.</typeparam>
public interface ITooManyRequests<TType> : IApiResponse
{
    /// <summary>
    /// Returns the response as a 429 TooManyRequests response, or null.
    /// This should only be checked if <see cref="IApiResponse.StatusCode"/> is 429.
    /// </summary>
    TType TooManyRequests();

    /// <summary>
    /// Returns true if the response is a 429 TooManyRequests result.
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    bool TryTooManyRequests([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType result);
}
