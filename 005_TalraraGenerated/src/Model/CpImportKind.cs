/*
 * Nine import-line categories; their JSON strings come from CpImportKindValueConverter.
 */
namespace Talrara.Generated.Model;

public enum CpImportKind
{
    Material = 1,
    Labour = 2,
    Subcontract = 3,
    Preliminaries = 4,
    Credit = 5,
    OwnerDirect = 6,
    Error = 7,
    Reversal = 8,
    NonReimbursable = 9,
}
