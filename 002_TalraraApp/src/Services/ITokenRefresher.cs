namespace Talrara.App.Services;

/// <summary>Trades a refresh token for a new token pair.</summary>
public interface ITokenRefresher
{
  /// <summary>
  /// Cancellable. A cancelled refresh returns no pair, so the caller keeps whatever session state
  /// it had.
  /// </summary>
  Task<TokenPair> RefreshAsync(string refreshToken, CancellationToken cancellation);
}
