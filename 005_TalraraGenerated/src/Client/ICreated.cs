namespace Talrara.Generated.Client;

/// <summary>
/// Represents a 201 Created response.
/// </summary>
/// <typeparam name="TType">The type of the 201 response.</typeparam>
public interface ICreated<TType> : IApiResponse
{
    /// <summary>
    /// Returns the response as a 201 Created response, or null.
    ///
    /// This should only be checked if <see cref="IApiResponse.StatusCode"/> is 201.
    /// </summary>
    TType Created();

    /// <summary>
    /// Returns true if the response is a 201 Created result.
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    bool TryCreated([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out TType result);
}
