using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using System.ComponentModel;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// BillingPlan
    /// </summary>
    public partial class BillingPlan : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BillingPlan" /> class.
        /// </summary>
        /// <param name="planType">planType</param>
        /// <param name="label">label (required)</param>
        /// <param name="currency">currency (required)</param>
        /// <param name="minSeats">minSeats (required)</param>
        /// <param name="maxSeats">maxSeats (required)</param>
        /// <param name="periods">periods (required)</param>
        /// <param name="graceDays">graceDays (required)</param>
        /// <param name="price">Price in IQD, e.g. “599000”. May be omitted if the plan’s price is not advertised yet. (optional)</param>
        [JsonConstructor]
        public BillingPlan(PlanType planType, string label, CurrencyEnum currency, int minSeats, int maxSeats, List<PeriodsEnum> periods, int graceDays, Option<string> price = default)
        {
            this.PlanType = planType;
            Label = label;
            Currency = currency;
            MinSeats = minSeats;
            MaxSeats = maxSeats;
            Periods = periods;
            GraceDays = graceDays;
            // Price stays an Option, so a price that was never given is distinct from one assigned
            // through the Price setter.
            PriceOption = price;
        }
        /// <summary>
        /// Defines Currency
        /// </summary>
        public enum CurrencyEnum
        {
            /// <summary>
            /// Enum IQD for value: IQD
            /// </summary>
            IQD = 1
        }

        /// <summary>
        /// Returns a CurrencyEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static CurrencyEnum CurrencyEnumFromString(string value)
        {
            // The comparison is ordinal and case-sensitive, so "iqd" or " IQD" throws.
            if (value.Equals("IQD"))
                return CurrencyEnum.IQD;

            throw new NotImplementedException($"Could not convert value to type CurrencyEnum: '{value}'");
        }

        /// <summary>
        /// Returns a CurrencyEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static CurrencyEnum? CurrencyEnumFromStringOrDefault(string value)
        {
            // This matches the same way as CurrencyEnumFromString but returns null instead of
            // throwing. The converter relies on that null to raise JsonException.
            if (value.Equals("IQD"))
                return CurrencyEnum.IQD;

            return null;
        }

        /// <summary>
        /// Converts the CurrencyEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string CurrencyEnumToJsonValue(CurrencyEnum value)
        {
            if (value == CurrencyEnum.IQD)
                return "IQD";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [JsonPropertyName("currency")]
        public CurrencyEnum Currency { get; set; }

        /// <summary>
        /// Defines Periods
        /// </summary>
        public enum PeriodsEnum
        {
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            NUMBER_1 = 1,

            /// <summary>
            /// Enum NUMBER_3 for value: 3
            /// </summary>
            NUMBER_3 = 3,

            /// <summary>
            /// Enum NUMBER_6 for value: 6
            /// </summary>
            NUMBER_6 = 6,

            /// <summary>
            /// Enum NUMBER_12 for value: 12
            /// </summary>
            NUMBER_12 = 12
        }

        /// <summary>
        /// Returns a PeriodsEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static PeriodsEnum PeriodsEnumFromString(string value)
        {
            // Input must be the exact digit text: "01" or "1.0" does not match.
            if (value.Equals("1"))
                return PeriodsEnum.NUMBER_1;

            if (value.Equals("3"))
                return PeriodsEnum.NUMBER_3;

            if (value.Equals("6"))
                return PeriodsEnum.NUMBER_6;

            if (value.Equals("12"))
                return PeriodsEnum.NUMBER_12;

            throw new NotImplementedException($"Could not convert value to type PeriodsEnum: '{value}'");
        }

        /// <summary>
        /// Returns a PeriodsEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static PeriodsEnum? PeriodsEnumFromStringOrDefault(string value)
        {
            if (value.Equals("1"))
                return PeriodsEnum.NUMBER_1;

            if (value.Equals("3"))
                return PeriodsEnum.NUMBER_3;

            if (value.Equals("6"))
                return PeriodsEnum.NUMBER_6;

            if (value.Equals("12"))
                return PeriodsEnum.NUMBER_12;

            return null;
        }

        /// <summary>
        /// Converts the PeriodsEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int PeriodsEnumToJsonValue(PeriodsEnum value)
        {
            // Enum values equal the period numbers, so the cast yields 1, 3, 6 or 12 directly.
            return (int) value;
        }

        /// <summary>
        /// Gets or Sets PlanType
        /// </summary>
        [JsonPropertyName("planType")]
        public PlanType PlanType { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets MinSeats
        /// </summary>
        [JsonPropertyName("minSeats")]
        public int MinSeats { get; set; }

        /// <summary>
        /// Gets or Sets MaxSeats
        /// </summary>
        [JsonPropertyName("maxSeats")]
        public int MaxSeats { get; set; }

        /// <summary>
        /// Gets or Sets Periods
        /// </summary>
        [JsonPropertyName("periods")]
        public List<PeriodsEnum> Periods { get; set; }

        /// <summary>
        /// Gets or Sets GraceDays
        /// </summary>
        [JsonPropertyName("graceDays")]
        public int GraceDays { get; set; }

        /// <summary>
        /// Price in IQD, e.g. “599000”. May be omitted if the plan’s price is not advertised yet.
        /// </summary>
        /// <value>Price in IQD, e.g. “599000”. May be omitted if the plan’s price is not advertised yet.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PriceOption { get; private set; }

        /// <summary>
        /// Price in IQD, e.g. “599000”. May be omitted if the plan’s price is not advertised yet.
        /// </summary>
        /// <value>Price in IQD, e.g. “599000”. May be omitted if the plan’s price is not advertised yet.</value>
        [JsonPropertyName("price")]
        public string Price { get => PriceOption.Value; set => PriceOption = new Option<string>(value); }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class BillingPlan {\n");
            sb.Append("  PlanType: ").Append(PlanType).Append("\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  MinSeats: ").Append(MinSeats).Append("\n");
            sb.Append("  MaxSeats: ").Append(MaxSeats).Append("\n");
            sb.Append("  Periods: ").Append(Periods).Append("\n");
            sb.Append("  GraceDays: ").Append(GraceDays).Append("\n");
            sb.Append("  Price: ").Append(Price).Append("\n");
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
            // Labels of up to 80 characters pass and 81 or more fail. A null label is not reported
            // here.
            if (Label != null && Label.Length > 80)
                yield return new ValidationResult("Invalid value for Label, length must be less than 80.", new [] { "Label" });

            // Each bound yields its own result, so every violation is reported. Minimum and
            // maximum are checked separately, and nothing here requires MinSeats to be at most
            // MaxSeats.
            if (MinSeats > 500)
                yield return new ValidationResult("Invalid value for MinSeats, must be a value less than or equal to 500.", new [] { "MinSeats" });

            if (MinSeats < 1)
                yield return new ValidationResult("Invalid value for MinSeats, must be a value greater than or equal to 1.", new [] { "MinSeats" });

            if (MaxSeats > 500)
                yield return new ValidationResult("Invalid value for MaxSeats, must be a value less than or equal to 500.", new [] { "MaxSeats" });

            if (MaxSeats < 1)
                yield return new ValidationResult("Invalid value for MaxSeats, must be a value greater than or equal to 1.", new [] { "MaxSeats" });

            // Grace days must lie between 0 and 60 inclusive.
            if (GraceDays > 60)
                yield return new ValidationResult("Invalid value for GraceDays, must be a value less than or equal to 60.", new [] { "GraceDays" });

            if (GraceDays < 0)
                yield return new ValidationResult("Invalid value for GraceDays, must be a value greater than or equal to 0.", new [] { "GraceDays" });

            // Price must be whole digits with an optional leading minus. "599000" passes, while
            // "599,000" or "599000.5" fail. An unset or null price is skipped.
            if (Price != null)
            {
                System.Text.RegularExpressions.Regex PriceRegex = new System.Text.RegularExpressions.Regex("^-?\\d+$", RegexOptions.CultureInvariant);
                if (Price != null)
                {
                    System.Text.RegularExpressions.Match PriceMatch = PriceRegex.Match(this.Price);
                    if (!PriceMatch.Success)
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult($"Invalid value for Price, must match a pattern of {PriceRegex}", new [] { "Price" });
                }
            }
        }
    }
}
