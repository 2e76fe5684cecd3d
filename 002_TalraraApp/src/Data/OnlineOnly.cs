namespace Talrara.App.Data;

/// <summary>
/// The operations that are refused in front of the user rather than held, and
/// the sentence they are refused with.
///
/// <para>
/// Certifying is the one a person must act on, and they must do it with the
/// numbers in front of them. An op held for it would wait locally until the
/// next connection and then prove to have failed; held in front of them, the
/// same failure ends the act with the figures on the screen and a way to run it
/// again. So it is not held at all.
/// </para>
/// </summary>
public static class OnlineOnly
{
    /// <summary>
    /// The same sentence is used as both the message and the title of the refusal below.
    /// </summary>
    public const string NeedsConnection = "الاعتماد يحتاج اتصالاً: اعتمد وأنت متصل";
    /// <summary>
    /// Names are compared ordinally, so "CertifyIpc" would not match and would be held.
    /// </summary>
    public static IReadOnlySet<string> Operations { get; } = new HashSet<string>(StringComparer.Ordinal)
    {
        // Every certifying act is named here. An act left out is not held
        // either — it would stand at "قيد المزامنة" like any other draft, and
        // one would assume that was the same thing as sent.
        "certifyIpc",
        "certifyFinalAccount",
    };

    /// <summary>True when the op must be refused rather than held.</summary>
    public static bool Is(string? operation)
        => operation != null && Operations.Contains(operation);

    /// <summary>The answer given to a person who tries, sent or still waiting.</summary>
    public static ReadError Refusal { get; } = new(NeedsConnection, NeedsConnection, true);
}
