/*
 * Turns the JSON of a cost import into typed records and builds the request bodies that commit it.
 * On the way in, Preview decodes the uploaded file's metadata and composes Column, Row, which uses
 * Issue for each row's problems, and Totals. Result decodes the commit outcome. On the way out,
 * CommitBody sorts the chosen rows by row number and converts each one through RowBody, which
 * leaves out optional fields that are not set. The methods keep no state, so they can be called in
 * any order.
 */
using System.Globalization;
using System.Linq;

namespace Talrara.App.Data;

/// <summary>Accounting Import codecs.</summary>
public static class WireCostImport
{
    /// <summary>
    /// The int is returned only when the property is a JSON number that TryGetInt32 accepts. A
    /// fraction such as 2.5, a number outside the Int32 range, a string or a missing property all
    /// give null instead of throwing.
    /// </summary>
    private static int? IntOrNull(System.Text.Json.JsonElement e, string name)
    {
        return Wire.Prop(e, name) is var p && p is { ValueKind: System.Text.Json.JsonValueKind.Number } v && v.TryGetInt32(out var i) ? i : null;
    }

    public static CostImportIssue Issue(System.Text.Json.JsonElement e)
    {
        return new CostImportIssue(
            Wire.Str(e, "code"),
            Wire.Flag(e, "blocking"),
            Wire.Str(e, "message"),
            Wire.StrOrNull(e, "field"));
    }

    public static CostImportColumn Column(System.Text.Json.JsonElement e)
    {
        return new CostImportColumn(
            Wire.Int(e, "index"),
            Wire.Str(e, "header"),
            Wire.Str(e, "field"));
    }

    public static CostImportRow Row(System.Text.Json.JsonElement e)
    {
        var no = Wire.Int(e, "row");
        var kind = Wire.Str(e, "kind");
        // An empty kind falls back to "material". Date keeps only its first 10 characters, so an
        // ISO timestamp is cut to its yyyy-MM-dd part, and a string shorter than 10 characters
        // becomes null. FeeExpected, CorrectsLineNo, the DuplicateOf fields, ImportedLineNo and
        // Issues are decoded here but are not written back by RowBody.
        return new CostImportRow(no, (kind.Length > 0 ? kind : "material"), Wire.Dec(e, "iqd"))
        {
            Date = Wire.StrOrNull(e, "date") is { Length: >= 10 } d ? d[..10] : null,
            Phase = Wire.StrOrNull(e, "phase"),
            BudgetId = Wire.StrOrNull(e, "budgetId"),
            BudgetLabel = Wire.StrOrNull(e, "budgetLabel"),
            Item = Wire.StrOrNull(e, "item"),
            KindText = Wire.StrOrNull(e, "kindText"),
            CategoryId = Wire.StrOrNull(e, "categoryId"),
            CategoryCode = Wire.StrOrNull(e, "categoryCode"),
            CategoryLabel = Wire.StrOrNull(e, "categoryLabel"),
            FeeApplies = Wire.FlagOrNull(e, "feeApplies"),
            FeeExpected = Wire.FlagOrNull(e, "feeExpected"),
            Supplier = Wire.StrOrNull(e, "supplier"),
            InvoiceNo = Wire.StrOrNull(e, "invoiceNo"),
            CorrectsRow = IntOrNull(e, "correctsRow"),
            CorrectsLineId = Wire.StrOrNull(e, "correctsLineId"),
            CorrectsLineNo = IntOrNull(e, "correctsLineNo"),
            NonReimbursable = Wire.Flag(e, "nonReimbursable"),
            DuplicateOfRow = IntOrNull(e, "duplicateOfRow"),
            DuplicateOfLineNo = IntOrNull(e, "duplicateOfLineNo"),
            ImportedLineNo = IntOrNull(e, "importedLineNo"),
            Issues = Wire.List(e, "issues", Issue),
        };
    }

    public static CostImportTotals Totals(System.Text.Json.JsonElement e)
    {
        return new CostImportTotals(
            Wire.Int(e, "rows"),
            Wire.Int(e, "importable"),
            Wire.Int(e, "blocked"),
            Wire.Int(e, "warnings"),
            Wire.Int(e, "alreadyImported"),
            Wire.Dec(e, "iqd"),
            Wire.Dec(e, "reimbursable"),
            Wire.Dec(e, "feeBase"),
            Wire.DecOrNull(e, "fee"));
    }

