using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A concrete mix design: material quantities per m3, the water to cement
    /// ratio, the cost, and its compliance.
    /// </summary>
    public class MixDesign : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MixDesign" /> class.
        /// </summary>
        /// <param name="grade">The grade that was asked for.</param>
        /// <param name="exposure">exposure</param>
        /// <param name="exposureLabel">exposureLabel</param>
        /// <param name="volume">volume</param>
        /// <param name="cementPerM3">All in kilograms per cubic metre of fresh concrete.</param>
        /// <param name="sandPerM3">sandPerM3</param>
        /// <param name="gravelPerM3">gravelPerM3</param>
        /// <param name="waterPerM3">waterPerM3</param>
        /// <param name="wc">Water to cement, by mass. 0.45 is 0.45 kg of water per 1 kg of cement.</param>
        /// <param name="coverMm">The cover this exposure needs.</param>
        /// <param name="ratio">ratio</param>
        /// <param name="materialCostPerM3">materialCostPerM3</param>
        /// <param name="totalMaterialCost">totalMaterialCost</param>
        /// <param name="pricesStale">True when the prices predate the live band, or when no prices were passed at all. The cost is then not what you would pay today.</param>
        /// <param name="maxWc">The ceiling on water to cement for this grade in this exposure, when one applies. Absent when no ceiling is published.</param>
        /// <param name="lock">lock</param>
        /// <param name="breach">breach</param>
        /// <param name="strengthClass">strengthClass</param>
        /// <param name="exposureFamily">exposureFamily</param>
        /// <param name="exposureNote">exposureNote</param>
        /// <param name="minCement">The floor on cement content when the exposure specified one.</param>
        /// <param name="minStrengthClass">minStrengthClass</param>
        /// <param name="sulfateResisting">sulfateResisting</param>
        /// <param name="cementBulkDensity">cementBulkDensity</param>
        /// <param name="compliance">compliance</param>
        /// <param name="remedies">remedies</param>
        /// <param name="missingPrices">Materials the price band holds nothing for: costed 0, and named here.</param>
        /// <param name="method">which way the numbers were arrived at</param>
        /// <param name="methodLabel">methodLabel</param>
        /// <param name="plain">plain</param>
        [JsonConstructor]
        public MixDesign(string grade, string exposure, string exposureLabel, string volume, double cementPerM3, double sandPerM3, double gravelPerM3, double waterPerM3, double wc, double coverMm, Spec ratio, string materialCostPerM3, string totalMaterialCost, bool pricesStale, double? maxWc = default, Lock @lock = default, Breach breach = default, Option<string> strengthClass = default, Option<string> exposureFamily = default, Option<string> exposureNote = default, Option<double?> minCement = default, Option<string> minStrengthClass = default, Option<bool?> sulfateResisting = default, Option<double?> cementBulkDensity = default, Option<MixCompliance> compliance = default, Option<List<MixRemedy>> remedies = default, Option<List<string>> missingPrices = default, Option<MixMethod?> method = default, Option<string> methodLabel = default, Option<MixPlainWorking> plain = default)
        {
            Grade = grade;
            Exposure = exposure;
            ExposureLabel = exposureLabel;
            Volume = volume;
            CementPerM3 = cementPerM3;
            SandPerM3 = sandPerM3;
            GravelPerM3 = gravelPerM3;
            WaterPerM3 = waterPerM3;
            Wc = wc;
            CoverMm = coverMm;
            Ratio = ratio;
            MaterialCostPerM3 = materialCostPerM3;
            TotalMaterialCost = totalMaterialCost;
            PricesStale = pricesStale;
            // MaxWc is a plain nullable, so no absent or null distinction is kept for it.
            MaxWc = maxWc;
            // Lock and Breach are not wrapped in Option and default to null when they are not
            // supplied.
            Lock = @lock;
            Breach = breach;
            // Optional arguments left at default keep an unset Option. This lets a field missing
            // from the JSON stay distinguishable from one sent as null.
            StrengthClassOption = strengthClass;
            ExposureFamilyOption = exposureFamily;
            ExposureNoteOption = exposureNote;
            MinCementOption = minCement;
            MinStrengthClassOption = minStrengthClass;
            SulfateResistingOption = sulfateResisting;
            CementBulkDensityOption = cementBulkDensity;
            ComplianceOption = compliance;
            RemediesOption = remedies;
            MissingPricesOption = missingPrices;
            MethodOption = method;
            MethodLabelOption = methodLabel;
            PlainOption = plain;
        }

        /// <summary>
        /// which way the numbers were arrived at
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<MixMethod?> MethodOption { get; private set; }
        /// <summary>
        /// The public property bypasses IsSet. Reading it when the Option was never set returns the
        /// Option's default value. Assigning anything, null included, marks the Option as set,
        /// which the serializer can use to tell an explicit null from an omitted field.
        /// </summary>
        [JsonPropertyName("method")]
        public MixMethod? Method { get { return this.MethodOption.Value; } set { this.MethodOption = new Option<MixMethod?>(value); } }
        /// <summary>
        /// The grade that was asked for.
        /// </summary>
        /// <value>The grade that was asked for.</value>
        [JsonPropertyName("grade")]
        public string Grade { get; set; }

        /// <summary>
        /// Gets or Sets Exposure
        /// </summary>
        [JsonPropertyName("exposure")]
        public string Exposure { get; set; }

        /// <summary>
        /// Gets or Sets ExposureLabel
        /// </summary>
        [JsonPropertyName("exposureLabel")]
        public string ExposureLabel { get; set; }

        /// <summary>
        /// Gets or Sets Volume
        /// </summary>
        [JsonPropertyName("volume")]
        public string Volume { get; set; }

        /// <summary>
        /// Cement content. All in kilograms per cubic metre of fresh concrete.
        /// </summary>
        /// <value>Cement content. All in kilograms per cubic metre of fresh concrete.</value>
        [JsonPropertyName("cementPerM3")]
        public double CementPerM3 { get; set; }

        /// <summary>
        /// Gets or Sets SandPerM3
        /// </summary>
        [JsonPropertyName("sandPerM3")]
        public double SandPerM3 { get; set; }

        /// <summary>
        /// Gets or Sets GravelPerM3
        /// </summary>
        [JsonPropertyName("gravelPerM3")]
        public double GravelPerM3 { get; set; }

        /// <summary>
        /// Gets or Sets WaterPerM3
        /// </summary>
        [JsonPropertyName("waterPerM3")]
        public double WaterPerM3 { get; set; }

        /// <summary>
        /// Water to cement, by mass. 0.45 is 0.45 kg of water per 1 kg of cement.
        /// </summary>
        /// <value>Water to cement, by mass. 0.45 is 0.45 kg of water per 1 kg of cement.</value>
        [JsonPropertyName("wc")]
        public double Wc { get; set; }

        /// <summary>
        /// The cover this exposure needs.
        /// </summary>
        /// <value>The cover this exposure needs.</value>
        [JsonPropertyName("coverMm")]
        public double CoverMm { get; set; }

        /// <summary>
        /// Gets or Sets Ratio
        /// </summary>
        [JsonPropertyName("ratio")]
        public Spec Ratio { get; set; }

        /// <summary>
        /// Gets or Sets MaterialCostPerM3
        /// </summary>
        [JsonPropertyName("materialCostPerM3")]
        public string MaterialCostPerM3 { get; set; }

        /// <summary>
        /// Gets or Sets TotalMaterialCost
        /// </summary>
        [JsonPropertyName("totalMaterialCost")]
        public string TotalMaterialCost { get; set; }

        /// <summary>
        /// True when the prices predate the live band, or when no prices were passed at all. The cost is then not what you would pay today.
        /// </summary>
        /// <value>True when the prices predate the live band, or when no prices were passed at all. The cost is then not what you would pay today.</value>
        [JsonPropertyName("pricesStale")]
        public bool PricesStale { get; set; }

        /// <summary>
        /// The ceiling on water to cement for this grade in this exposure, when one applies. Absent when no ceiling is published.
        /// </summary>
        /// <value>The ceiling on water to cement for this grade in this exposure, when one applies. Absent when no ceiling is published.</value>
        [JsonPropertyName("maxWc")]
        public double? MaxWc { get; set; }

        /// <summary>
        /// Gets or Sets Lock
        /// </summary>
        [JsonPropertyName("lock")]
        public Lock Lock { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach Breach { get; set; }

        /// <summary>
        /// Gets or Sets StrengthClass
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> StrengthClassOption { get; private set; }
        /// <summary>
        /// The same pattern as Method applies here. The plain property reads Option.Value, and the
        /// setter wraps every value, null included, in a set Option.
        /// </summary>
        [JsonPropertyName("strengthClass")]
        public string StrengthClass { get { return this.StrengthClassOption.Value; } set { this.StrengthClassOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets ExposureFamily
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ExposureFamilyOption { get; private set; }
        [JsonPropertyName("exposureFamily")]
        public string ExposureFamily { get { return this.ExposureFamilyOption.Value; } set { this.ExposureFamilyOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets ExposureNote
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ExposureNoteOption { get; private set; }
        [JsonPropertyName("exposureNote")]
        public string ExposureNote { get { return this.ExposureNoteOption.Value; } set { this.ExposureNoteOption = new Option<string>(value); } }
        /// <summary>
        /// The floor on cement content when the exposure specified one.
        /// </summary>
        /// <value>The floor on cement content when the exposure specified one.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> MinCementOption { get; private set; }
        [JsonPropertyName("minCement")]
        public double? MinCement { get { return this.MinCementOption.Value; } set { this.MinCementOption = new Option<double?>(value); } }
        /// <summary>
        /// Gets or Sets MinStrengthClass
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> MinStrengthClassOption { get; private set; }
        [JsonPropertyName("minStrengthClass")]
        public string MinStrengthClass { get { return this.MinStrengthClassOption.Value; } set { this.MinStrengthClassOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets SulfateResisting
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SulfateResistingOption { get; private set; }
        [JsonPropertyName("sulfateResisting")]
        public bool? SulfateResisting { get { return this.SulfateResistingOption.Value; } set { this.SulfateResistingOption = new Option<bool?>(value); } }
        /// <summary>
        /// Gets or Sets CementBulkDensity
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<double?> CementBulkDensityOption { get; private set; }
        [JsonPropertyName("cementBulkDensity")]
        public double? CementBulkDensity { get { return this.CementBulkDensityOption.Value; } set { this.CementBulkDensityOption = new Option<double?>(value); } }
        /// <summary>
        /// Gets or Sets Compliance
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<MixCompliance> ComplianceOption { get; private set; }
        [JsonPropertyName("compliance")]
        public MixCompliance Compliance { get { return this.ComplianceOption.Value; } set { this.ComplianceOption = new Option<MixCompliance>(value); } }
        /// <summary>
        /// Gets or Sets Remedies
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<MixRemedy>> RemediesOption { get; private set; }
        [JsonPropertyName("remedies")]
        public List<MixRemedy> Remedies { get { return this.RemediesOption.Value; } set { this.RemediesOption = new Option<List<MixRemedy>>(value); } }
        /// <summary>
        /// Materials the price band holds nothing for: costed 0, and named here.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> MissingPricesOption { get; private set; }
        [JsonPropertyName("missingPrices")]
        public List<string> MissingPrices { get { return this.MissingPricesOption.Value; } set { this.MissingPricesOption = new Option<List<string>>(value); } }
        /// <summary>
        /// Gets or Sets MethodLabel
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> MethodLabelOption { get; private set; }
        [JsonPropertyName("methodLabel")]
        public string MethodLabel { get { return this.MethodLabelOption.Value; } set { this.MethodLabelOption = new Option<string>(value); } }
        /// <summary>
        /// Gets or Sets Plain
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<MixPlainWorking> PlainOption { get; private set; }
        [JsonPropertyName("plain")]
        public MixPlainWorking Plain { get { return this.PlainOption.Value; } set { this.PlainOption = new Option<MixPlainWorking>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The doubles are appended with the current culture, so "0.45" can print as "0,45".
            // Null members append nothing after their label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class MixDesign {\n");
            sb.Append("  Grade: ").Append(Grade).Append("\n");
            sb.Append("  Exposure: ").Append(Exposure).Append("\n");
            sb.Append("  ExposureLabel: ").Append(ExposureLabel).Append("\n");
            sb.Append("  Volume: ").Append(Volume).Append("\n");
            sb.Append("  CementPerM3: ").Append(CementPerM3).Append("\n");
            sb.Append("  SandPerM3: ").Append(SandPerM3).Append("\n");
            sb.Append("  GravelPerM3: ").Append(GravelPerM3).Append("\n");
            sb.Append("  WaterPerM3: ").Append(WaterPerM3).Append("\n");
            sb.Append("  Wc: ").Append(Wc).Append("\n");
            sb.Append("  CoverMm: ").Append(CoverMm).Append("\n");
            // Ratio, Lock, Breach, Compliance and Plain print through their own ToString.
            sb.Append("  Ratio: ").Append(Ratio).Append("\n");
            sb.Append("  MaterialCostPerM3: ").Append(MaterialCostPerM3).Append("\n");
            sb.Append("  TotalMaterialCost: ").Append(TotalMaterialCost).Append("\n");
            sb.Append("  PricesStale: ").Append(PricesStale).Append("\n");
            sb.Append("  MaxWc: ").Append(MaxWc).Append("\n");
            sb.Append("  Lock: ").Append(Lock).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            sb.Append("  StrengthClass: ").Append(StrengthClass).Append("\n");
            sb.Append("  ExposureFamily: ").Append(ExposureFamily).Append("\n");
            sb.Append("  ExposureNote: ").Append(ExposureNote).Append("\n");
            sb.Append("  MinCement: ").Append(MinCement).Append("\n");
            sb.Append("  MinStrengthClass: ").Append(MinStrengthClass).Append("\n");
            sb.Append("  SulfateResisting: ").Append(SulfateResisting).Append("\n");
            sb.Append("  CementBulkDensity: ").Append(CementBulkDensity).Append("\n");
            sb.Append("  Compliance: ").Append(Compliance).Append("\n");
            // Remedies and MissingPrices are lists, and appending a list object writes its type
            // name rather than its items.
            sb.Append("  Remedies: ").Append(Remedies).Append("\n");
            sb.Append("  MissingPrices: ").Append(MissingPrices).Append("\n");
            sb.Append("  Method: ").Append(Method).Append("\n");
            sb.Append("  MethodLabel: ").Append(MethodLabel).Append("\n");
            sb.Append("  Plain: ").Append(Plain).Append("\n");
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
            // Volume travels as a decimal string rather than a number, so it is checked against a
            // pattern. A null Volume is skipped here and yields no result.
            if (this.Volume != null)
            {
                // The pattern accepts an optional leading minus, then digits, then an optional
                // fraction: "2", "-1" and "0.75" pass. "+2", ".5", "2." and "1e3" fail, and so
                // does anything with a thousands separator or a decimal comma. CultureInvariant
                // keeps matching independent of the current culture.
                Regex volumeRegex = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                // A new Regex is built on every Validate call, with no cached instance.
                if (!volumeRegex.Match(this.Volume).Success)
                {
                    // The message embeds the pattern text itself, because the Regex's ToString
                    // returns the pattern.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Volume, must match a pattern of " + volumeRegex, new [] { "Volume" });
                }
            }

            // Wc (double) maximum
            if(this.Wc > (double)1)
            {
                // This message states the inclusive upper bound of 1 that the check enforces.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Wc, must be a value less than or equal to 1.", new [] { "Wc" });
            }

            // Wc (double) minimum
            if(this.Wc < (double)0)
            {
                // A negative water to cement ratio is rejected here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Wc, must be a value greater than or equal to 0.", new [] { "Wc" });
            }

            // Unlike Volume, both cost strings must be whole numbers. "1250" and "-40" pass, while
            // "12.50" fails, so any fractional amount has to be carried in a smaller unit before
            // it reaches this field.
            if (this.MaterialCostPerM3 != null)
            {
                Regex materialCostPerM3Regex = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!materialCostPerM3Regex.Match(this.MaterialCostPerM3).Success)
                {
                    // The member name given in the result lets callers attach the error to the
                    // MaterialCostPerM3 field.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaterialCostPerM3, must match a pattern of " + materialCostPerM3Regex, new [] { "MaterialCostPerM3" });
                }
            }

            if (this.TotalMaterialCost != null)
            {
                Regex totalMaterialCostRegex = new Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (!totalMaterialCostRegex.Match(this.TotalMaterialCost).Success)
                {
                    // The check and message for TotalMaterialCost match those for
                    // MaterialCostPerM3.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TotalMaterialCost, must match a pattern of " + totalMaterialCostRegex, new [] { "TotalMaterialCost" });
                }
            }

            // MaxWc (double) maximum
            if(this.MaxWc > (double)1)
            {
                // The message for the MaxWc upper bound mirrors the Wc one.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaxWc, must be a value less than or equal to 1.", new [] { "MaxWc" });
            }

            // MaxWc (double) minimum
            if(this.MaxWc < (double)0)
            {
                // The MaxWc lower bound mirrors the Wc lower bound.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaxWc, must be a value greater than or equal to 0.", new [] { "MaxWc" });
            }

            // MinCement is checked only once its Option has been set. An explicitly set null still
            // passes, because a lifted comparison with null is false.
            if (this.MinCementOption.IsSet)
            {
                // MinCement (double) minimum
                if(this.MinCement < (double)0)
                {
                    // This is a lower bound only. A zero floor is valid, and no upper bound is
                    // checked.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MinCement, must be a value greater than or equal to 0.", new [] { "MinCement" });
                }
            }

            // Results are produced lazily. Nothing is checked until the caller enumerates, and
            // each failing rule yields its own result, so one object can report several at once.
            yield break;
        }
    }
}
