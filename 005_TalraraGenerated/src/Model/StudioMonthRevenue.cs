using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model 
{ 
    /// <summary>
    /// StudioMonthRevenue
    /// </summary>
    public class StudioMonthRevenue : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioMonthRevenue" /> class.
        /// </summary>
        /// <param name="month">YYYY-MM. (required)</param>
        /// <param name="received">Decimal currency string. (required)</param>
        /// <param name="returned">Decimal currency string. (required)</param>
        /// <param name="gateway">Decimal currency string. (required)</param>
        /// <param name="net">Decimal currency string. (required)</param>
        [JsonConstructor]
        public StudioMonthRevenue(string month, string received, string returned, string gateway, string net)
        {
            // Values are stored as given; format rules are checked only through Validate, not
            // here.
            Month = month;
            Received = received;
            Returned = returned;
            Gateway = gateway;
            Net = net;
        }

        /// <summary>
        /// YYYY-MM.
        /// </summary>
        /// <value>YYYY-MM.</value>
        [JsonPropertyName("month")]
        public string Month { get; set; }

        /// <summary>
        /// Decimal currency string.
        /// </summary>
        /// <value>Decimal currency string.</value>
        [JsonPropertyName("received")]
        public string Received { get; set; }

        /// <summary>
        /// Decimal currency string.
        /// </summary>
        /// <value>Decimal currency string.</value>
        [JsonPropertyName("returned")]
        public string Returned { get; set; }

        /// <summary>
        /// Decimal currency string.
        /// </summary>
        /// <value>Decimal currency string.</value>
        [JsonPropertyName("gateway")]
        public string Gateway { get; set; }

        /// <summary>
        /// Decimal currency string.
        /// </summary>
        /// <value>Decimal currency string.</value>
        [JsonPropertyName("net")]
        public string Net { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioMonthRevenue {\n");
            sb.Append("  Month: ").Append(Month).Append("\n");
            sb.Append("  Received: ").Append(Received).Append("\n");
            sb.Append("  Returned: ").Append(Returned).Append("\n");
            sb.Append("  Gateway: ").Append(Gateway).Append("\n");
            sb.Append("  Net: ").Append(Net).Append("\n");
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
            // A null Month passes; only lengths over seven characters, the size of YYYY-MM, are
            // rejected. Content is not checked against the YYYY-MM shape.
            if (this.Month != null)
            {
               if (this.Month.Length > 7)
               {
                  // Seven characters is accepted, although the message says less than 7.
                  yield return new ValidationResult("Invalid value for Month, length must be less than 7.", new [] { "Month" });
               }
            }

            // Received (string) pattern
            Regex regexReceived = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // The pattern accepts only an optional minus sign and digits, so "1250" passes while
            // "12.50" and "1,250" fail.
            if (this.Received != null && !regexReceived.Match(this.Received).Success)
            {
                yield return new ValidationResult("Invalid value for Received, must match a pattern of " + regexReceived, new [] { "Received" });
            }

            // Returned (string) pattern
            Regex regexReturned = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Same rule as Received; a negative figure such as "-300" passes.
            if (this.Returned != null && !regexReturned.Match(this.Returned).Success)
            {
                yield return new ValidationResult("Invalid value for Returned, must match a pattern of " + regexReturned, new [] { "Returned" });
            }

            // Gateway (string) pattern
            Regex regexGateway = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            if (this.Gateway != null && !regexGateway.Match(this.Gateway).Success)
            {
                yield return new ValidationResult("Invalid value for Gateway, must match a pattern of " + regexGateway, new [] { "Gateway" });
            }

            // Net (string) pattern
            Regex regexNet = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
            // Net is checked only for format; nothing here compares it with Received, Returned and
            // Gateway.
            if (this.Net != null && !regexNet.Match(this.Net).Success)
            {
                yield return new ValidationResult("Invalid value for Net, must match a pattern of " + regexNet, new [] { "Net" });
            }
        }
    }
}
