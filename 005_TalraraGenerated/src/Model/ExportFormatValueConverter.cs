/*
 * Maps the ExportFormat members to their JSON names and back: "pdf", "docx", "xlsx", "workbook"
 * and "whatsapp". FromString and FromStringOrDefault run the same ordered checks and differ only
 * on a miss, throwing versus returning null; ToJsonValue is the inverse used by the JSON writers.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public static class ExportFormatValueConverter
{
    /// <summary>
    /// Example: "docx" fails the "pdf" check, matches the second and returns ExportFormat.Docx;
    /// "PDF" matches nothing and throws.
    /// </summary>
    public static ExportFormat FromString(string value)
    {
        if (value.Equals("pdf"))
            return ExportFormat.Pdf;
        if (value.Equals("docx"))
            return ExportFormat.Docx;
        if (value.Equals("xlsx"))
            return ExportFormat.Xlsx;
        if (value.Equals("workbook"))
            return ExportFormat.Workbook;
        if (value.Equals("whatsapp"))
            return ExportFormat.Whatsapp;

        throw new NotImplementedException($"Could not convert value to type ExportFormat: '{ value }'");
    }

    /// <summary>
    /// Both ExportFormat JSON converters call this only after checking the raw string for null, so
    /// Equals is never called on null from those paths.
    /// </summary>
    public static ExportFormat? FromStringOrDefault(string value)
    {
        if (value.Equals("pdf"))
            return ExportFormat.Pdf;
        if (value.Equals("docx"))
            return ExportFormat.Docx;
        if (value.Equals("xlsx"))
            return ExportFormat.Xlsx;
        if (value.Equals("workbook"))
            return ExportFormat.Workbook;
        if (value.Equals("whatsapp"))
            return ExportFormat.Whatsapp;

        return null;
    }

    /// <summary>
    /// Converts <see cref="ExportFormat" /> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>JSON value</returns>
    public static string ToJsonValue(ExportFormat value)
    {
        if (value == ExportFormat.Pdf)
            return "pdf";
        if (value == ExportFormat.Docx)
            return "docx";
        if (value == ExportFormat.Xlsx)
            return "xlsx";
        if (value == ExportFormat.Workbook)
            return "workbook";
        if (value == ExportFormat.Whatsapp)
            return "whatsapp";

        // Only an undefined numeric value cast to ExportFormat lands here.
        throw new NotImplementedException($"Value could not be handled: '{ value }'");
    }
}
