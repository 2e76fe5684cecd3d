/*
 * Defines immutable records for a cost import: one per input row with its kind, Iqd amount and
 * optional parsed fields, one linking a column index and header to a field name, and one holding
 * summary counts and amounts.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
namespace Talrara.App.Data;
public sealed record CostImportRow(int Row, string Kind, decimal Iqd)
{ public string? Date{get;init;} public string? Phase{get;init;} public string? BudgetId{get;init;} public string? BudgetLabel{get;init;} public string? Item{get;init;} public string? KindText{get;init;}
	public string? CategoryId{get;init;} public string? CategoryCode{get;init;} public string? CategoryLabel{get;init;} public bool? FeeApplies{get;init;} public bool? FeeExpected{get;init;}
	public string? Supplier{get;init;} public string? InvoiceNo{get;init;} public int? CorrectsRow{get;init;} public string? CorrectsLineId{get;init;} public int? CorrectsLineNo{get;init;} public bool NonReimbursable{get;init;}
	public int? DuplicateOfRow{get;init;}
	public int? DuplicateOfLineNo{get;init;}
	public int? ImportedLineNo{get;init;}
	/// <summary>
	/// Defaults to an empty array, so a row created without setting issues reads as an empty list
	/// rather than null.
	/// </summary>
	public IReadOnlyList<CostImportIssue> Issues{get;init;}=Array.Empty<CostImportIssue>();
}
public sealed record CostImportColumn(int Index, string Header, string Field);
public sealed record CostImportTotals(int Rows,int Importable,int Blocked,int Warnings,int AlreadyImported,decimal Iqd,decimal Reimbursable,decimal FeeBase,decimal? Fee);
