namespace Talrara.Generated.Client;

/// <summary>
/// Represents a 202 Accepted response.
/// </summary>
/// <typeparam name="TType">The type of the 202 response.</typeparam>
public interface IAccepted<TType> : IApiResponse
{
    /// <summary>
    /// Returns the response as a 202 Accepted response, or null.
    /// 
    /// This should only be checked if <see cref="IApiResponse.StatusCode"/> is 202.
    /// </summary>
    /// <returns></returns>
    TType Accepted();

    /// <summary>
    /// Returns true if the response is a 202 Accepted result.
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    bool TryAccepted([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType result);
}
