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
    /// Canonical parameter set the working was computed under.
    /// </summary>
    public partial class MixPlainAssumptions :  IValidatableObject
    {
        /// <summary>
        /// Every parameter is a non-nullable double, so the JSON must supply all nine values; the
        /// converter enforces this.
        /// </summary>
        [JsonConstructor]
        public MixPlainAssumptions(double nmsaMm, double slumpMinMm, double slumpMaxMm, double airPct, double coarseBulkVolume, double coarseDryRoddedDensity, double sgCement, double sgCoarse, double sgFine)
        {
            NmsaMm = nmsaMm;
            SlumpMinMm = slumpMinMm;
            SlumpMaxMm = slumpMaxMm;
            AirPct = airPct;
            CoarseBulkVolume = coarseBulkVolume;
            CoarseDryRoddedDensity = coarseDryRoddedDensity;
            SgCement = sgCement;
            SgCoarse = sgCoarse;
            SgFine = sgFine;
        }

        /// <summary>
        /// Gets or Sets NmsaMm
        /// </summary>
        [JsonPropertyName("nmsaMm")]
        public double NmsaMm { get; set; }

        /// <summary>
        /// Gets or Sets SlumpMinMm
        /// </summary>
        [JsonPropertyName("slumpMinMm")]
        public double SlumpMinMm { get; set; }

        /// <summary>
        /// Gets or Sets SlumpMaxMm
        /// </summary>
        [JsonPropertyName("slumpMaxMm")]
        public double SlumpMaxMm { get; set; }

        /// <summary>
        /// Gets or Sets AirPct
        /// </summary>
        [JsonPropertyName("airPct")]
        public double AirPct { get; set; }

        /// <summary>
        /// Gets or Sets CoarseBulkVolume
        /// </summary>
        [JsonPropertyName("coarseBulkVolume")]
        public double CoarseBulkVolume { get; set; }

        /// <summary>
        /// Gets or Sets CoarseDryRoddedDensity
        /// </summary>
        [JsonPropertyName("coarseDryRoddedDensity")]
        public double CoarseDryRoddedDensity { get; set; }

        /// <summary>
        /// Gets or Sets SgCement
        /// </summary>
        [JsonPropertyName("sgCement")]
        public double SgCement { get; set; }

        /// <summary>
        /// Gets or Sets SgCoarse
        /// </summary>
        [JsonPropertyName("sgCoarse")]
        public double SgCoarse { get; set; }

        /// <summary>
        /// Gets or Sets SgFine
        /// </summary>
        [JsonPropertyName("sgFine")]
        public double SgFine { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class MixPlainAssumptions {\n");
            sb.Append("  NmsaMm: ").Append(NmsaMm).Append("\n");
            sb.Append("  SlumpMinMm: ").Append(SlumpMinMm).Append("\n");
            sb.Append("  SlumpMaxMm: ").Append(SlumpMaxMm).Append("\n");
            sb.Append("  AirPct: ").Append(AirPct).Append("\n");
            sb.Append("  CoarseBulkVolume: ").Append(CoarseBulkVolume).Append("\n");
            sb.Append("  CoarseDryRoddedDensity: ").Append(CoarseDryRoddedDensity).Append("\n");
            sb.Append("  SgCement: ").Append(SgCement).Append("\n");
            sb.Append("  SgCoarse: ").Append(SgCoarse).Append("\n");
            sb.Append("  SgFine: ").Append(SgFine).Append("\n");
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
            // Ranges are not checked here, so for example a SlumpMinMm above SlumpMaxMm or a
            // negative specific gravity is accepted.
            yield break;
        }
    }
}
