/*
 * Holds one piecework payment: quantities and money amounts kept as decimal strings, the payment
 * date, the list of sheet identifiers and an optional cost line. The constructor only assigns, and
 * nothing is checked on construction. Format rules live in Validate, which a caller reaches
 * through IValidatableObject, for example with the DataAnnotations Validator. Validate yields one
 * result per malformed numeric string, and ToString builds a multi-line text dump of every field.
 */
#pragma warning disable CS8618
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;
using CompilerServices = System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PieceworkPayment
    /// </summary>
    public class PieceworkPayment : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PieceworkPayment" />class.
        /// </summary>
        /// <param name="id">id (required)</param>
        /// <param name="measuredQty">measuredQty (required)</param>
        /// <param name="priorQty">priorQty (required)</param>
        /// <param name="periodQty">periodQty (required)</param>
        /// <param name="gross">gross (required)</param>
        /// <param name="retention">retention (required)</param>
        /// <param name="net">net (required)</param>
        /// <param name="paidOn">paidOn (required)</param>
        /// <param name="sheetIds">sheetIds (required)</param>
        /// <param name="costLineId">costLineId (required)</param>
        [JsonConstructor]
        public PieceworkPayment(string id, string measuredQty, string priorQty, string periodQty, string gross, string retention, string net, DateOnly paidOn, List<string> sheetIds, string? costLineId = default)
        {
            // Values are stored as given, with no null or format checks.
            // PieceworkPaymentJsonConverter rejects missing or null required fields before it
            // calls this constructor, but direct callers get no such guard.
            Id = id;
            MeasuredQty = measuredQty;
            PriorQty = priorQty;
            PeriodQty = periodQty;
            Gross = gross;
            Retention = retention;
            Net = net;
            PaidOn = paidOn;
            SheetIds = sheetIds;
            CostLineId = costLineId;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets MeasuredQty
        /// </summary>
        [JsonPropertyName("measuredQty")]
        public string MeasuredQty { get; set; }

        /// <summary>
        /// Gets or Sets PriorQty
        /// </summary>
        [JsonPropertyName("priorQty")]
        public string PriorQty { get; set; }

        /// <summary>
        /// Gets or Sets PeriodQty
        /// </summary>
        [JsonPropertyName("periodQty")]
        public string PeriodQty { get; set; }

        /// <summary>
        /// Gets or Sets Gross
        /// </summary>
        [JsonPropertyName("gross")]
        public string Gross { get; set; }

        /// <summary>
        /// Gets or Sets Retention
        /// </summary>
        [JsonPropertyName("retention")]
        public string Retention { get; set; }

        /// <summary>
        /// Gets or Sets Net
        /// </summary>
        [JsonPropertyName("net")]
        public string Net { get; set; }

        /// <summary>
        /// Gets or Sets PaidOn
        /// </summary>
        [JsonPropertyName("paidOn")]
        public DateOnly PaidOn { get; set; }

        /// <summary>
        /// Gets or Sets SheetIds
        /// </summary>
        [JsonPropertyName("sheetIds")]
        public List<string> SheetIds { get; set; }

        /// <summary>
        /// Gets or Sets CostLineId
        /// </summary>
        [JsonPropertyName("costLineId")]
        public string? CostLineId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a listing with one field per line; a null string such as a missing CostLineId
            // appends nothing, leaving just the label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PieceworkPayment {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  MeasuredQty: ").Append(MeasuredQty).Append("\n");
            sb.Append("  PriorQty: ").Append(PriorQty).Append("\n");
            sb.Append("  PeriodQty: ").Append(PeriodQty).Append("\n");
            sb.Append("  Gross: ").Append(Gross).Append("\n");
            sb.Append("  Retention: ").Append(Retention).Append("\n");
            sb.Append("  Net: ").Append(Net).Append("\n");
            // PaidOn is appended through DateOnly's default formatting for the current culture,
            // unlike the fixed pattern the JSON converter writes.
            sb.Append("  PaidOn: ").Append(PaidOn).Append("\n");
            // Appending the list calls List<string>.ToString, which gives the type name rather
            // than the identifiers.
            sb.Append("  SheetIds: ").Append(SheetIds).Append("\n");
            sb.Append("  CostLineId: ").Append(CostLineId).Append("\n");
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
            // Being an iterator, this body runs only as the results are enumerated. Any field that
            // is null is skipped here, leaving null handling to the converter.
            if (this.MeasuredQty != null)
            {
                // Quantities allow an optional minus sign, digits and an optional fractional part:
                // "12.5" and "-3" pass, while ".5", "1,5" and "1e3" fail.
                Regex regexMeasuredQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexMeasuredQty.Match(this.MeasuredQty).Success)
                {
                    // The message includes the pattern text, since Regex.ToString returns the
                    // pattern it was built from; the member name lets callers map the error to
                    // MeasuredQty.
                    yield return new ValidationResult("Invalid value for MeasuredQty, must match a pattern of " + regexMeasuredQty, new [] { "MeasuredQty" });
                }
            }

            if (this.PriorQty != null)
            {
                Regex regexPriorQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexPriorQty.Match(this.PriorQty).Success)
                {
                    yield return new ValidationResult("Invalid value for PriorQty, must match a pattern of " + regexPriorQty, new [] { "PriorQty" });
                }
            }

            if (this.PeriodQty != null)
            {
                Regex regexPeriodQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexPeriodQty.Match(this.PeriodQty).Success)
                {
                    yield return new ValidationResult("Invalid value for PeriodQty, must match a pattern of " + regexPeriodQty, new [] { "PeriodQty" });
                }
            }

            if (this.Gross != null)
            {
                // Money amounts must be whole numbers with an optional minus sign: "1250" and
                // "-40" pass, but "1250.00" fails even though it would pass the quantity pattern.
                Regex regexGross = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexGross.Match(this.Gross).Success)
                {
                    yield return new ValidationResult("Invalid value for Gross, must match a pattern of " + regexGross, new [] { "Gross" });
                }
            }

            if (this.Retention != null)
            {
                Regex regexRetention = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexRetention.Match(this.Retention).Success)
                {
                    yield return new ValidationResult("Invalid value for Retention, must match a pattern of " + regexRetention, new [] { "Retention" });
                }
            }

            // Net is checked only for its own format; nothing here compares it with Gross and
            // Retention.
            if (this.Net != null)
            {
                Regex regexNet = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexNet.Match(this.Net).Success)
                {
                    yield return new ValidationResult("Invalid value for Net, must match a pattern of " + regexNet, new [] { "Net" });
                }
            }
        }
    }
}
