using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model 
{ 
    /// <summary>
    /// ReportTable
    /// </summary>
    public partial class ReportTable : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportTable" /> class.
        /// </summary>
        [JsonConstructor]
        public ReportTable(List<ReportColumn> columns, List<Dictionary<string, ReportTableRowsInnerValue>> rows, string totalsLabel = default, Dictionary<string, decimal> totals = default)
        {
            // Columns and rows are stored by reference with no check that row keys match column
            // keys. TotalsLabel and Totals are optional and default to null.
            Columns = columns;
            Rows = rows;
            TotalsLabel = totalsLabel;
            Totals = totals;
        }
        

        /// <summary>
        /// Gets or Sets Columns
        /// </summary>
        [JsonPropertyName("columns")]
        
        public List<ReportColumn> Columns { get; set; }

        /// <summary>
        /// Gets or Sets Rows
        /// </summary>
        [JsonPropertyName("rows")]
        
        public List<Dictionary<string, ReportTableRowsInnerValue>> Rows { get; set; }

        /// <summary>
        /// Gets or Sets TotalsLabel
        /// </summary>
        [JsonPropertyName("totalsLabel")]
        
        public string? TotalsLabel { get; set; }

        /// <summary>
        /// Gets or Sets Totals
        /// </summary>
        [JsonPropertyName("totals")]
        
        public Dictionary<string, decimal>? Totals { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReportTable {\n");
            // Appending a List or Dictionary prints its type name, not its contents.
            sb.Append("  Columns: ").Append(Columns).Append('\n');
            sb.Append("  Rows: ").Append(Rows).Append('\n');
            sb.Append("  TotalsLabel: ").Append(TotalsLabel).Append('\n');
            sb.Append("  Totals: ").Append(Totals).Append('\n');
            sb.Append("}\n");
            return sb.ToString();
        }

        
        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are declared. Cross-checks between rows, totals and columns are not made
            // here, so this always passes.
            yield break;
        }
    }
}
