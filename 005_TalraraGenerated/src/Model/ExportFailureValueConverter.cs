/*
 * Converts ExportFailure members to and from "render", "timeout" and "storage". Both JSON
 * converters rely on FromStringOrDefault returning null for unknown text, which they report as a
 * JsonException.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public static class ExportFailureValueConverter
{
    /// <summary>
    /// Matching is exact and ordinal: "Timeout" or " timeout" throws NotImplementedException.
    /// </summary>
    public static ExportFailure FromString(string value)
    {
        if (value.Equals("render"))
            return ExportFailure.Render;
        if (value.Equals("timeout"))
            return ExportFailure.Timeout;
        if (value.Equals("storage"))
            return ExportFailure.Storage;

        throw new NotImplementedException($"Could not convert value to type ExportFailure: '{ value }'");
    }

    /// <summary>
    /// Returns null rather than throwing, so the caller decides how to report a bad value.
    /// </summary>
    public static ExportFailure? FromStringOrDefault(string value)
    {
        if (value.Equals("render"))
            return ExportFailure.Render;
        if (value.Equals("timeout"))
            return ExportFailure.Timeout;
        if (value.Equals("storage"))
            return ExportFailure.Storage;

        return null;
    }

    /// <summary>
    /// Converts <see cref="ExportFailure" /> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>JSON value</returns>
    public static string ToJsonValue(ExportFailure value)
    {
        if (value == ExportFailure.Render)
            return "render";
        if (value == ExportFailure.Timeout)
            return "timeout";
        if (value == ExportFailure.Storage)
            return "storage";

        // The message embeds the enum's ToString, which for an undefined value is its number.
        throw new NotImplementedException($"Value could not be handled: '{ value }'");
    }
}
