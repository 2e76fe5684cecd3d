using System.Net.Http.Json;
using System.Text.Json.Serialization;

namespace Talrara.App.Services;

/// <summary>
/// The cloud's token pair and when it lapses.
/// </summary>
public sealed record TokenPair(string AccessToken, string RefreshToken, DateTimeOffset ExpiresAt);

/// <summary>
/// What happened on sign-in.
/// </summary>
/// <param name="Kind">The kind of outcome.</param>
/// <param name="Tokens">The cloud's answer, if any.</param>
/// <param name="Scope">Detail on the outcome, if any.</param>
/// <param name="RetryAfter">How long to wait before trying again, if known.</param>
public sealed record SignInResult(SignInKind Kind, TokenPair? Tokens = null, string? Scope = null, TimeSpan? RetryAfter = null);
