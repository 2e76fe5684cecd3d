using System.Threading.Channels;

namespace Talrara.Generated.Client;

/// <summary>
/// Provides an implementation of <see cref="TokenProvider{TTokenBase}"/> that handles rate limiting
/// and fair distribution of limited tokens.
/// </summary>
/// <typeparam name="TTokenBase">The <see cref="TokenBase"/> implementation.</typeparam>
public class RateLimitProvider<TTokenBase> : TokenProvider<TTokenBase>
    where TTokenBase : TokenBase
{
    /// <summary>Gets the channels of available tokens, keyed by header.</summary>
    protected internal Dictionary<string, Channel<TTokenBase>> AvailableTokens { get; } = new();

    /// <summary>
    /// Initializes a new instance of the <see cref="RateLimitProvider{TTokenBase}"/> class.
    /// </summary>
    /// <param name="container">The <see cref="TokenContainer{TTokenBase}"/> instance holding the tokens.</param>
    public RateLimitProvider(TokenContainer<TTokenBase> container)
    {
        foreach (TTokenBase token in container.Tokens)
        {
            // A token with no Timeout falls back to a 40 ms delay.
            token.StartTimer(token.Timeout ?? TimeSpan.FromMilliseconds(40));
        }

        // check if we are using an ApiKeyToken implementation
        if (container is TokenContainer<ApiKeyToken> tokenContainer)
        {
            // Tokens that share a header string share one channel. For example, three tokens on
            // two distinct headers give two channels.
            string[] uniqueHeaders = tokenContainer.Tokens.Select(t => ClientUtils.ApiKeyHeaderToString(t.Header)).Distinct().ToArray();

            foreach (string header in uniqueHeaders)
            {
                // Queue up to the number of tokens for this header while prioritizing newer requests over waiting ones.
                var channelOptions = new BoundedChannelOptions(tokenContainer.Tokens.Count(t => ClientUtils.ApiKeyHeaderToString(t.Header).Equals(header)))
                {
                    // Capacity equals the number of tokens on that header, so a channel can never
                    // hold more than there are tokens. With DropWrite, a write to a full channel
                    // is discarded and the writer is not blocked.
                    FullMode = BoundedChannelFullMode.DropWrite
                };

                AvailableTokens.Add(header, Channel.CreateBounded<TTokenBase>(channelOptions));
            }
        }
        else
        {
            // Queue up to the number of tokens while prioritizing newer requests over waiting ones.
            var channelOptions = new BoundedChannelOptions(container.Tokens.Count)
            {
                FullMode = BoundedChannelFullMode.DropWrite
            };

            // Any container that is not a TokenContainer<ApiKeyToken> gets one channel under the
            // empty key. That is the default header GetAsync reads.
            AvailableTokens.Add(string.Empty, Channel.CreateBounded<TTokenBase>(channelOptions));
        }

        // Populate the Availability Channels as tokens free up, after their configured delays
        foreach (var availableToken in AvailableTokens)
        {
            foreach (TTokenBase token in container.Tokens)
            {
                // An ApiKeyToken feeds only the channel keyed by its own header. Any other token
                // feeds every channel, which here is the single empty-key one.
                if (token is ApiKeyToken apiKeyToken)
                {
                    if (ClientUtils.ApiKeyHeaderToString(apiKeyToken.Header) == availableToken.Key)
                    {
                        token.TokenBecameAvailable += (sender) =>
                        {
                            // The sender is cast back to TTokenBase, so the event must be raised
                            // with the token itself as sender, or the cast throws.
                            availableToken.Value.Writer.TryWrite((TTokenBase)sender);
                        };
                    }
                }
                else
                {
                    token.TokenBecameAvailable += (sender) =>
                    {
                        availableToken.Value.Writer.TryWrite((TTokenBase)sender);
                    };
                }
            }

        }
    }

    /// <summary>Asynchronously gets the next available token.</summary>
    /// <param name="header">The header to use in the HTTP request.</param>
    /// <param name="cancellation">The <see cref="CancellationToken"/> instance.</param>
    /// <returns>A <see cref="ValueTask"/> that represents the asynchronous add operation. The task result contains the <typeparamref name="TTokenBase"/> instance for this token.</returns>
    protected internal override async ValueTask<TTokenBase> GetAsync(string header = "", CancellationToken cancellation = default)
    {
        // Headers are matched by exact string. An unknown header throws at once instead of waiting
        // on a channel that will never be fed.
        if (!AvailableTokens.TryGetValue(header, out Channel<TTokenBase>? availableTokenSource))
        {
            throw new KeyNotFoundException($"Could not locate a token for header '{header}'.");
        }
        
        // This waits until a token is written back or cancellation fires. Cancellation ends the
        // wait with an OperationCanceledException.
        return await availableTokenSource.Reader.ReadAsync(cancellation).ConfigureAwait(false);
    }
}
