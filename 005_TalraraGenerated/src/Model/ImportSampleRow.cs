using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One parsed BOQ line from the preview.
    /// </summary>
    public class ImportSampleRow : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportSampleRow" /> class.
        /// </summary>
        /// <param name="code">code (required).</param>
        /// <param name="desc">desc (required).</param>
        /// <param name="unit">unit (required).</param>
        /// <param name="qty">qty (required).</param>
        /// <param name="rate">rate (required).</param>
        /// <param name="row">row.</param>
        /// <param name="unitLabel">unitLabel.</param>
        /// <param name="section">section.</param>
        [JsonConstructor]
        public ImportSampleRow(string code, string desc, string unit, double qty, double rate, Option<int?> row = default, Option<string> unitLabel = default, Option<string> section = default)
        {
            // Required members are stored as plain values. Optional ones keep their Option
            // wrapper, so a Row, UnitLabel or Section that was never supplied stays distinct from
            // one set to null.
            this.Code = code;
            this.Desc = desc;
            this.Unit = unit;
            this.Qty = qty;
            this.Rate = rate;
            this.RowOption = row;
            this.UnitLabelOption = unitLabel;
            this.SectionOption = section;
        }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets Desc
        /// </summary>
        [JsonPropertyName("desc")]
        public string Desc { get; set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public double Qty { get; set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public double Rate { get; set; }

        /// <summary>
        /// Gets or Sets Row
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> RowOption { get; private set; }

        /// <summary>
        /// Gets or Sets Row
        /// </summary>
        [JsonPropertyName("row")]
        public int? Row { get { return this.RowOption.Value; } set { this.RowOption = new Option<int?>(value); } }

        /// <summary>
        /// Gets or Sets UnitLabel
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> UnitLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitLabel
        /// </summary>
        [JsonPropertyName("unitLabel")]
        public string UnitLabel { get { return this.UnitLabelOption.Value; } set { this.UnitLabelOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Section
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SectionOption { get; private set; }

        /// <summary>
        /// Gets or Sets Section
        /// </summary>
        [JsonPropertyName("section")]
        public string Section { get { return this.SectionOption.Value; } set { this.SectionOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ImportSampleRow {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Desc: ").Append(Desc).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            // Append(double) formats with the current culture, so the decimal separator in this
            // text depends on the machine's culture. The JSON form does not.
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            // An unset or null Row appends nothing, so it prints as an empty value.
            sb.Append("  Row: ").Append(Row).Append("\n");
            sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
            sb.Append("  Section: ").Append(Section).Append("\n");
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
            // Row is checked only when its option is set, and the minimum is 1. A set null passes,
            // because comparing a null int? with 1 is false. Qty and Rate have no range rule here,
            // so negative, zero, NaN or infinite values pass validation.
            if (this.RowOption.IsSet && this.Row < 1)
            {
                yield return new ValidationResult("Invalid value for Row, must be a value greater than or equal to 1.", new [] { "Row" });
            }

            yield break;
        }
    }
}
