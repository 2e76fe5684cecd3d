using System.Text.Json;
using Talrara.App.Data;
using Talrara.App.Services;
using static Talrara.App.Data.Wire;

namespace Talrara.App.V5;

/// <summary>
/// The account's change-password form, as pure rules. The shell asks the
/// account service, paints what it says, and reports whatever an absolute
/// rule refused with the account row's own words.
/// </summary>
public static class PasswordForm
{
    /// <summary>The shortest new password the form lets go.</summary>
    public const int MinLength = 10;

    /// <summary>Whether the form may go: all three filled, any length. The strength rules run
    /// on the NEW password and after the click — the current one is the operator's own — so
    /// it has no place in this gate.</summary>
    public static bool Ready(string? current, string? next, string? again)
        => !string.IsNullOrEmpty(current) && !string.IsNullOrEmpty(next) && !string.IsNullOrEmpty(again);

    /// <summary>The refusal before the server is asked, or null when the click may go.</summary>
    public static string? Problem(string current, string next, string again)
    {
        ArgumentNullException.ThrowIfNull(current);
        ArgumentNullException.ThrowIfNull(next);
        ArgumentNullException.ThrowIfNull(again);
        // The length check comes before the mismatch check, so a short password that was also
        // retyped wrong is reported as weak.
        if (next.Length < MinLength) return "account:password.weak";
        if (next != again) return "account:password.mismatch";
        // The current password is not judged here, whatever its length; the server alone
        // answers whether it is right.
        return null;
    }

    /// <summary>Which catalog line says what happened. Null for an unlisted server
    /// refusal: its own words are what goes in the row.</summary>
    public static string? Key(PasswordChangeResult result)
    {
        ArgumentNullException.ThrowIfNull(result);
        return result.Kind switch
        {
            PasswordChangeKind.Ok => "account:password.saved",
            PasswordChangeKind.Wrong => "account:password.wrong",
            PasswordChangeKind.Weak => "account:password.weak",
            PasswordChangeKind.Limited => "account:common.limited",
            PasswordChangeKind.Expired => "shell:auth.expired",
            PasswordChangeKind.Refused when !string.IsNullOrEmpty(result.Words) => null,
            _ => "account:common.unreachable",
        };
    }

    /// <summary>The row's words: the catalog line, or the server's own when
    /// the refusal is one this build does not speak (a sentence a newer
    /// build added) — never a key path with {braces} left in it.</summary>
    public static string Words(PasswordChangeResult result)
    {
        var key = Key(result);
        // The null-forgiving read is sound because Key returns null only for Refused with
        // non-empty Words.
        return key is null ? result.Words! : C.T(key);
    }
}

/// <summary>
/// How the books-bar GoTo draws the pricebook's state. The decision is one
/// conditional chain over four booleans.
/// </summary>
public static class PriceBookHealth
{
    /// <summary>
    /// None: a bin.
    /// Stale: the stale alert is up.
    /// Fresh: stale-only says so, or the book has quotes of its own.
    /// EmptyBook: no quote of the book's own.
    /// </summary>
    public enum State { None, EmptyBook, Stale, Fresh }

    /// <summary>Mirrors the chain exactly, in the same precedence:
    /// bin first, then staleAlert, then staleOnly, then whether any row
    /// is the book's own.</summary>
    public static State Of(IReadOnlyList<PriceRow> rows, bool staleAlert, bool staleOnly, bool bin)
    {
        // The precedence is bin, then stale alert, then stale-only. A stale alert wins over
        // everything except the bin, whatever the rows hold.
        if (bin) return State.None;
        if (staleAlert) return State.Stale;
        if (staleOnly) return State.Fresh;
        // A null row list counts as empty and yields EmptyBook. Origin is compared ordinally
        // against "mine".
        return (rows ?? Array.Empty<PriceRow>()).Any(p => p.Origin == "mine")
            ? State.Fresh
            : State.EmptyBook;
    }
}
