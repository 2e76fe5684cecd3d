namespace Talrara.App.V5;

/// <summary>What a sheet's reference says about it.</summary>
public static class SheetWarnings
{
    /// <summary>The number a sheet's reference ends in (<c>م-0012</c> → <c>0012</c>), which the palette
    /// matches a typed sheet number against; null when the reference ends in no digit.</summary>
    public static string? NumberKey(string? reference)
    {
        string r = (reference ?? string.Empty).Trim();
        int end = r.Length;
        int start = end;
        while (start > 0 && char.IsAsciiDigit(r[start - 1])) start--;
        return start == end ? null : r[start..end];
    }
}
