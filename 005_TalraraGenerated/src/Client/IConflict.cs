namespace Talrara.Generated.Client;

/// <summary>
/// Represents a 409 Conflict response.
/// </summary>
/// <typeparam name="TType">The type of the 409 response.</typeparam>
public interface IConflict<TType> : IApiResponse
{
    /// <summary>
    /// Returns the response as a 409 Conflict response, or null.
    /// This should only be checked if <see cref="IApiResponse.StatusCode"/> is 409.
    /// </summary>
    TType Conflict();

    /// <summary>
    /// Returns true if the response is a 409 Conflict result.
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    bool TryConflict([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType result);
}
