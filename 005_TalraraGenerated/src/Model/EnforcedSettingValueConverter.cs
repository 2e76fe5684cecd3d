/*
 * Maps EnforcedSetting members to and from the lowercase JSON strings "numbering", "calendar" and
 * "letterhead". The EnforcedSetting JSON converters read through FromStringOrDefault and write
 * through ToJsonValue, so all three methods must list the same names.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public static class EnforcedSettingValueConverter
{
    /// <summary>
    /// Strict parse: the comparison is ordinal and case-sensitive, so "Calendar" matches nothing
    /// and throws.
    /// </summary>
    public static EnforcedSetting FromString(string value)
    {
        if (value.Equals("numbering"))
            return EnforcedSetting.Numbering;
        if (value.Equals("calendar"))
            return EnforcedSetting.Calendar;
        if (value.Equals("letterhead"))
            return EnforcedSetting.Letterhead;

        throw new NotImplementedException($"Could not convert value to type EnforcedSetting: '{ value }'");
    }

    /// <summary>
    /// Lenient parse: unmatched input such as "CALENDAR" gives null, which the JSON readers turn
    /// into a JsonException.
    /// </summary>
    public static EnforcedSetting? FromStringOrDefault(string value)
    {
        if (value.Equals("numbering"))
            return EnforcedSetting.Numbering;
        if (value.Equals("calendar"))
            return EnforcedSetting.Calendar;
        if (value.Equals("letterhead"))
            return EnforcedSetting.Letterhead;

        return null;
    }

    /// <summary>
    /// Converts <see cref="EnforcedSetting" /> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>JSON value</returns>
    public static string ToJsonValue(EnforcedSetting value)
    {
        if (value == EnforcedSetting.Numbering)
            return "numbering";
        if (value == EnforcedSetting.Calendar)
            return "calendar";
        if (value == EnforcedSetting.Letterhead)
            return "letterhead";

        // Reached only by a value outside the three named members, such as an integer cast to
        // EnforcedSetting.
        throw new NotImplementedException($"Value could not be handled: '{ value }'");
    }
}
