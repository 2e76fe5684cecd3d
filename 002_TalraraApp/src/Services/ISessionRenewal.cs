namespace Talrara.App.Services;

/// <summary>How a renewal of a stale access token ended.</summary>
public enum RenewKind { Renewed, SignedOut, Unreachable }

/// <summary>Why a session came to its end.</summary>
public enum SessionEnd { Refused, Stale }

/// <summary>Renews a stale session, or ends it.</summary>
public interface ISessionRenewal
{
  /// <summary>
  /// Returns the outcome kind together with a string, for the caller to use when the kind is
  /// Renewed.
  /// </summary>
  Task<(RenewKind, string)> RenewAsync(string staleAccess, CancellationToken cancellation);
  /// <summary>
  /// Ends the session named by the stale token without trying to renew it.
  /// </summary>
  void EndStale(string staleAccess);
  /// <summary>
  /// words is the text shown when the user is told to change their password.
  /// </summary>
  void RequirePasswordChange(string words);
}
