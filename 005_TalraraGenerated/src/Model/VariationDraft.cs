using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The supervisor&#39;s submission — the office reviews this, not the site state they already know.
    /// </summary>
    public class VariationDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariationDraft" /> class.
        /// </summary>
        /// <param name="reason">Required by data discipline: every count change carries exactly one reason.</param>
        /// <param name="projectId">The project this variation applies to. (required)</param>
        /// <param name="itemCode">The schedule line the variation prices. Required for &#39;addition&#39;, &#39;omission&#39;, &#39;over-limit&#39;, and &#39;rate&#39;. For &#39;new-item&#39;, the item code the remeasure assigned — but since a new item has no scheduled row yet, it is always preceded by an &#39;addition&#39; that establishes the schedule line and the unit. So the simple flow for a new unit is: addition first (this creates the base row), then new-item. (required)</param>
        /// <param name="fromSheet">The sheet this was carried from — trails a derived row to its truth source. (required)</param>
        /// <param name="lines">The site&#39;s measurement detail — recorded in full so the office can see how the figure was arrived at, and re-derive it. (required)</param>
        /// <param name="qty">The variation quantity, as measured (addition, over-limit), or the comparison count (omission). (required)</param>
        /// <param name="justification">Why it happened — reviewers reject bare counts. (required)</param>
        /// <param name="photos">The number of photos attached. (required)</param>
        /// <param name="value">Required whenever &#39;rate&#39; is present — the rate being added or changed.</param>
        [JsonConstructor]
        public VariationDraft(string projectId, string itemCode, string fromSheet, List<SheetLine> lines, string qty, string justification, int photos, VariationReason? reason = default, Talrara.Generated.Client.Option<string?> value = default)
        {
            // Every argument is stored as given; nothing here checks them, that is left to
            // Validate and the converter.
            ProjectId = projectId;
            ItemCode = itemCode;
            FromSheet = fromSheet;
            Lines = lines;
            Qty = qty;
            Justification = justification;
            Photos = photos;
            // Reason is nullable in the signature, but the converter requires the property to be
            // present, even if null.
            Reason = reason;
            // Storing the Option lets the writer omit "value" when it was never set, as opposed to
            // sending null.
            ValueOption = value;
        }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public VariationReason? Reason { get; set; }

        /// <summary>
        /// The project this variation applies to.
        /// </summary>
        /// <value>The project this variation applies to.</value>
        [JsonPropertyName("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// The schedule line the variation prices. Required for &#39;addition&#39;, &#39;omission&#39;, &#39;over-limit&#39;, and &#39;rate&#39;. For &#39;new-item&#39;, the item code the remeasure assigned — but since a new item has no scheduled row yet, it is always preceded by an &#39;addition&#39; that establishes the schedule line and the unit. So the simple flow for a new unit is: addition first (this creates the base row), then new-item.
        /// </summary>
        /// <value>The schedule line the variation prices. Required for &#39;addition&#39;, &#39;omission&#39;, &#39;over-limit&#39;, and &#39;rate&#39;. For &#39;new-item&#39;, the item code the remeasure assigned — but since a new item has no scheduled row yet, it is always preceded by an &#39;addition&#39; that establishes the schedule line and the unit. So the simple flow for a new unit is: addition first (this creates the base row), then new-item.</value>
        [JsonPropertyName("itemCode")]
        public string ItemCode { get; set; }

        /// <summary>
        /// The sheet this was carried from — trails a derived row to its truth source.
        /// </summary>
        /// <value>The sheet this was carried from — trails a derived row to its truth source.</value>
        [JsonPropertyName("fromSheet")]
        public string FromSheet { get; set; }

        /// <summary>
        /// The site’s measurement detail — recorded in full so the office can see how the figure was arrived at, and re-derive it.
        /// </summary>
        /// <value>The site’s measurement detail — recorded in full so the office can see how the figure was arrived at, and re-derive it.</value>
        [JsonPropertyName("lines")]
        public List<SheetLine> Lines { get; set; }

        /// <summary>
        /// The variation quantity, as measured (addition, over-limit), or the comparison count (omission).
        /// </summary>
        /// <value>The variation quantity, as measured (addition, over-limit), or the comparison count (omission).</value>
        [JsonPropertyName("qty")]
        public string Qty { get; set; }

        /// <summary>
        /// Why it happened — reviewers reject bare counts.
        /// </summary>
        /// <value>Why it happened — reviewers reject bare counts.</value>
        [JsonPropertyName("justification")]
        public string Justification { get; set; }

        /// <summary>
        /// The number of photos attached.
        /// </summary>
        /// <value>The number of photos attached.</value>
        [JsonPropertyName("photos")]
        public int Photos { get; set; }

        /// <summary>
        /// Used to track the state of Value
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string?> ValueOption { get; private set; }

        /// <summary>
        /// Required whenever &#39;rate&#39; is present — the rate being added or changed.
        /// </summary>
        /// <value>Required whenever &#39;rate&#39; is present — the rate being added or changed.</value>
        [JsonPropertyName("value")]
        public string? Value { get { return this.ValueOption.Value; } set { this.ValueOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lines is appended via its ToString, which for a List prints the type name, not the
            // sheet lines.
            StringBuilder sb = new StringBuilder();
            sb.Append("class VariationDraft {\n");
            sb.Append("  ProjectId: ").Append(ProjectId).Append("\n");
            sb.Append("  ItemCode: ").Append(ItemCode).Append("\n");
            sb.Append("  FromSheet: ").Append(FromSheet).Append("\n");
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("  Qty: ").Append(Qty).Append("\n");
            sb.Append("  Justification: ").Append(Justification).Append("\n");
            sb.Append("  Photos: ").Append(Photos).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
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
            // ProjectId (string) minLength
            if(this.ProjectId != null && this.ProjectId.Length < 1)
            {
                // With minimum length 1 this fires only for the empty string; a null ProjectId is
                // not reported here.
                yield return new ValidationResult("Invalid value for ProjectId, length must be greater than 1.", new [] { "ProjectId" });
            }

            // ItemCode (string) minLength
            if(this.ItemCode != null && this.ItemCode.Length < 1)
            {
                // Same rule as ProjectId: only "" fails, null passes this check.
                yield return new ValidationResult("Invalid value for ItemCode, length must be greater than 1.", new [] { "ItemCode" });
            }

            // FromSheet (string) minLength
            if(this.FromSheet != null && this.FromSheet.Length < 1)
            {
                // Same rule as ProjectId: only "" fails, null passes this check.
                yield return new ValidationResult("Invalid value for FromSheet, length must be greater than 1.", new [] { "FromSheet" });
            }

            // Qty (string) pattern
            if (this.Qty != null)
            {
                // Qty is a decimal string, not a number, e.g. "42" or "-7.25"; "1." and "1,5"
                // fail.
                Regex regexQty = new Regex("^-?\\d+(\\.\\d+)?$", RegexOptions.CultureInvariant);
                if (false == regexQty.Match(this.Qty).Success)
                {
                    yield return new ValidationResult("Invalid value for Qty, must match a pattern of " + regexQty, new [] { "Qty" });
                }
            }

            // Photos (int) minimum
            if(this.Photos < (int)0)
            {
                // Zero photos is allowed; only negative counts are reported.
                yield return new ValidationResult("Invalid value for Photos, must be a value greater than or equal to 0.", new [] { "Photos" });
            }

            // Value (string) maxLength
            if(this.Value != null && this.Value.Length > 16)
            {
                // The test is length > 16, so 16 characters passes this check.
                yield return new ValidationResult("Invalid value for Value, length must be less than 16.", new [] { "Value" });
            }

            // Value (string) pattern
            if (this.ValueOption.Value != null)
            {
                // Allows at most 15 digits plus an optional minus, e.g. "-123456789012345" is 16
                // characters; decimals fail.
                Regex regexValue = new Regex("^-?\\d{1,15}$", RegexOptions.CultureInvariant);
                // Both Value checks run independently, so one bad value can yield two results.
                if (false == regexValue.Match(this.ValueOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Value, must match a pattern of " + regexValue, new [] { "Value" });
                }
            }
        }
    }
}
