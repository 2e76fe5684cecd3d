using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// MyWork
    /// </summary>
    public class MyWork : IValidatableObject
    {
        /// <summary>
        /// cpItems is optional: left at default its Option stays unset and the converter omits the
        /// key when writing.
        /// </summary>
        [JsonConstructor]
        public MyWork(TenantRole role, DateTimeOffset asOf, List<WorkCount> counts, List<WorkItem> items, int measuredToday, int linesToday, Option<List<CpWorkItem>?> cpItems = default)
        {
            Role = role;
            AsOf = asOf;
            Counts = counts;
            Items = items;
            MeasuredToday = measuredToday;
            LinesToday = linesToday;
            // The Option records whether cpItems was supplied at all, separately from its value
            // being null.
            CpItemsOption = cpItems;
        }

        /// <summary>
        /// Gets or Sets Role
        /// </summary>
        [JsonPropertyName("role")]
        public TenantRole Role { get; set; }

        /// <summary>
        /// Wall-clock read — the client renders &#x27;just now&#x27; vs &#x27;3 min ago&#x27; off this.
        /// </summary>
        /// <value>Wall-clock read — the client renders &#x27;just now&#x27; vs &#x27;3 min ago&#x27; off this.</value>
        [JsonPropertyName("asOf")]
        public DateTimeOffset AsOf { get; set; }

        /// <summary>
        /// Gets or Sets Counts
        /// </summary>
        [JsonPropertyName("counts")]
        public List<WorkCount> Counts { get; set; }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<WorkItem> Items { get; set; }

        /// <summary>
        /// Meterings done today — the &#x27;measured today&#x27; number on the home card.
        /// </summary>
        /// <value>Meterings done today — the &#x27;measured today&#x27; number on the home card.</value>
        [JsonPropertyName("measuredToday")]
        public int MeasuredToday { get; set; }

        /// <summary>
        /// BOQ lines in those metered units — the sentence&#x27;s second number.
        /// </summary>
        /// <value>BOQ lines in those metered units — the sentence&#x27;s second number.</value>
        [JsonPropertyName("linesToday")]
        public int LinesToday { get; set; }

        /// <summary>
        /// Backs <see cref="CpItems"/> 
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<CpWorkItem>?> CpItemsOption { get; private set; }

        /// <summary>
        /// Gets or Sets CpItems
        /// </summary>
        [JsonPropertyName("cpItems")]
        public List<CpWorkItem>? CpItems { get { return this.CpItemsOption.Value; } set { this.CpItemsOption = new Option<List<CpWorkItem>?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class MyWork {\n");
            sb.Append("  Role: ").Append(Role).Append("\n");
            sb.Append("  AsOf: ").Append(AsOf).Append("\n");
            sb.Append("  Counts: ").Append(Counts).Append("\n");
            sb.Append("  Items: ").Append(Items).Append("\n");
            sb.Append("  MeasuredToday: ").Append(MeasuredToday).Append("\n");
            sb.Append("  LinesToday: ").Append(LinesToday).Append("\n");
            sb.Append("  CpItems: ").Append(CpItems).Append("\n");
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
            // Both daily totals must be zero or more; any negative value yields its own result
            // naming the member.
            if (this.MeasuredToday < (int)(0))
            {
                yield return new ValidationResult("Invalid value for MeasuredToday, must be a value greater than or equal to 0.", new [] { "MeasuredToday" });
            }

            if (this.LinesToday < (int)(0))
            {
                yield return new ValidationResult("Invalid value for LinesToday, must be a value greater than or equal to 0.", new [] { "LinesToday" });
            }

            yield break;
        }
    }
}
