using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

#nullable enable

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Editable price row.
    /// </summary>
    public partial class PriceDraft : IValidatableObject
    {
        /// <summary>
        /// Where this price applies.
        /// </summary>
        /// <value>Where this price applies.</value>
        public enum TierEnum
        {
            /// <summary>
            /// Enum WholesaleEnum for wholesale
            /// </summary>
            Wholesale = 1,

            /// <summary>
            /// Enum RetailEnum for retail
            /// </summary>
            Retail = 2
        }


        /// <summary>
        /// Parses a given value to <see cref="TierEnum"/>
        /// </summary>
        public static TierEnum TierEnumFromString(string value)
        {
            // Tier strings are matched ordinally and case-sensitively, so only the exact lowercase
            // forms are accepted.
            if (value.Equals("wholesale"))
                return TierEnum.Wholesale;

            if (value.Equals("retail"))
                return TierEnum.Retail;

            throw new NotImplementedException($"Could not convert value to type TierEnum: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="TierEnum"/>
        /// </summary>
        public static TierEnum? TierEnumFromStringOrDefault(string value)
        {
            if (value.Equals("wholesale"))
                return TierEnum.Wholesale;

            if (value.Equals("retail"))
                return TierEnum.Retail;

            return null;
        }

        /// <summary>
        /// Converts a <see cref="TierEnum"/> to its JSON value
        /// </summary>
        public static string? TierEnumToJsonValue(TierEnum? value)
        {
            // A null tier matches neither branch, so passing null reaches the throw below rather
            // than returning null.
            if (value == TierEnum.Wholesale)
                return "wholesale";

            if (value == TierEnum.Retail)
                return "retail";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PriceDraft" /> class.
        /// </summary>
        /// <param name="item">Item name as shown in the price list — free text.</param>
        /// <param name="spec">spec.</param>
        /// <param name="unit">unit.</param>
        /// <param name="price">Price as a string — decimal, ≤ 12 chars.</param>
        /// <param name="supplier">Supplier name (free text).</param>
        /// <param name="tier">Where this price applies.</param>
        /// <param name="region">Region or city this price applies to. Optional free text.</param>
        /// <param name="effectiveOn">Date this price value takes effect (YYYY-MM-DD). Optional.</param>
        /// <param name="priceUnit">Free-text denominator (e.g. \&quot;per 50 kg bag\&quot;, \&quot;per ton\&quot;). Optional.</param>
        /// <param name="bagKg">Derived weight (kg) when the source price is per bag. Optional.</param>
        [JsonConstructor]
        public PriceDraft(Option<string> item = default, Option<Spec> spec = default, Option<Unit?> unit = default, Option<string> price = default, Option<string> supplier = default, Option<TierEnum?> tier = default, Option<string> region = default, Option<DateOnly?> effectiveOn = default, Option<string> priceUnit = default, Option<string> bagKg = default)
        {
            // Each Option field is stored as given. A parameter left at default stays unset, which
            // later lets serialization leave that field out.
            ItemOption = item;
            SpecOption = spec;
            UnitOption = unit;
            PriceOption = price;
            SupplierOption = supplier;
            TierOption = tier;
            RegionOption = region;
            EffectiveOnOption = effectiveOn;
            PriceUnitOption = priceUnit;
            BagKgOption = bagKg;
        }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Unit?> UnitOption { get; private set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit? Unit { get { return this.UnitOption.Value; } set { this.UnitOption = new Option<Unit?>(value);; } }

        /// <summary>
        /// Where this price applies.
        /// </summary>
        /// <value>Where this price applies.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TierEnum?> TierOption { get; private set; }
        /// <summary>
        /// Where this price applies.
        /// </summary>
        /// <value>Where this price applies.</value>
        [JsonPropertyName("tier")]
        public TierEnum? Tier { get { return this.TierOption.Value; } set { this.TierOption = new(value); } }

        /// <summary>
        /// Item name as shown in the price list — free text.
        /// </summary>
        /// <value>Item name as shown in the price list — free text.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ItemOption { get; private set; }

        /// <summary>
        /// Item name as shown in the price list — free text.
        /// </summary>
        /// <value>Item name as shown in the price list — free text.</value>
        [JsonPropertyName("item")]
        public string Item { get { return this.ItemOption.Value; } set { this.ItemOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Spec
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Spec> SpecOption { get; private set; }

        /// <summary>
        /// Gets or Sets Spec
        /// </summary>
        [JsonPropertyName("spec")]
        public Spec Spec { get { return this.SpecOption.Value; } set { this.SpecOption = new Option<Spec>(value); } }

        /// <summary>
        /// Price as a string — decimal, ≤ 12 chars.
        /// </summary>
        /// <value>Price as a string — decimal, ≤ 12 chars.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PriceOption { get; private set; }

        /// <summary>
        /// Price as a string — decimal, ≤ 12 chars.
        /// </summary>
        /// <value>Price as a string — decimal, ≤ 12 chars.</value>
        [JsonPropertyName("price")]
        public string Price { get { return this.PriceOption.Value; } set { this.PriceOption = new Option<string>(value); } }

        /// <summary>
        /// Supplier name (free text).
        /// </summary>
        /// <value>Supplier name (free text).</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SupplierOption { get; private set; }

        /// <summary>
        /// Supplier name (free text).
        /// </summary>
        /// <value>Supplier name (free text).</value>
        [JsonPropertyName("supplier")]
        public string Supplier { get { return this.SupplierOption.Value; } set { this.SupplierOption = new Option<string>(value); } }

        /// <summary>
        /// Region or city this price applies to. Optional free text.
        /// </summary>
        /// <value>Region or city this price applies to. Optional free text.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RegionOption { get; private set; }

        /// <summary>
        /// Region or city this price applies to. Optional free text.
        /// </summary>
        /// <value>Region or city this price applies to. Optional free text.</value>
        [JsonPropertyName("region")]
        public string Region { get { return this.RegionOption.Value; } set { this.RegionOption = new Option<string>(value); } }

        /// <summary>
        /// Date this price value takes effect (YYYY-MM-DD). Optional.
        /// </summary>
        /// <value>Date this price value takes effect (YYYY-MM-DD). Optional.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> EffectiveOnOption { get; private set; }

        /// <summary>
        /// Date this price value takes effect (YYYY-MM-DD). Optional.
        /// </summary>
        /// <value>Date this price value takes effect (YYYY-MM-DD). Optional.</value>
        [JsonPropertyName("effectiveOn")]
        public DateOnly? EffectiveOn { get { return this.EffectiveOnOption.Value; } set { this.EffectiveOnOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Free-text denominator (e.g. \&quot;per 50 kg bag\&quot;, \&quot;per ton\&quot;). Optional.
        /// </summary>
        /// <value>Free-text denominator (e.g. \&quot;per 50 kg bag\&quot;, \&quot;per ton\&quot;). Optional.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PriceUnitOption { get; private set; }

        /// <summary>
        /// Free-text denominator (e.g. \&quot;per 50 kg bag\&quot;, \&quot;per ton\&quot;). Optional.
        /// </summary>
        /// <value>Free-text denominator (e.g. \&quot;per 50 kg bag\&quot;, \&quot;per ton\&quot;). Optional.</value>
        [JsonPropertyName("priceUnit")]
        public string PriceUnit { get { return this.PriceUnitOption.Value; } set { this.PriceUnitOption = new Option<string>(value); } }

        /// <summary>
        /// Derived weight (kg) when the source price is per bag. Optional.
        /// </summary>
        /// <value>Derived weight (kg) when the source price is per bag. Optional.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BagKgOption { get; private set; }

        /// <summary>
        /// Derived weight (kg) when the source price is per bag. Optional.
        /// </summary>
        /// <value>Derived weight (kg) when the source price is per bag. Optional.</value>
        [JsonPropertyName("bagKg")]
        public string BagKg { get { return this.BagKgOption.Value; } set { this.BagKgOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceDraft {\n");
            sb.Append("  Item: ").Append(Item).Append("\n");
            sb.Append("  Spec: ").Append(Spec).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Price: ").Append(Price).Append("\n");
            sb.Append("  Supplier: ").Append(Supplier).Append("\n");
            sb.Append("  Tier: ").Append(Tier).Append("\n");
            sb.Append("  Region: ").Append(Region).Append("\n");
            sb.Append("  EffectiveOn: ").Append(EffectiveOn).Append("\n");
            sb.Append("  PriceUnit: ").Append(PriceUnit).Append("\n");
            sb.Append("  BagKg: ").Append(BagKg).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            if (this.Item != null)
            {
                // Each length limit below allows a value exactly at the limit. For example, a
                // 200-character item passes despite the "less than" wording.
                if (this.Item.Length > 200)
                {
                    yield return new ValidationResult("Invalid value for Item, length must be less than 200.", new [] { "Item" });
                }
            }

            if (this.Price != null)
            {
                if (this.Price.Length > 12)
                {
                    yield return new ValidationResult("Invalid value for Price, length must be less than 12.", new [] { "Price" });
                }
            }

            if (this.PriceOption.Value != null)
            {
                // Price must contain only 1 to 12 ASCII-range digits. For example, "1500" passes,
                // while "12.50" and "-3" fail.
                Regex regex = new Regex(@"^\d{1,12}$", RegexOptions.CultureInvariant);
                if (this.PriceOption.Value != null && !regex.Match(this.PriceOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Price, must match a pattern of " + regex, new [] { "Price" });
                }
            }

            if (this.Supplier != null)
            {
                if (this.Supplier.Length > 200)
                {
                    yield return new ValidationResult("Invalid value for Supplier, length must be less than 200.", new [] { "Supplier" });
                }
            }

            if (this.Region != null)
            {
                if (this.Region.Length > 100)
                {
                    yield return new ValidationResult("Invalid value for Region, length must be less than 100.", new [] { "Region" });
                }
            }

            if (this.PriceUnit != null)
            {
                if (this.PriceUnit.Length > 20)
                {
                    yield return new ValidationResult("Invalid value for PriceUnit, length must be less than 20.", new [] { "PriceUnit" });
                }
            }

            // BagKg must be a digit string with an optional fractional part, such as "50" or
            // "25.5". Values such as ".5", "5." and "-1" fail.
            if (this.BagKgOption.Value != null)
            {
                // This pattern allows any number of digits, because no length limit is applied to
                // BagKg.
                Regex regex = new Regex(@"^\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (this.BagKgOption.Value != null && !regex.Match(this.BagKgOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for BagKg, must match a pattern of " + regex, new [] { "BagKg" });
                }
            }
        }
    }
}
