using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Text.RegularExpressions;
using System.Web;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A priceable item with its quantity and resolved rate.
    /// </summary>
    public class BuildupLine : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BuildupLine" /> class.
        /// </summary>
        /// <param name="name">Item name.</param>
        /// <param name="unit">Unit (required).</param>
        /// <param name="qty">Qty (required).</param>
        /// <param name="rate">Rate (required).</param>
        /// <param name="priceId">priceId.</param>
        /// <param name="region">region.</param>
        /// <param name="count">count.</param>
        /// <param name="duration">duration.</param>
        /// <param name="productivity">productivity.</param>
        /// <param name="basis">basis.</param>
        /// <param name="missingPrice">missingPrice.</param>
        /// <param name="noWaste">Excluded from waste / über.</param>
        /// <param name="unitLabel">unitLabel.</param>
        [JsonConstructor]
        public BuildupLine(string name, Unit unit, string qty, string rate, Option<Guid?> priceId = default, Option<string?> region = default, Option<string?> count = default, Option<string?> duration = default, Option<string?> productivity = default, Option<string?> basis = default, Option<bool?> missingPrice = default, Option<bool?> noWaste = default, Option<string?> unitLabel = default)
        {
            // Required fields are stored as given with no null or format check. The rules on Qty
            // and Rate apply only when Validate runs.
            Name = name;
            Unit = unit;
            Qty = qty;
            Rate = rate;
            // Optional values are kept as options, so a serializer that honours IsSet can leave
            // out a field that was never supplied. Passing an explicit null marks the field as
            // set.
            PriceIdOption = priceId;
            RegionOption = region;
            CountOption = count;
            DurationOption = duration;
            ProductivityOption = productivity;
            BasisOption = basis;
            MissingPriceOption = missingPrice;
            NoWasteOption = noWaste;
            UnitLabelOption = unitLabel;
        }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit Unit { get; set; }

        /// <summary>
        /// Item name
        /// </summary>
        /// <value>Item name</value>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string Qty { get; set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Used to track the state of PriceId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Guid?> PriceIdOption { get; private set; }
        /// <summary>
        /// Gets or Sets PriceId
        /// </summary>
        [JsonPropertyName("priceId")]
        public Guid? PriceId { get { return this.PriceIdOption.Value; } set { this.PriceIdOption = new Option<Guid?>(value); } }

        /// <summary>
        /// Used to track the state of Region
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> RegionOption { get; private set; }
        /// <summary>
        /// Gets or Sets Region
        /// </summary>
        [JsonPropertyName("region")]
        public string? Region { get { return this.RegionOption.Value; } set { this.RegionOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Count
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CountOption { get; private set; }
        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [JsonPropertyName("count")]
        public string? Count { get { return this.CountOption.Value; } set { this.CountOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Duration
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DurationOption { get; private set; }
        /// <summary>
        /// Gets or Sets Duration
        /// </summary>
        [JsonPropertyName("duration")]
        public string? Duration { get { return this.DurationOption.Value; } set { this.DurationOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Productivity
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ProductivityOption { get; private set; }
        /// <summary>
        /// Gets or Sets Productivity
        /// </summary>
        [JsonPropertyName("productivity")]
        public string? Productivity { get { return this.ProductivityOption.Value; } set { this.ProductivityOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Basis
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BasisOption { get; private set; }
        /// <summary>
        /// Gets or Sets Basis
        /// </summary>
        [JsonPropertyName("basis")]
        public string? Basis { get { return this.BasisOption.Value; } set { this.BasisOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of MissingPrice
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> MissingPriceOption { get; private set; }
        /// <summary>
        /// Gets or Sets MissingPrice
        /// </summary>
        [JsonPropertyName("missingPrice")]
        public bool? MissingPrice { get { return this.MissingPriceOption.Value; } set { this.MissingPriceOption = new Option<bool?>(value); } }

        /// <summary>
        /// Excluded from waste / über
        /// </summary>
        /// <value>Excluded from waste / über</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> NoWasteOption { get; private set; }
        /// <summary>
        /// Excluded from waste / über
        /// </summary>
        /// <value>Excluded from waste / über</value>
        [JsonPropertyName("noWaste")]
        public bool? NoWaste { get { return this.NoWasteOption.Value; } set { this.NoWasteOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of UnitLabel
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> UnitLabelOption { get; private set; }
        /// <summary>
        /// Gets or Sets UnitLabel
        /// </summary>
        [JsonPropertyName("unitLabel")]
        public string? UnitLabel { get { return this.UnitLabelOption.Value; } set { this.UnitLabelOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns a string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class BuildupLine {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  PriceId: ").Append(PriceId).Append("\n");
            sb.Append("  Region: ").Append(Region).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            sb.Append("  Duration: ").Append(Duration).Append("\n");
            sb.Append("  Productivity: ").Append(Productivity).Append("\n");
            sb.Append("  Basis: ").Append(Basis).Append("\n");
            sb.Append("  MissingPrice: ").Append(MissingPrice).Append("\n");
            sb.Append("  NoWaste: ").Append(NoWaste).Append("\n");
            sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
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
            // Qty (string) pattern
            Regex regexQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Qty must be a plain decimal with an optional leading minus and no exponent or
            // thousands separator. "12.5" and "-3" pass; "1e3", ".5" and "5." fail.
            if (Qty != null && false == regexQty.Match(this.Qty).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
            }

            // Rate (string) maxLength
            if (Rate != null && this.Rate.Length > 12)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Rate, length must be less than 12.", new [] { "Rate" });
            }

            // Rate (string) pattern
            Regex regexRate = new Regex(@"^\d{1,12}$", RegexOptions.CultureInvariant);
            if (Rate != null && false == regexRate.Match(this.Rate).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, new [] { "Rate" });
            }

            // Count (string) pattern
            Regex regexCount = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // An unset Count and one set to null are both skipped. Only a present, non-null value
            // has to be a plain decimal.
            if (CountOption.Value != null && CountOption.Value != null && false == regexCount.Match(CountOption.Value).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Count, must match a pattern of " + regexCount, new [] { "Count" });
            }

            // Duration (string) pattern
            Regex regexDuration = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (DurationOption.Value != null && DurationOption.Value != null && false == regexDuration.Match(DurationOption.Value).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Duration, must match a pattern of " + regexDuration, new [] { "Duration" });
            }

            // Productivity (string) pattern
            Regex regexProductivity = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            if (ProductivityOption.Value != null && ProductivityOption.Value != null && false == regexProductivity.Match(ProductivityOption.Value).Success)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Productivity, must match a pattern of " + regexProductivity, new [] { "Productivity" });
            }

            // Basis (string) maxLength
            if (Basis != null && this.Basis.Length > 8)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Basis, length must be less than 8.", new [] { "Basis" });
            }

            // UnitLabel (string) maxLength
            if (UnitLabel != null && this.UnitLabel.Length > 40)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for UnitLabel, length must be less than 40.", new [] { "UnitLabel" });
            }

            // Results are yielded lazily. Every failing rule is reported in one pass rather than
            // stopping at the first, and a valid line yields an empty sequence.
            yield break;
        }
    }
}
