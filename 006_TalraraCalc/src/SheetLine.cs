/*
 * Only Qty is required; both flags default to false and both strings to empty.
 */
namespace Talrara.Calc;
public sealed record SheetLine(decimal Qty, bool Deduction = false, bool Pending = false, string Id = "", string Desc = "");
