namespace Talrara.Generated;

#nullable enable

/// <summary>
/// Provides a token to use in requests
/// </summary>
/// <typeparam name="TTokenBase">Token type to provide</typeparam>
public abstract class TokenProvider<TTokenBase> where TTokenBase : Talrara.Generated.Client.TokenBase
{
    /// <summary>
    /// Gets a token with the type <typeparamref name="TTokenBase" />
    /// </summary>
    /// <param name="header">The auth header where the token is to be used, e.g. <c>Authorization</c></param>
    /// <param name="cancellation">Cancellation token</param>
    protected internal abstract System.Threading.Tasks.ValueTask<TTokenBase> GetAsync(string header = "", System.Threading.CancellationToken cancellation = default);
}
