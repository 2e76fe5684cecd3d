using Talrara.Bidi;

namespace Talrara.App.V5;

/// <summary>The Windows bidi boundary for WinUI labels and columns.</summary>
public static class WinUiBidi
{
    /// <summary>Seals a token that must keep its own orientation.</summary>
    /// <remarks>
    /// A label built from an identifier (a version, a parcel number) is an
    /// LTR island inside right-to-left text.
    /// </remarks>
    public static string Ltr(string token) => BidiText.WinUiEmbed(token);

    /// <summary>The version without anything after a <c>+</c>, LTR-sealed.</summary>
    public static string Version(string v) => Ltr((v ?? string.Empty).Split('+')[0]);
}
