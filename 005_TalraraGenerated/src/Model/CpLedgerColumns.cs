using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Columns contains CpLedgerColumns
    /// </summary>
    public class CpLedgerColumns : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpLedgerColumns" /> class.
        /// </summary>
        /// <param name="columns"></param>
        [JsonConstructor]
        public CpLedgerColumns(List<CpLedgerColumn> columns)
        {
            Columns = columns;
        }

        /// <summary>
        /// Gets or Sets Columns
        /// </summary>
        [JsonPropertyName("columns")]
        public List<CpLedgerColumn> Columns { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpLedgerColumns {\n");
            // Columns is appended through List.ToString, which prints the type name rather than
            // each column.
            sb.Append("  Columns: ").Append(Columns).Append("\n");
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
            // No constraints are declared here, so validation always yields no results.
            yield break;
        }
    }
}
