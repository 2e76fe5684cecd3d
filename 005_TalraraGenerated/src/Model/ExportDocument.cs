/*
 * Four export documents numbered 1 to 4; zero names no document.
 */
namespace Talrara.Generated.Model;

public enum ExportDocument
{
    Ipc = 1,
    Daily = 2,
    Boq = 3,
    Annex = 4,
}
