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
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using CompilerServices = System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PieceworkPayRequest
    /// </summary>
    public class PieceworkPayRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PieceworkPayRequest" />class.
        /// </summary>
        /// <param name="paidOn">paidOn (required)</param>
        /// <param name="qty">qty</param>
        [JsonConstructor]
        public PieceworkPayRequest(DateOnly paidOn, Option<string> qty = default)
        {
            // qty is an Option, so a caller that leaves it out gets an unset Option rather than an
            // empty string.
            PaidOn = paidOn;
            // Storing the Option directly keeps whether qty was supplied, apart from what value it
            // holds.
            QtyOption = qty;
        }

        /// <summary>
        /// Gets or Sets PaidOn
        /// </summary>
        [JsonPropertyName("paidOn")]
        public DateOnly PaidOn { get; set; }

        /// <summary>
        /// Used to track the state of Qty
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> QtyOption { get; private set; }

        /// <summary>
        /// Gets or Sets Qty
        /// </summary>
        [JsonPropertyName("qty")]
        public string Qty { get { return this.QtyOption.Value!; } set { this.QtyOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Qty reads the Option's value, so an unset qty appears as an empty entry here.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PieceworkPayRequest {\n");
            sb.Append("  PaidOn: ").Append(PaidOn).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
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
            // Validation runs only when qty holds a value. An unset or null qty passes.
            if (this.QtyOption.Value != null)
            {
                // This is the same quantity format as PieceworkPayment. For example, "2.75" and
                // "-1" pass, but "2," and "1e2" fail.
                Regex regexQty = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (this.QtyOption.Value != null && !regexQty.Match(this.QtyOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
                }
            }
        }
    }
}
