namespace Talrara.App.Services;

/// <summary>
/// How a self-service password change ended, with the server's own words when its refusal is
/// one this build has no line for.
/// </summary>
public sealed record PasswordChangeResult(PasswordChangeKind Kind, string? Words = null)
{
    /// <summary>
    /// Maps a refused change by status and problem detail. 401 is the session ending, 429 the
    /// server's limit, 408 and 5xx an answer that never settled. Of the rest, only the recognised
    /// detail spellings name the current password wrong or the new one weak; any other refusal is
    /// Refused and carries the problem's title as its words.
    /// </summary>
    public static PasswordChangeResult Of(int status, string detail, string? reason) => status switch
    {
        401 => new(PasswordChangeKind.Expired),
        429 => new(PasswordChangeKind.Limited),
        408 or >= 500 => new(PasswordChangeKind.Unreachable),
        _ => detail switch
        {
            "wrong_password" or "wrong password" => new(PasswordChangeKind.Wrong),
            "weak_password" or "weak password" => new(PasswordChangeKind.Weak),
            _ => new(PasswordChangeKind.Refused, string.IsNullOrWhiteSpace(reason) ? null : reason),
        },
    };
}
