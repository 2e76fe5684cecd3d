using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A normalized import row. kind selects the record type.
    /// </summary>
    public class CpImportRow : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpImportRow" /> class.
        /// </summary>
        /// <param name="row">Row.</param>
        /// <param name="kind">kind.</param>
        /// <param name="iqd">Iqd.</param>
        /// <param name="date">date.</param>
        /// <param name="phase">phase.</param>
        /// <param name="budgetId">budgetId.</param>
        /// <param name="budgetLabel">budgetLabel.</param>
        /// <param name="item">item.</param>
        /// <param name="kindText">kindText.</param>
        /// <param name="categoryId">categoryId.</param>
        /// <param name="categoryCode">categoryCode.</param>
        /// <param name="categoryLabel">categoryLabel.</param>
        /// <param name="feeApplies">feeApplies.</param>
        /// <param name="feeExpected">feeExpected.</param>
        /// <param name="supplier">supplier.</param>
        /// <param name="invoiceNo">invoiceNo.</param>
        /// <param name="correctsRow">1-based row number (within this request) of the original record being corrected (reversal rows).</param>
        /// <param name="correctsLineId">Explicit line id of the original record being corrected (reversal rows).</param>
        /// <param name="correctsLineNo">Explicit line number of the original record being corrected (reversal rows).</param>
        /// <param name="nonReimbursable">True if this spend is recorded but not reimbursable from the project.</param>
        /// <param name="duplicateOfRow">1-based row number (within this request) of an earlier row this one duplicates.</param>
        /// <param name="duplicateOfLineNo">Line number of an existing record this row duplicates.</param>
        /// <param name="importedLineNo">The line number the server should assign to this imported row (preserving spreadsheet history).</param>
        /// <param name="issues">Validation issues found on this row; used on reject/reversal rows.</param>
        [JsonConstructor]
        public CpImportRow(int row, CpImportKind kind, string iqd, Option<DateOnly?> date = default, Option<string> phase = default, Option<string> budgetId = default, Option<string> budgetLabel = default, Option<string> item = default, Option<string> kindText = default, Option<string> categoryId = default, Option<string> categoryCode = default, Option<string> categoryLabel = default, Option<bool?> feeApplies = default, Option<bool?> feeExpected = default, Option<string> supplier = default, Option<string> invoiceNo = default, Option<int?> correctsRow = default, Option<string> correctsLineId = default, Option<int?> correctsLineNo = default, Option<bool?> nonReimbursable = default, Option<int?> duplicateOfRow = default, Option<int?> duplicateOfLineNo = default, Option<int?> importedLineNo = default, Option<List<CpImportIssue>> issues = default)
        {
            // Row, Kind and Iqd are plain properties, so they always count as present. Every other
            // argument is stored as its Option, which keeps a field left out of the payload
            // (default) apart from one sent as null.
            Row = row;
            Kind = kind;
            Iqd = iqd;
            // Setting any of the optional properties afterwards wraps the new value in a fresh
            // Option. After that the field counts as given, even when the value is null.
            DateOption = date;
            PhaseOption = phase;
            BudgetIdOption = budgetId;
            BudgetLabelOption = budgetLabel;
            ItemOption = item;
            KindTextOption = kindText;
            CategoryIdOption = categoryId;
            CategoryCodeOption = categoryCode;
            CategoryLabelOption = categoryLabel;
            FeeAppliesOption = feeApplies;
            FeeExpectedOption = feeExpected;
            SupplierOption = supplier;
            InvoiceNoOption = invoiceNo;
            // CorrectsRow and DuplicateOfRow use the same 1-based numbering as Row, so they point
            // at other rows of the same request. CorrectsLineNo, DuplicateOfLineNo and
            // ImportedLineNo refer to ledger line numbers instead.
            CorrectsRowOption = correctsRow;
            CorrectsLineIdOption = correctsLineId;
            CorrectsLineNoOption = correctsLineNo;
            NonReimbursableOption = nonReimbursable;
            DuplicateOfRowOption = duplicateOfRow;
            DuplicateOfLineNoOption = duplicateOfLineNo;
            ImportedLineNoOption = importedLineNo;
            // The issues list is stored as passed in, so later changes made through Issues reach
            // the same list the caller holds.
            IssuesOption = issues;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public CpImportKind Kind { get; set; }

        /// <summary>
        /// Gets or Sets Row
        /// </summary>
        [JsonPropertyName("row")]
        public int Row { get; set; }

        /// <summary>
        /// Gets or Sets Iqd
        /// </summary>
        [JsonPropertyName("iqd")]
        public string Iqd { get; set; }

        /// <summary>
        /// A backing store for the Date Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> DateOption { get; private set; }

        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [JsonPropertyName("date")]
        public DateOnly? Date { get { return this.DateOption.Value; } set { this.DateOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// A backing store for the Phase Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PhaseOption { get; private set; }

        /// <summary>
        /// Gets or Sets Phase
        /// </summary>
        [JsonPropertyName("phase")]
        public string Phase { get { return this.PhaseOption.Value; } set { this.PhaseOption = new Option<string>(value); } }

        /// <summary>
        /// A backing store for the BudgetId Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BudgetIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets BudgetId
        /// </summary>
        [JsonPropertyName("budgetId")]
        public string BudgetId { get { return this.BudgetIdOption.Value; } set { this.BudgetIdOption = new Option<string>(value); } }

        /// <summary>
        /// A backing store for the BudgetLabel Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BudgetLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets BudgetLabel
        /// </summary>
        [JsonPropertyName("budgetLabel")]
        public string BudgetLabel { get { return this.BudgetLabelOption.Value; } set { this.BudgetLabelOption = new Option<string>(value); } }

        /// <summary>
        /// A backing store for the Item Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ItemOption { get; private set; }

        /// <summary>
        /// Gets or Sets Item
        /// </summary>
        [JsonPropertyName("item")]
        public string Item { get { return this.ItemOption.Value; } set { this.ItemOption = new Option<string>(value); } }

        /// <summary>
        /// A backing store for the KindText Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> KindTextOption { get; private set; }

        /// <summary>
        /// Gets or Sets KindText
        /// </summary>
        [JsonPropertyName("kindText")]
        public string KindText { get { return this.KindTextOption.Value; } set { this.KindTextOption = new Option<string>(value); } }

        /// <summary>
        /// A backing store for the CategoryId Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CategoryIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets CategoryId
        /// </summary>
        [JsonPropertyName("categoryId")]
        public string CategoryId { get { return this.CategoryIdOption.Value; } set { this.CategoryIdOption = new Option<string>(value); } }

        /// <summary>
        /// A backing store for the CategoryCode Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CategoryCodeOption { get; private set; }

        /// <summary>
        /// Gets or Sets CategoryCode
        /// </summary>
        [JsonPropertyName("categoryCode")]
        public string CategoryCode { get { return this.CategoryCodeOption.Value; } set { this.CategoryCodeOption = new Option<string>(value); } }

        /// <summary>
        /// A backing store for the CategoryLabel Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CategoryLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets CategoryLabel
        /// </summary>
        [JsonPropertyName("categoryLabel")]
        public string CategoryLabel { get { return this.CategoryLabelOption.Value; } set { this.CategoryLabelOption = new Option<string>(value); } }

        /// <summary>
        /// A backing store for the FeeApplies Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> FeeAppliesOption { get; private set; }

        /// <summary>
        /// Gets or Sets FeeApplies
        /// </summary>
        [JsonPropertyName("feeApplies")]
        public bool? FeeApplies { get { return this.FeeAppliesOption.Value; } set { this.FeeAppliesOption = new Option<bool?>(value); } }

        /// <summary>
        /// A backing store for the FeeExpected Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> FeeExpectedOption { get; private set; }

        /// <summary>
        /// Gets or Sets FeeExpected
        /// </summary>
        [JsonPropertyName("feeExpected")]
        public bool? FeeExpected { get { return this.FeeExpectedOption.Value; } set { this.FeeExpectedOption = new Option<bool?>(value); } }

        /// <summary>
        /// A backing store for the Supplier Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SupplierOption { get; private set; }

        /// <summary>
        /// Gets or Sets Supplier
        /// </summary>
        [JsonPropertyName("supplier")]
        public string Supplier { get { return this.SupplierOption.Value; } set { this.SupplierOption = new Option<string>(value); } }

        /// <summary>
        /// A backing store for the InvoiceNo Option
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> InvoiceNoOption { get; private set; }

        /// <summary>
        /// Gets or Sets InvoiceNo
        /// </summary>
        [JsonPropertyName("invoiceNo")]
        public string InvoiceNo { get { return this.InvoiceNoOption.Value; } set { this.InvoiceNoOption = new Option<string>(value); } }

        /// <summary>
        /// 1-based row number (within this request) of the original record being corrected (reversal rows)
        /// </summary>
        /// <value>1-based row number (within this request) of the original record being corrected (reversal rows)</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> CorrectsRowOption { get; private set; }

        /// <summary>
        /// 1-based row number (within this request) of the original record being corrected (reversal rows)
        /// </summary>
        /// <value>1-based row number (within this request) of the original record being corrected (reversal rows)</value>
        [JsonPropertyName("correctsRow")]
        public int? CorrectsRow { get { return this.CorrectsRowOption.Value; } set { this.CorrectsRowOption = new Option<int?>(value); } }

        /// <summary>
        /// Explicit line id of the original record being corrected (reversal rows)
        /// </summary>
        /// <value>Explicit line id of the original record being corrected (reversal rows)</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CorrectsLineIdOption { get; private set; }

        /// <summary>
        /// Explicit line id of the original record being corrected (reversal rows)
        /// </summary>
        /// <value>Explicit line id of the original record being corrected (reversal rows)</value>
        [JsonPropertyName("correctsLineId")]
        public string CorrectsLineId { get { return this.CorrectsLineIdOption.Value; } set { this.CorrectsLineIdOption = new Option<string>(value); } }

        /// <summary>
        /// Explicit line number of the original record being corrected (reversal rows)
        /// </summary>
        /// <value>Explicit line number of the original record being corrected (reversal rows)</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> CorrectsLineNoOption { get; private set; }

        /// <summary>
        /// Explicit line number of the original record being corrected (reversal rows)
        /// </summary>
        /// <value>Explicit line number of the original record being corrected (reversal rows)</value>
        [JsonPropertyName("correctsLineNo")]
        public int? CorrectsLineNo { get { return this.CorrectsLineNoOption.Value; } set { this.CorrectsLineNoOption = new Option<int?>(value); } }

        /// <summary>
        /// True if this spend is recorded but not reimbursable from the project
        /// </summary>
        /// <value>True if this spend is recorded but not reimbursable from the project</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> NonReimbursableOption { get; private set; }

        /// <summary>
        /// True if this spend is recorded but not reimbursable from the project
        /// </summary>
        /// <value>True if this spend is recorded but not reimbursable from the project</value>
        [JsonPropertyName("nonReimbursable")]
        public bool? NonReimbursable { get { return this.NonReimbursableOption.Value; } set { this.NonReimbursableOption = new Option<bool?>(value); } }

        /// <summary>
        /// 1-based row number (within this request) of an earlier row this one duplicates
        /// </summary>
        /// <value>1-based row number (within this request) of an earlier row this one duplicates</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DuplicateOfRowOption { get; private set; }

        /// <summary>
        /// 1-based row number (within this request) of an earlier row this one duplicates
        /// </summary>
        /// <value>1-based row number (within this request) of an earlier row this one duplicates</value>
        [JsonPropertyName("duplicateOfRow")]
        public int? DuplicateOfRow { get { return this.DuplicateOfRowOption.Value; } set { this.DuplicateOfRowOption = new Option<int?>(value); } }

        /// <summary>
        /// Line number of an existing record this row duplicates
        /// </summary>
        /// <value>Line number of an existing record this row duplicates</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DuplicateOfLineNoOption { get; private set; }

        /// <summary>
        /// Line number of an existing record this row duplicates
        /// </summary>
        /// <value>Line number of an existing record this row duplicates</value>
        [JsonPropertyName("duplicateOfLineNo")]
        public int? DuplicateOfLineNo { get { return this.DuplicateOfLineNoOption.Value; } set { this.DuplicateOfLineNoOption = new Option<int?>(value); } }

        /// <summary>
        /// The line number the server should assign to this imported row (preserving spreadsheet history)
        /// </summary>
        /// <value>The line number the server should assign to this imported row (preserving spreadsheet history)</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> ImportedLineNoOption { get; private set; }

        /// <summary>
        /// The line number the server should assign to this imported row (preserving spreadsheet history)
        /// </summary>
        /// <value>The line number the server should assign to this imported row (preserving spreadsheet history)</value>
        [JsonPropertyName("importedLineNo")]
        public int? ImportedLineNo { get { return this.ImportedLineNoOption.Value; } set { this.ImportedLineNoOption = new Option<int?>(value); } }

        /// <summary>
        /// Validation issues found on this row; used on reject/reversal rows
        /// </summary>
        /// <value>Validation issues found on this row; used on reject/reversal rows</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<CpImportIssue>> IssuesOption { get; private set; }

        /// <summary>
        /// Validation issues found on this row; used on reject/reversal rows
        /// </summary>
        /// <value>Validation issues found on this row; used on reject/reversal rows</value>
        [JsonPropertyName("issues")]
        public List<CpImportIssue> Issues { get { return this.IssuesOption.Value; } set { this.IssuesOption = new Option<List<CpImportIssue>>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Every property is written on its own line in declaration order, and unset or null
            // values leave an empty value after the label. For example, "  Supplier: \n" appears
            // when no supplier was given.
            var sb = new System.Text.StringBuilder();
            sb.Append("class CpImportRow {\n");
            sb.Append("  Row: ").Append(Row).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Iqd: ").Append(Iqd).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("  Phase: ").Append(Phase).Append("\n");
            sb.Append("  BudgetId: ").Append(BudgetId).Append("\n");
            sb.Append("  BudgetLabel: ").Append(BudgetLabel).Append("\n");
            sb.Append("  Item: ").Append(Item).Append("\n");
            sb.Append("  KindText: ").Append(KindText).Append("\n");
            sb.Append("  CategoryId: ").Append(CategoryId).Append("\n");
            sb.Append("  CategoryCode: ").Append(CategoryCode).Append("\n");
            sb.Append("  CategoryLabel: ").Append(CategoryLabel).Append("\n");
            sb.Append("  FeeApplies: ").Append(FeeApplies).Append("\n");
            sb.Append("  FeeExpected: ").Append(FeeExpected).Append("\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            sb.Append("  InvoiceNo: ").Append(InvoiceNo).Append("\n");
            sb.Append("  CorrectsRow: ").Append(CorrectsRow).Append("\n");
            sb.Append("  CorrectsLineId: ").Append(CorrectsLineId).Append("\n");
            sb.Append("  CorrectsLineNo: ").Append(CorrectsLineNo).Append("\n");
            sb.Append("  NonReimbursable: ").Append(NonReimbursable).Append("\n");
            sb.Append("  DuplicateOfRow: ").Append(DuplicateOfRow).Append("\n");
            sb.Append("  DuplicateOfLineNo: ").Append(DuplicateOfLineNo).Append("\n");
            sb.Append("  ImportedLineNo: ").Append(ImportedLineNo).Append("\n");
            sb.Append("  Issues: ").Append(Issues).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Row (int) minimum
            if (Row < (int)1)
            {
                // Row numbers are 1-based, so 0 and negative values are rejected here. This keeps
                // Row consistent with CorrectsRow and DuplicateOfRow, which refer to rows by the
                // same numbering.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Row, must be a value greater than or equal to 1.", [ "Row" ]);
            }

            // Iqd (string) pattern
            Regex IqdRegex = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // A null Iqd skips the pattern check entirely, so this method alone never reports a
            // missing amount. Only a present value has to be all digits.
            if (this.Iqd != null && !IqdRegex.Match(this.Iqd).Success)
            {
                // The amount must be a whole number with an optional leading minus, for example
                // "250000" or "-15000". A decimal point, thousands separators, a plus sign or
                // surrounding spaces all fail. The one exception is that .NET lets "$" match
                // before a final newline, so "250000\n" still passes. No length limit is applied,
                // so the digit string may be longer than any built-in integer type can hold.
                // Leading zeros such as "007" and the value "-0" are accepted as they are.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Iqd, must match a pattern of " + IqdRegex, new [] { "Iqd" });
            }

            // Phase (string) maxLength
            if (this.Phase != null && this.Phase.Length > 300)
            {
                // A Phase of up to 300 characters is accepted, and 301 is the first length
                // rejected. Length counts UTF-16 code units, so characters outside the Basic
                // Multilingual Plane use two.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Phase, length must be less than 300.", [ "Phase" ]);
            }

            // Item (string) maxLength
            if (this.Item != null && this.Item.Length > 300)
            {
                // Item follows the same rule as Phase: null is skipped, up to 300 UTF-16 code
                // units pass, and 301 or more is rejected.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Item, length must be less than 300.", [ "Item" ]);
            }

            // KindText (string) maxLength
            if (this.KindText != null && this.KindText.Length > 120)
            {
                // KindText allows up to 120 UTF-16 code units and rejects 121 or more, while null
                // is not checked.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for KindText, length must be less than 120.", [ "KindText" ]);
            }

            // Supplier (string) maxLength
            if (this.Supplier != null && this.Supplier.Length > 200)
            {
                // Supplier allows up to 200 UTF-16 code units and rejects 201 or more, while null
                // is not checked.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Supplier, length must be less than 200.", [ "Supplier" ]);
            }

            // InvoiceNo (string) maxLength
            if (this.InvoiceNo != null && this.InvoiceNo.Length > 60)
            {
                // InvoiceNo allows up to 60 UTF-16 code units and rejects 61 or more, while null
                // is not checked. The other text fields, such as budget and category ids, labels,
                // codes and CorrectsLineId, have no length rule in this method.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for InvoiceNo, length must be less than 60.", [ "InvoiceNo" ]);
            }

            // This is an iterator, so the checks run only as results are enumerated. Each failing
            // check yields its own result, and a row can report several problems at once instead
            // of stopping at the first. No cross-field rules are applied here, such as requiring a
            // corrects reference on a reversal row.
            yield break;
        }
    }
}