    public static CostImportPreview Preview(System.Text.Json.JsonElement e)
    {
        var file = Wire.Str(e, "fileName");
        var sha = Wire.Str(e, "fileSha");
        var format = Wire.StrOrNull(e, "format");
        var sheet = Wire.StrOrNull(e, "sheetName");
        var headerRow = Wire.Int(e, "headerRow");
        var columns = Wire.List(e, "columns", Column);
        var rows = Wire.List(e, "rows", Row);
        // If the totals object is absent, the preview gets all-zero counts and amounts with a null
        // fee, so callers never receive a null totals record.
        var totals = Wire.Prop(e, "totals") is { } t ? Totals(t) : new CostImportTotals(0, 0, 0, 0, 0, 0m, 0m, 0m, null);
        var issues = Wire.Int(e, "issueCount");
        var skipped = Wire.Int(e, "skippedRows");
        var decide = Wire.Flag(e, "mayDecideNonReimbursable");
        return new CostImportPreview(file, sha, format, sheet, headerRow, columns, rows, totals, issues, skipped, decide);
    }

    /// <summary>
    /// FirstNo and LastNo come through IntOrNull, so they are null unless the response holds
    /// integer numbers within the Int32 range.
    /// </summary>
    public static CostImportResult Result(System.Text.Json.JsonElement e)
    {
        return new CostImportResult(
            Wire.Int(e, "created"),
            Wire.Int(e, "alreadyImported"),
            Wire.Int(e, "flagged"),
            Wire.Int(e, "questioned"),
            IntOrNull(e, "firstNo"),
            IntOrNull(e, "lastNo"),
            Wire.Dec(e, "iqd"),
            Wire.Str(e, "fileSha"));
    }

    /// <summary>The cost-import wire object for ONE row, with the reviewing
    /// fields (budget target, category override, supplier, invoice, correction target)
    /// included only when set.</summary>
    public static System.Collections.Generic.Dictionary<string, object?> RowBody(CostImportRow r)
    {
        System.ArgumentNullException.ThrowIfNull(r);
        // The ordinal key comparer matches the exact wire names. Iqd is truncated toward zero and
        // sent as an invariant-culture string with no decimals, so 1500.75 becomes "1500" and -2.5
        // becomes "-2".
        var wire = new System.Collections.Generic.Dictionary<string, object?>(System.StringComparer.Ordinal)
        {
            ["row"] = r.Row,
            ["kind"] = r.Kind,
            ["iqd"] = decimal.Truncate(r.Iqd).ToString("0", System.Globalization.CultureInfo.InvariantCulture),
        };

        // Null values and empty strings are skipped, but a boxed false is not null, so
        // NonReimbursable, a plain bool, is always written, while FeeApplies and CorrectsRow
        // appear only when they have a value.
        void put(string key, object? v)
        {
            if (v is null || (v is string s && s.Length == 0))
            {
                return;
            }

            wire[key] = v;
        }

        put("date", r.Date);
        put("phase", r.Phase);
        put("budgetId", r.BudgetId);
        put("budgetLabel", r.BudgetLabel);
        put("item", r.Item);
        put("kindText", r.KindText);
        put("categoryId", r.CategoryId);
        put("categoryCode", r.CategoryCode);
        put("categoryLabel", r.CategoryLabel);
        put("feeApplies", r.FeeApplies);
        put("supplier", r.Supplier);
        put("invoiceNo", r.InvoiceNo);
        put("correctsRow", r.CorrectsRow);
        put("correctsLineId", r.CorrectsLineId);
        put("nonReimbursable", r.NonReimbursable);
        return wire;
    }

    public static System.Collections.Generic.Dictionary<string, object?> CommitBody(
        string fileSha,
        string fileName,
        System.Collections.Generic.IReadOnlyList<CostImportRow> rows,
        bool paperReceipts = false)
    {
        System.ArgumentNullException.ThrowIfNull(rows);
        var body = new System.Collections.Generic.Dictionary<string, object?>(System.StringComparer.Ordinal)
        {
            ["fileSha"] = fileSha,
        };
        // fileSha is always written, even when it is null. A blank file name is left out, and a
        // longer one is cut to 255 characters after trimming.
        var name = (fileName ?? string.Empty).Trim();
        if (name.Length > 0)
        {
            body["fileName"] = name.Length > 255 ? name[..255] : name;
        }

        // OrderBy is stable, so rows with the same Row number keep their input order. The list is
        // built here, so RowBody runs once for each row.
        body["rows"] = rows.OrderBy(r => r.Row).Select(RowBody).ToList();
        // paperReceipts is sent only when it is true; false is expressed by leaving the key out.
        if (paperReceipts)
        {
            body["paperReceipts"] = true;
        }

        return body;
    }
}
