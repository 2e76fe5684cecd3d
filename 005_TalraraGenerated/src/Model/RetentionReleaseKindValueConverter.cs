/*
 * Maps RetentionReleaseKind values to and from their wire strings with case-sensitive ordinal
 * comparison, so "Handover" matches neither kind.
 */
using System;

namespace Talrara.Generated.Model;

/// <summary>
/// Converter for RetentionReleaseKind
/// </summary>
public static class RetentionReleaseKindValueConverter
{
    /// <summary>
    /// Throws NotImplementedException for any other string.
    /// </summary>
    public static RetentionReleaseKind FromString(string value)
    {
        if (value.Equals("handover", StringComparison.Ordinal))
            return RetentionReleaseKind.Handover;

        if (value.Equals("dlp", StringComparison.Ordinal))
            return RetentionReleaseKind.Dlp;

        throw new NotImplementedException($"Could not convert value to type RetentionReleaseKind: '{value}'");
    }

    /// <summary>
    /// Returns null instead of throwing, which the kind JSON converters turn into a JsonException.
    /// </summary>
    public static RetentionReleaseKind? FromStringOrDefault(string value)
    {
        if (value.Equals("handover", StringComparison.Ordinal))
            return RetentionReleaseKind.Handover;

        if (value.Equals("dlp", StringComparison.Ordinal))
            return RetentionReleaseKind.Dlp;

        return null;
    }

    /// <summary>
    /// Throws for an enum value outside the two named kinds.
    /// </summary>
    public static string ToJsonValue(RetentionReleaseKind value)
    {
        if (value == RetentionReleaseKind.Handover)
            return "handover";

        if (value == RetentionReleaseKind.Dlp)
            return "dlp";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
