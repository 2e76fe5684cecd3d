namespace Talrara.Generated.Model;

public enum ExportFormat
{
    /// <summary>
    /// Formats run 1 to 5; an unset zero names no format.
    /// </summary>
    Pdf = 1,
    Docx = 2,
    Xlsx = 3,
    /// <summary>
    /// The one-year budget export.
    /// </summary>
    Workbook = 4,
    /// <summary>
    /// Workbook to WhatsApp.
    /// </summary>
    Whatsapp = 5,
}
