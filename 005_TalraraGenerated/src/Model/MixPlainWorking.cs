#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Intermediate quantities from the MixMethod derivation.
    /// </summary>
    public partial class MixPlainWorking :  IValidatableObject
    {
        /// <summary>
        /// WcCapped goes in alongside WcExact, so the uncapped ratio and whether a cap applied are
        /// kept as separate values.
        /// </summary>
        [JsonConstructor]
        public MixPlainWorking(double fcr, double wcExact, bool wcCapped, double waterKgPerM3, double coarseKgPerM3, double fineKgPerM3, MixPlainAssumptions assumptions)
        {
            Fcr = fcr;
            WcExact = wcExact;
            WcCapped = wcCapped;
            WaterKgPerM3 = waterKgPerM3;
            CoarseKgPerM3 = coarseKgPerM3;
            FineKgPerM3 = fineKgPerM3;
            // Assumptions is stored as given with no null check, so a null from a caller reaches
            // ToString, where it adds an empty value.
            Assumptions = assumptions;
        }

        /// <summary>
        /// Target mean compressive strength.&lt;br /&gt;&lt;br /&gt;Minimum value: 0
        /// </summary>
        /// <value>Target mean compressive strength.&lt;br /&gt;&lt;br /&gt;Minimum value: 0</value>
        [JsonPropertyName("fcr")]
        public double Fcr { get; set; }

        /// <summary>
        /// Gets or Sets WcExact
        /// </summary>
        [JsonPropertyName("wcExact")]
        public double WcExact { get; set; }

        /// <summary>
        /// Gets or Sets WcCapped
        /// </summary>
        [JsonPropertyName("wcCapped")]
        public bool WcCapped { get; set; }

        /// <summary>
        /// Gets or Sets WaterKgPerM3
        /// </summary>
        [JsonPropertyName("waterKgPerM3")]
        public double WaterKgPerM3 { get; set; }

        /// <summary>
        /// Coarse-aggregate SSD mass per cubic meter.&lt;br /&gt;&lt;br /&gt;Minimum value: 0
        /// </summary>
        /// <value>Coarse-aggregate SSD mass per cubic meter.&lt;br /&gt;&lt;br /&gt;Minimum value: 0</value>
        [JsonPropertyName("coarseKgPerM3")]
        public double CoarseKgPerM3 { get; set; }

        /// <summary>
        /// Fine-aggregate SSD mass per cubic meter.&lt;br /&gt;&lt;br /&gt;Minimum value: 0
        /// </summary>
        /// <value>Fine-aggregate SSD mass per cubic meter.&lt;br /&gt;&lt;br /&gt;Minimum value: 0</value>
        [JsonPropertyName("fineKgPerM3")]
        public double FineKgPerM3 { get; set; }

        /// <summary>
        /// Gets or Sets Assumptions
        /// </summary>
        [JsonPropertyName("assumptions")]
        public MixPlainAssumptions Assumptions { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The nested Assumptions is appended through its own ToString, so its multi-line block
            // appears inline without indentation.
            StringBuilder sb = new StringBuilder();
            sb.Append("class MixPlainWorking {\n");
            sb.Append("  Fcr: ").Append(Fcr).Append("\n");
            sb.Append("  WcExact: ").Append(WcExact).Append("\n");
            sb.Append("  WcCapped: ").Append(WcCapped).Append("\n");
            sb.Append("  WaterKgPerM3: ").Append(WaterKgPerM3).Append("\n");
            sb.Append("  CoarseKgPerM3: ").Append(CoarseKgPerM3).Append("\n");
            sb.Append("  FineKgPerM3: ").Append(FineKgPerM3).Append("\n");
            sb.Append("  Assumptions: ").Append(Assumptions).Append("\n");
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
            // The "Minimum value: 0" limits on Fcr and the aggregate masses are not enforced here,
            // since Validate reports no errors.
            yield break;
        }
    }
}
