using System.Linq;

namespace Talrara.App.V5;

/// <summary>An owner's WhatsApp contact: E.164 digits read the way a human writes them.</summary>
/// <remarks>
/// The phone is folded first so Eastern Arabic digits count as digits; an international 00 prefix
/// drops, then the trunk zero (local 0…) or a missing code (a ten-digit number starting with 7)
/// takes 964 in place, and anything with fewer than eleven or more than fifteen digits is no
/// number at all. <see cref="Link"/> opens WhatsApp with the contact and the text prefilled.
/// </remarks>
public static class OwnerPhone
{
    /// <summary>The contact as digits for wa.me, or null when nothing dialable is there.</summary>
    public static string? WaNumber(string? phone)
    {
        // Folding first lets Eastern Arabic digits pass the ASCII digit filter; spaces, dashes and
        // plus signs fall away.
        string digits = new(UnitFold.Fold(phone).Where(char.IsAsciiDigit).ToArray());
        if (digits.StartsWith("00", StringComparison.Ordinal)) digits = digits[2..];
        // The trunk zero becomes 964: 07701234567 turns into 9647701234567, thirteen digits.
        if (digits.StartsWith('0')) digits = "964" + digits[1..];
        else if (digits.Length == 10 && digits.StartsWith('7')) digits = "964" + digits;
        // Under eleven or over fifteen digits is not dialable, so the link then carries no number.
        return digits.Length is >= 11 and <= 15 ? digits : null;
    }

    /// <summary>The wa.me URI with the text prewritten.</summary>
    public static string Link(string? phone, string text) =>
        "https://wa.me/" + WaNumber(phone) + "?text=" + Uri.EscapeDataString(text ?? string.Empty);
}
