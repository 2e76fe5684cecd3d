#pragma warning disable CS1591
namespace Talrara.Bidi;

/// <summary>One <c>TextBlock</c>'s worth of <see cref="BidiText.WinUiUserRuns"/>: the dressed string the host
/// draws, its <see cref="Phrase"/> (the user's text without any dressing), and whether it is a numeral phrase
/// laid out <see cref="Ltr"/>.</summary>
public sealed record WinUiRun(string Text, string Phrase, bool Ltr);
