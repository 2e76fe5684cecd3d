namespace Talrara.Generated.Client;

/// <summary>
/// Represents a 422 UnprocessableContent response.
/// </summary>
/// <typeparam name="TType">The type of the 422 response.</typeparam>
public interface IUnprocessableContent<TType> : IApiResponse
{
    /// <summary>
    /// Returns the response as a 422 UnprocessableContent response, or null.
    /// This should only be checked if <see cref="IApiResponse.StatusCode"/> is 422.
    /// </summary>
    TType UnprocessableContent();

    /// <summary>
    /// Returns true if the response is a 422 UnprocessableContent result.
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    bool TryUnprocessableContent([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType result);
}
