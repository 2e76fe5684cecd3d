using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One flagged line (JSON).
    /// </summary>
    public class ImportIssue : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportIssue" /> class.
        /// </summary>
        /// <param name="row">1-based row.</param>
        /// <param name="kind">kind.</param>
        /// <param name="text">The line, as printed.</param>
        /// <param name="raw">The splitter&#39;s raw output for it (the title chunks for a decided title).</param>
        /// <param name="choices">What the reader can do with it..</param>
        /// <param name="cells">The row&#39;s cells.</param>
        /// <param name="item">item.</param>
        /// <param name="suggested">Generic&#39;s guess for product / intervention rows.</param>
        /// <param name="decision">A decided title&#39;s `type|unit` (incl. an unknown unit).</param>
        [JsonConstructor]
        public ImportIssue(int row, ImportIssueKind kind, string text, string raw, List<ActionChoice> choices, Option<List<string>> cells = default, Option<ImportSampleRow> item = default, Option<string> suggested = default, Option<string> decision = default)
        {
            // Nothing is checked here; required fields may be null until the converter writes
            // them, and Row is checked only by validation.
            Row = row;
            Kind = kind;
            Text = text;
            Raw = raw;
            Choices = choices;
            // The optional fields keep their Option wrappers so that "absent" stays different from
            // "set", and the writer can omit absent ones.
            CellsOption = cells;
            ItemOption = item;
            SuggestedOption = suggested;
            DecisionOption = decision;
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public ImportIssueKind Kind { get; set; }

        /// <summary>
        /// 1-based row.
        /// </summary>
        /// <value>1-based row.</value>
        [JsonPropertyName("row")]
        public int Row { get; set; }

        /// <summary>
        /// The line, as printed.
        /// </summary>
        /// <value>The line, as printed.</value>
        [JsonPropertyName("text")]
        public string Text { get; set; }

        /// <summary>
        /// The splitter&#39;s raw output for it (the title chunks for a decided title).
        /// </summary>
        /// <value>The splitter&#39;s raw output for it (the title chunks for a decided title).</value>
        [JsonPropertyName("raw")]
        public string Raw { get; set; }

        /// <summary>
        /// What the reader can do with it.
        /// </summary>
        /// <value>What the reader can do with it.</value>
        [JsonPropertyName("choices")]
        public List<ActionChoice> Choices { get; set; }

        /// <summary>
        /// The row&#39;s cells.
        /// </summary>
        /// <value>The row&#39;s cells.</value>
        [JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> CellsOption { get; private set; }

        /// <summary>
        /// The row&#39;s cells.
        /// </summary>
        /// <value>The row&#39;s cells.</value>
        [JsonPropertyName("cells")]
        public List<string> Cells { get { return this.CellsOption.Value; } set { this.CellsOption = new Option<List<string>>(value); } }

        /// <summary>
        /// Gets or Sets Item
        /// </summary>
        [JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ImportSampleRow> ItemOption { get; private set; }

        /// <summary>
        /// Gets or Sets Item
        /// </summary>
        [JsonPropertyName("item")]
        public ImportSampleRow Item { get { return this.ItemOption.Value; } set { this.ItemOption = new Option<ImportSampleRow>(value); } }

        /// <summary>
        /// Generic&#39;s guess for product / intervention rows.
        /// </summary>
        /// <value>Generic&#39;s guess for product / intervention rows.</value>
        [JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SuggestedOption { get; private set; }

        /// <summary>
        /// Generic&#39;s guess for product / intervention rows.
        /// </summary>
        /// <value>Generic&#39;s guess for product / intervention rows.</value>
        [JsonPropertyName("suggested")]
        public string Suggested { get { return this.SuggestedOption.Value; } set { this.SuggestedOption = new Option<string>(value); } }

        /// <summary>
        /// A decided title&#39;s `type|unit` (incl. an unknown unit).
        /// </summary>
        /// <value>A decided title&#39;s `type|unit` (incl. an unknown unit).</value>
        [JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> DecisionOption { get; private set; }

        /// <summary>
        /// A decided title&#39;s `type|unit` (incl. an unknown unit).
        /// </summary>
        /// <value>A decided title&#39;s `type|unit` (incl. an unknown unit).</value>
        [JsonPropertyName("decision")]
        public string Decision { get { return this.DecisionOption.Value; } set { this.DecisionOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ImportIssue {\n");
            sb.Append("  Row: ").Append(Row).Append("\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  Raw: ").Append(Raw).Append("\n");
            sb.Append("  Choices: ").Append(Choices).Append("\n");
            sb.Append("  Cells: ").Append(Cells).Append("\n");
            sb.Append("  Item: ").Append(Item).Append("\n");
            sb.Append("  Suggested: ").Append(Suggested).Append("\n");
            sb.Append("  Decision: ").Append(Decision).Append("\n");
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
            if(this.Row < (int)1)
            {
                // Row is 1-based; 0 and negative values are rejected, with no upper bound.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Row, must be a value greater than or equal to 1.", new [] { "Row" });
            }

        }
    }
}
