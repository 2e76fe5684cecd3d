namespace Talrara.Generated.Model
{
    /// <summary>
    /// Outcome of a variation — the decision itself. To revise, reject and submit a new draft.
    /// </summary>
    public class VariationDecision : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariationDecision" /> class.
        /// </summary>
        /// <param name="outcome"></param>
        /// <param name="note">Reason shown to the author;</param>
        /// <param name="approvedQty">Required only for an &#39;over-limit&#39; variation — which exists only for a measured item. Omit it — never pass null — for every other variation kind. Omit when approving as submitted.</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public VariationDecision(OutcomeEnum outcome, string note, Talrara.Generated.Client.Option<string> approvedQty = default)
        {
            // Outcome and Note are required by the converter; ApprovedQty stays unset unless
            // passed, so it can be told apart from an explicit null.
            Outcome = outcome;
            Note = note;
            // Keeping the Option rather than the bare string is what lets the writer omit
            // approvedQty entirely when it was never set.
            ApprovedQtyOption = approvedQty;
        }
        /// <summary>
        /// Defines Outcome
        /// </summary>
        public enum OutcomeEnum
        {
            /// <summary>
            /// Enum Approve for approve
            /// </summary>
            Approve = 1,

            /// <summary>
            /// Enum Reject for reject
            /// </summary>
            Reject = 2
        }


        /// <summary>
        /// Converts the OutcomeEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>String</returns>
        public static OutcomeEnum OutcomeEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Approve" or " approve" falls through to
            // the exception.
            if (value.Equals("approve"))
                return OutcomeEnum.Approve;
            if (value.Equals("reject"))
                return OutcomeEnum.Reject;
            // An unknown wire value throws here; callers that must tolerate unknown values use
            // OutcomeEnumFromStringOrDefault instead.
            throw new global::System.NotImplementedException($"Could not convert value to type OutcomeEnum: '{value}'");
        }
        /// <summary>
        /// Converts the OutcomeEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>String</returns>
        public static OutcomeEnum? OutcomeEnumFromStringOrDefault(string value)
        {
            // Same spellings as OutcomeEnumFromString, so the strict and lenient parsers accept
            // exactly the same inputs.
            if (value.Equals("approve"))
                return OutcomeEnum.Approve;
            if (value.Equals("reject"))
                return OutcomeEnum.Reject;
            // Null means "not a known outcome"; the JSON converter turns this into a
            // JsonException.
            return null;
        }

        /// <summary>
        /// Converts the OutcomeEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>String</returns>
        public static string OutcomeEnumToJsonValue(OutcomeEnum value)
        {
            // These strings must stay the inverse of OutcomeEnumFromString, or a written decision
            // would not read back.
            if (value == OutcomeEnum.Approve)
                return "approve";
            if (value == OutcomeEnum.Reject)
                return "reject";
            // Reached only for a value outside the declared members, such as a
            // default(OutcomeEnum) of 0 or a cast integer.
            throw new global::System.NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Outcome
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("outcome")]
        public OutcomeEnum Outcome { get; set; }

        /// <summary>
        /// Reason shown to the author;
        /// </summary>
        /// <value>Reason shown to the author;</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("note")]
        public string Note { get; set; }

        /// <summary>
        /// Used to track the state of ApprovedQty
        /// </summary>
        [global::System.Text.Json.Serialization.JsonIgnore]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> ApprovedQtyOption { get; private set; }

        /// <summary>
        /// Required only for an &#39;over-limit&#39; variation — which exists only for a measured item. Omit it — never pass null — for every other variation kind. Omit when approving as submitted.
        /// </summary>
        /// <value>Required only for an &#39;over-limit&#39; variation — which exists only for a measured item. Omit it — never pass null — for every other variation kind. Omit when approving as submitted.</value>
        [global::System.Text.Json.Serialization.JsonPropertyName("approvedQty")]
        public string ApprovedQty { get { return this.ApprovedQtyOption.Value; } set { this.ApprovedQtyOption = new (value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Reading ApprovedQty here goes through the Option, so an unset value prints as empty,
            // the same as null.
            global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
            sb.Append("class VariationDecision {\n");
            sb.Append("  Outcome: ").Append(Outcome).Append("\n");
            sb.Append("  Note: ").Append(Note).Append("\n");
            sb.Append("  ApprovedQty: ").Append(ApprovedQty).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Note (string) maxLength
            if(this.Note != null && this.Note.Length > 1000)
            {
                // The check is length > 1000, so exactly 1000 characters still passes despite the
                // message wording.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be less than 1000.", new [] { "Note" });
            }

            // Note (string) minLength
            if(this.Note != null && this.Note.Length < 3)
            {
                // The check is length < 3, so a 3-character note passes; a null note is not
                // reported here at all.
                yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Note, length must be greater than 3.", new [] { "Note" });
            }

            // ApprovedQty (string) pattern
            if (this.ApprovedQtyOption.Value != null)
            {
                // Accepts an optional minus, digits, and an optional fraction with at least one
                // digit, e.g. "12", "-3.5"; "1.", ".5" and "1e3" fail.
                global::System.Text.RegularExpressions.Regex regexApprovedQty = new global::System.Text.RegularExpressions.Regex("^-?\\d+(\\.\\d+)?$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                // Runs only when a non-null value is present, so an omitted or null ApprovedQty is
                // never pattern-checked.
                if (false == regexApprovedQty.Match(this.ApprovedQtyOption.Value).Success)
                {
                    yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ApprovedQty, must match a pattern of " + regexApprovedQty, new [] { "ApprovedQty" });
                }
            }
        }
    }
}
