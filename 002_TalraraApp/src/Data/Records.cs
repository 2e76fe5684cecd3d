using System;

// Value records for the data model. These carry no behavior and no platform
// types, so they sit in Talrara.App and are testable on any host.

namespace Talrara.App.Data;

/// <summary>A source the model asked for, and why.</summary>
public sealed record Denial(string Region, string Who, string WhoShort, string Keep);

/// <summary>
/// One line from the contract server's fixed refusal list. The wording is a
/// contract, so Kind tells the caller what to do without reading it.
/// </summary>
public sealed record ReadError(string Title, string Text, bool Retryable)
{
    /// <summary>
    /// A null or empty Message makes Words fall back to Title.
    /// </summary>
    public string Message { get; init; }
    public string Field { get; init; }
    /// <summary>What to show: the server's words, else the fallback title.</summary>
    public string Words => Message is { Length: > 0 } m ? m : Title;
    public ErrorKind Kind { get; init; }
    public string Reference { get; init; }
    public string Ref { get; init; }
    public string SettingsHint { get; init; }
    public string SettingsText { get; init; }
}

public static class ErrorKinds
{
    /// <summary>
    /// What a failure is about. Built from a row without a kind, it uses the
    /// server's native-error boundary (a source "field" names a field):
    /// refused when not retryable, network when retryable.
    /// </summary>
    public static ErrorKind Of(ReadError e)
    {
        // Throws rather than returning a kind for a null row.
        ArgumentNullException.ThrowIfNull(e);
        // An explicit Kind always wins; the fallbacks below apply only when Kind is still Unspecified.
        if (e.Kind != ErrorKind.Unspecified) return e.Kind;
        // A non-empty Field takes priority over Retryable, so a field error is never classed as
        // network or refused.
        if (e.Field is { Length: > 0 }) return ErrorKind.Field;
        // Example: no Kind, no Field, Retryable true gives Network; Retryable false gives Refused.
        return e.Retryable ? ErrorKind.Network : ErrorKind.Refused;
    }
}

/// <summary>
/// An opaque correction ticket. Kind names what it corrects; the app keeps it
/// whole so it can pass it back unchanged.
/// </summary>
public sealed record Correction(string Kind, string Text);

/// <summary>
/// A lock the block epoch says has been broken. Kept alongside the answer it
/// invalidated, so the result still names the source and when, and so the
/// caller knows to look the source up again.
/// </summary>
public sealed record Lock(string Reason, DateTimeOffset At, string By, Correction Correction);

/// <summary>
/// One colored piece of a shown figure. A quantity part carries Value and
/// Unit and Text stays null; a number carries Text and leaves Unit null; prose
/// carries Text only.
/// </summary>
public sealed record FigurePart(
    string Kind, string Text, decimal? Value, string Unit, int Decimals,
    bool ShowPlus, bool Strong, string Tone, string Size, string SpecKind)
{
    /// <summary>
    /// Prose uses the neutral "default" tone and "inherit" size, with no value or unit.
    /// </summary>
    public static FigurePart Prose(string text) =>
        new("text", text, null, null, 0, false, false, "default", "inherit", null);

    /// <summary>
    /// A number keeps its display token in Text alongside Value; Unit stays null.
    /// </summary>
    public static FigurePart Number(decimal? value, string token, int decimals,
        bool plus, bool strong, string tone, string size) =>
        new("num", token, value, null, decimals, plus, strong, tone, size, null);

    /// <summary>
    /// A quantity leaves Text null and never shows a plus sign, whatever the caller wants.
    /// </summary>
    public static FigurePart Qty(decimal? value, string unit, int decimals,
        bool strong, string tone, string size) =>
        new("qty", null, value, unit, decimals, false, strong, tone, size, null);

    /// <summary>
    /// Same shape as Qty but tagged "money" so it can be told apart from a plain quantity.
    /// </summary>
    public static FigurePart Amount(decimal? value, string unit, int decimals,
        bool strong, string tone, string size) =>
        new("money", null, value, unit, decimals, false, strong, tone, size, null);

    /// <summary>
    /// SpecKind is set only here; every other factory leaves it null.
    /// </summary>
    public static FigurePart Spec(string kind, string token) =>
        new("spec", token, null, null, 0, false, false, "default", "inherit", kind);
}
