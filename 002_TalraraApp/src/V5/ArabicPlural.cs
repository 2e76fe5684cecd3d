namespace Talrara.App.V5;

/// <summary>
/// حساب المفرد والمثنى والجمع بقاعدة CLDR للعربية.
///
/// <para>
/// <see cref="ArabicPlural.Category(long)"/> يصنف العدد؛ و <see cref="ArabicPlural.Key"/> يبني مفتاح المورد؛
/// و <see cref="ArabicPlural.Words"/> يعيد النص المترجم.
/// </para>
/// </summary>
public enum PluralCategory
{
    Zero,
    One,
    Two,
    Few,
    Many,
    Other,
}

public static class ArabicPlural
{
    /// <summary>تصنيف رقم بقاعدة CLDR للعربية.</summary>
    public static PluralCategory Category(long n)
    {
        // Math.Abs throws OverflowException for long.MinValue.
        long a = Math.Abs(n);
        long mod100 = a % 100;

        // CLDR Arabic rules, e.g. 0 zero, 1 one, 2 two, 103 few (mod 100 = 3), 111 many (mod 100 =
        // 11), 100 and 200 other.
        return a switch
        {
            0 => PluralCategory.Zero,
            1 => PluralCategory.One,
            2 => PluralCategory.Two,
            _ when mod100 is >= 3 and <= 10 => PluralCategory.Few,
            _ when mod100 is >= 11 and <= 99 => PluralCategory.Many,
            _ => PluralCategory.Other,
        };
    }

    /// <summary>
    /// الرقم غير الصحيح أو الخارج عن مدى long يُصنف Other.
    /// </summary>
    public static PluralCategory Category(decimal n)
    {
        // Fractions such as 2.5 are Other, and so are values beyond long, which also keeps the
        // cast below from overflowing.
        if (n != decimal.Truncate(n) || Math.Abs(n) > long.MaxValue) return PluralCategory.Other;
        return Category((long)n);
    }

    /// <summary>
    /// مفتاح المورد للكلمة بحسب فئة العدد. مثال:
    /// <c>shell:r6.field.plural.wage.few</c>.
    /// </summary>
    public static string Key(string word, long n) => $"shell:r6.field.plural.{word}.{Category(n).ToString().ToLowerInvariant()}";

    /// <summary>صيغة الجمع. عند غياب الفئة تُستعمل صيغة Other.</summary>
    public static string Pick(long n, IReadOnlyDictionary<PluralCategory, string> forms)
    {
        ArgumentNullException.ThrowIfNull(forms);
        // Throws KeyNotFoundException if neither the category nor Other is present.
        return forms.TryGetValue(Category(n), out string? form) ? form : forms[PluralCategory.Other];
    }

    /// <summary>
    /// الصيغة تحمل «{n}» حيثما كان العدد: تُفصل إلى ما قبله وما بعده.
    /// </summary>
    public static (string Before, bool HasNumber, string After) Split(string form)
    {
        ArgumentNullException.ThrowIfNull(form);
        // Only the first "{n}" splits the form; the +3 skips its three characters. Both halves are
        // trimmed.
        int i = form.IndexOf("{n}", StringComparison.Ordinal);
        return i >= 0
            ? (form[..i].Trim(), true, form[(i + 3)..].Trim())
            : (form.Trim(), false, string.Empty);
    }

    /// <summary>
    /// النص المترجم للكلمة بحسب العدد.
    /// </summary>
    public static string Words(string word, long n) =>
        C.T(Key(word, n));
}
