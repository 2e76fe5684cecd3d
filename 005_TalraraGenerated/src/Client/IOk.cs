namespace Talrara.Generated.Client;

/// <summary>
/// Represents a 200 Ok response.
/// </summary>
/// <typeparam name="TType">The type of the 200 response.</typeparam>
public interface IOk<TType> : IApiResponse
{
    /// <summary>
    /// Returns the response as a 200 OK response, or null.
    /// This should only be checked if <see cref="IApiResponse.StatusCode"/> is 200.
    /// </summary>
    TType Ok();

    /// <summary>
    /// Returns true if the response is a 200 OK result.
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType result);
}
