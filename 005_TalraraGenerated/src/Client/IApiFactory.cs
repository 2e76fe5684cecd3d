using Talrara.Generated.Api;

namespace Talrara.Generated.Client;

/// <summary>
/// Represents a factory for creating API instances.
/// </summary>
public interface IApiFactory
{
    /// <summary>
    /// Create an instance of an API.
    /// </summary>
    IResult Create<IResult>() where IResult : IApi;
}
