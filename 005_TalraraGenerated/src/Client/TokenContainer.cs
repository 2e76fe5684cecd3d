namespace Talrara.Generated.Client;

/// <summary>
/// Holds tokens for use in a <see cref="TokenProvider{TTokenBase}"/>.
/// </summary>
/// <typeparam name="TTokenBase">The <see cref="TokenBase"/> implementation.</typeparam>
public sealed class TokenContainer<TTokenBase>
    where TTokenBase : TokenBase
{
    /// <summary>
    /// Gets an enumerable of the tokens in the <see cref="TokenContainer{TTokenBase}"/>.
    /// </summary>
    public List<TTokenBase> Tokens { get; } = new List<TTokenBase>();

    /// <summary>
    /// Initializes an empty instance of the <see cref="TokenContainer{TTokenBase}"/> class.
    /// </summary>
    public TokenContainer() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="TokenContainer{TTokenBase}"/> class.
    /// </summary>
    /// <param name="tokens">An enumerable containing <see cref="TokenBase"/> instances.</param>
    public TokenContainer(IEnumerable<TTokenBase> tokens) => Tokens = tokens.ToList(); // make a copy;
}
