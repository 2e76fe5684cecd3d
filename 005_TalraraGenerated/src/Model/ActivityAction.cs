/*
 * Lists the activity kinds, numbered from 1, that ActivityActionValueConverter maps to dotted JSON
 * strings.
 */
namespace Talrara.Generated.Model;

public enum ActivityAction
{
    SheetStatus = 1,
    SheetLine = 2,
    SheetFormula = 3,
    IpcStatus = 4,
    IpcCertified = 5,
    IpcPayment = 6,
    VariationStatus = 7,
    PriceAdded = 8,
    PriceChanged = 9,
    BoqRate = 10,
    JournalAdded = 11,
    ExportRequested = 12,
    ExportReady = 13,
    ExportFailed = 14,
    Other = 15,
}
