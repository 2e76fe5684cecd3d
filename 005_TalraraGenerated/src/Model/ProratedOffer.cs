using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ProratedOffer
    /// </summary>
    public partial class ProratedOffer : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProratedOffer" /> class.
        /// </summary>
        [JsonConstructor]
        public ProratedOffer(bool available, List<ProratedOption> options, Client.Option<string?> refusal = default, Client.Option<string?> text = default, Client.Option<DateTimeOffset?> periodEnd = default, Client.Option<int?> daysLeft = default)
        {
            // Available and Options are plain required values. The remaining fields go into
            // Options whose default is unset, so an omitted argument differs from an explicit
            // null.
            Available = available;
            Options = options;
            RefusalOption = refusal;
            TextOption = text;
            PeriodEndOption = periodEnd;
            DaysLeftOption = daysLeft;
        }

        /// <summary>
        /// Gets or Sets Available
        /// </summary>
        [JsonPropertyName("available")]
        public bool Available { get; set; }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [JsonPropertyName("options")]
        public List<ProratedOption> Options { get; set; }

        /// <summary>
        /// Used to track the state of RefusalOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string?> RefusalOption { get; private set; }

        /// <summary>
        /// Gets or Sets Refusal
        /// </summary>
        [JsonPropertyName("refusal")]
        public string? Refusal { get { return this.RefusalOption.Value; } set { this.RefusalOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of TextOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<string?> TextOption { get; private set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public string? Text { get { return this.TextOption.Value; } set { this.TextOption = new Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of PeriodEndOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<DateTimeOffset?> PeriodEndOption { get; private set; }

        /// <summary>
        /// Gets or Sets PeriodEnd
        /// </summary>
        [JsonPropertyName("periodEnd")]
        public DateTimeOffset? PeriodEnd { get { return this.PeriodEndOption.Value; } set { this.PeriodEndOption = new Client.Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Used to track the state of DaysLeftOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Client.Option<int?> DaysLeftOption { get; private set; }

        /// <summary>
        /// Gets or Sets DaysLeft
        /// </summary>
        [JsonPropertyName("daysLeft")]
        public int? DaysLeft { get { return this.DaysLeftOption.Value; } set { this.DaysLeftOption = new Client.Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProratedOffer {\n");
            sb.Append("  Available: ").Append(Available).Append("\n");
            // A List appends its type name here, not its items.
            sb.Append("  Options: ").Append(Options).Append("\n");
            sb.Append("  Refusal: ").Append(Refusal).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
            sb.Append("  PeriodEnd: ").Append(PeriodEnd).Append("\n");
            sb.Append("  DaysLeft: ").Append(DaysLeft).Append("\n");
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
            // The check allows a length of 40 inclusive and fails only above it, despite what the
            // message says; for example, 41 characters fails.
            if (this.Refusal != null && this.Refusal.Length > 40)
            {
                yield return new ValidationResult("Invalid value for Refusal, length must be less than 40.", new [] { "Refusal" });
            }

            // Likewise, 300 characters passes and 301 fails.
            if (this.Text != null && this.Text.Length > 300)
            {
                yield return new ValidationResult("Invalid value for Text, length must be less than 300.", new [] { "Text" });
            }

            // The comparison is false when DaysLeft is set to null, so null passes; only a
            // negative value such as -1 fails.
            if (this.DaysLeftOption.IsSet && this.DaysLeft < (int?)0)
            {
                yield return new ValidationResult("Invalid value for DaysLeft, must be a value greater than or equal to 0.", new [] { "DaysLeft" });
            }
        }
    }
}
