/*
 * Translates between ExportDocument members and the JSON strings "ipc", "daily", "boq" and
 * "annex". The JSON converters read through FromStringOrDefault and write through ToJsonValue, so
 * a new member needs a branch in all three methods.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public static class ExportDocumentValueConverter
{
    /// <summary>
    /// Throws NotImplementedException for any string not matched exactly; a null argument fails on
    /// the Equals call with a NullReferenceException.
    /// </summary>
    public static ExportDocument FromString(string value)
    {
        if (value.Equals("ipc"))
            return ExportDocument.Ipc;
        if (value.Equals("daily"))
            return ExportDocument.Daily;
        if (value.Equals("boq"))
            return ExportDocument.Boq;
        if (value.Equals("annex"))
            return ExportDocument.Annex;

        throw new NotImplementedException($"Could not convert value to type ExportDocument: '{ value }'");
    }

    /// <summary>
    /// Runs the same checks as FromString, but an unknown string gives null instead of an
    /// exception.
    /// </summary>
    public static ExportDocument? FromStringOrDefault(string value)
    {
        if (value.Equals("ipc"))
            return ExportDocument.Ipc;
        if (value.Equals("daily"))
            return ExportDocument.Daily;
        if (value.Equals("boq"))
            return ExportDocument.Boq;
        if (value.Equals("annex"))
            return ExportDocument.Annex;

        return null;
    }

    /// <summary>
    /// Converts <see cref="ExportDocument" /> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>JSON value</returns>
    public static string ToJsonValue(ExportDocument value)
    {
        if (value == ExportDocument.Ipc)
            return "ipc";
        if (value == ExportDocument.Daily)
            return "daily";
        if (value == ExportDocument.Boq)
            return "boq";
        if (value == ExportDocument.Annex)
            return "annex";

        // Only an undefined numeric value cast to ExportDocument reaches this throw.
        throw new NotImplementedException($"Value could not be handled: '{ value }'");
    }
}
