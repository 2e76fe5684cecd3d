using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using Talrara.Generated.Client;
using Talrara.Generated.Model;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Echo of a parsed CP import — categorised rows, totals, issues. The authoritative safety gate lands in confirm; &#x60;blocking&#x60; issues here drive AMBER.
    /// </summary>
    
    public class CpImportPreview : IValidatableObject
    {
        /// <summary>
        /// Defines Format
        /// </summary>
        public enum FormatEnum
        {
            /// <summary>
            /// Enum CpImportFormatXlsx for xlsx
            /// </summary>
            CpImportFormatXlsx = 1,

            /// <summary>
            /// Enum CpImportFormatCsv for csv
            /// </summary>
            CpImportFormatCsv = 2,
        }

        /// <summary>
        /// Returns a <see cref="FormatEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="FormatEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static FormatEnum FormatEnumFromString(string value)
        {
            // Only lower-case "xlsx" and "csv" match, using ordinal comparison.
            if (value.Equals("xlsx"))
                return FormatEnum.CpImportFormatXlsx;

            if (value.Equals("csv"))
                return FormatEnum.CpImportFormatCsv;

            throw new NotImplementedException($"Could not convert value to type FormatEnum: '{value}'");
        }
        /// <summary>
        /// Returns a <see cref="FormatEnum"/>?
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="FormatEnum"/>?</returns>
        public static FormatEnum? FormatEnumFromStringOrDefault(string value)
        {
            // A null argument throws here rather than returning null, because Equals is called on
            // the value.
            if (value.Equals("xlsx"))
                return FormatEnum.CpImportFormatXlsx;

            if (value.Equals("csv"))
                return FormatEnum.CpImportFormatCsv;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="FormatEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string FormatEnumToJsonValue(FormatEnum? value)
        {
            // Passing null falls through both checks and throws, so an unset Format cannot be
            // turned into a JSON value here.
            if (value == FormatEnum.CpImportFormatXlsx)
                return "xlsx";

            if (value == FormatEnum.CpImportFormatCsv)
                return "csv";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Used by ReadOnlyProperty to handle behavior if a property is present and null versus absent.
        /// See: https://github.com/dotnet/runtime/issues/89519.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<FormatEnum?> FormatOption { get; private set; }

        /// <summary>
        /// Gets or Sets Format
        /// </summary>
        [JsonPropertyName("format")]
        public FormatEnum? Format
        {
            // When FormatOption is unset this returns the Option default, so an absent format and
            // a null format read the same here.
            get{ return FormatOption.Value; }
            // Any assignment, including null, marks Format as set, which is how present-but-null
            // is kept apart from absent.
            set{ FormatOption = new Option<FormatEnum?>(value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CpImportPreview" /> class.
        /// </summary>
        [JsonConstructor]
        public CpImportPreview(string fileName, string fileSha, int headerRow, List<CpImportColumn> columns, List<CpImportRow> rows, CpImportTotals totals, int issueCount, int skippedRows, bool mayDecideNonReimbursable, Option<FormatEnum?> format = default, Option<string> sheetName = default, Option<List<CpLedgerColumn>> knownColumns = default) 
        {
            // Required arguments are stored without checks; required and null rules, if any, live
            // in the JSON converter, not here.
            this.FileName = fileName;
            this.FileSha = fileSha;
            this.HeaderRow = headerRow;
            this.Columns = columns;
            this.Rows = rows;
            this.Totals = totals;
            this.IssueCount = issueCount;
            this.SkippedRows = skippedRows;
            this.MayDecideNonReimbursable = mayDecideNonReimbursable;
            // The optional Option arguments keep their unset state, so format, sheetName and
            // knownColumns can stay out of the JSON.
            this.FormatOption = format;
            this.SheetNameOption = sheetName;
            this.KnownColumnsOption = knownColumns;
        }
        
        /// <summary>
        /// Gets or Sets FileName
        /// </summary>
        [JsonPropertyName("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or Sets FileSha
        /// </summary>
        [JsonPropertyName("fileSha")]
        public string FileSha { get; set; }

        /// <summary>
        /// Gets or Sets HeaderRow
        /// </summary>
        [JsonPropertyName("headerRow")]
        public int HeaderRow { get; set; }

        /// <summary>
        /// Gets or Sets Columns
        /// </summary>
        [JsonPropertyName("columns")]
        public List<CpImportColumn> Columns { get; set; }

        /// <summary>
        /// Gets or Sets Rows
        /// </summary>
        [JsonPropertyName("rows")]
        public List<CpImportRow> Rows { get; set; }

        /// <summary>
        /// Gets or Sets Totals
        /// </summary>
        [JsonPropertyName("totals")]
        public CpImportTotals Totals { get; set; }

        /// <summary>
        /// Gets or Sets IssueCount
        /// </summary>
        [JsonPropertyName("issueCount")]
        public int IssueCount { get; set; }

        /// <summary>
        /// Gets or Sets SkippedRows
        /// </summary>
        [JsonPropertyName("skippedRows")]
        public int SkippedRows { get; set; }

        /// <summary>
        /// Gets or Sets MayDecideNonReimbursable
        /// </summary>
        [JsonPropertyName("mayDecideNonReimbursable")]
        public bool MayDecideNonReimbursable { get; set; }

        /// <summary>
        /// Used by ReadOnlyProperty to handle behavior if a property is present and null versus absent.
        /// See: https://github.com/dotnet/runtime/issues/89519.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SheetNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets SheetName
        /// </summary>
        [JsonPropertyName("sheetName")]
        public string SheetName
        {
            // SheetName has no Excel-only rule in this type; it is simply optional, and CSV and
            // Excel previews both pass through here.
            get{ return SheetNameOption.Value; }
            set{ SheetNameOption = new Option<string>(value); }
        }

        /// <summary>
        /// Used by ReadOnlyProperty to handle behavior if a property is present and null versus absent.
        /// See: https://github.com/dotnet/runtime/issues/89519.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<CpLedgerColumn>> KnownColumnsOption { get; private set; }

        /// <summary>
        /// Gets or Sets KnownColumns
        /// </summary>
        [JsonPropertyName("knownColumns")]
        public List<CpLedgerColumn> KnownColumns
        {
            // The list is stored by reference, so changing it after assignment changes this
            // preview too.
            get{ return KnownColumnsOption.Value; }
            set{ KnownColumnsOption = new Option<List<CpLedgerColumn>>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpImportPreview {\n");
            sb.Append("  FileName: ").Append(FileName).Append("\n");
            sb.Append("  FileSha: ").Append(FileSha).Append("\n");
            sb.Append("  HeaderRow: ").Append(HeaderRow).Append("\n");
            // Lists and nested objects are printed through their own ToString, which for a List
            // gives only the type name, not the items.
            sb.Append("  Columns: ").Append(Columns).Append("\n");
            sb.Append("  Rows: ").Append(Rows).Append("\n");
            sb.Append("  Totals: ").Append(Totals).Append("\n");
            sb.Append("  IssueCount: ").Append(IssueCount).Append("\n");
            sb.Append("  SkippedRows: ").Append(SkippedRows).Append("\n");
            sb.Append("  MayDecideNonReimbursable: ").Append(MayDecideNonReimbursable).Append("\n");
            sb.Append("  Format: ").Append(Format).Append("\n");
            sb.Append("  SheetName: ").Append(SheetName).Append("\n");
            sb.Append("  KnownColumns: ").Append(KnownColumns).Append("\n");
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
            // No checks run here: IssueCount, SkippedRows and HeaderRow are not range-checked and
            // not compared with Rows.
            yield break;
        }
    }

}
