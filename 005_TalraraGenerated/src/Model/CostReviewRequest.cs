/*
 * Holds a review request made of a required decision and an optional comment. The comment sits in
 * an Option, so a comment that was never given stays unset and can be left out of JSON. Setting
 * Comment, even to null, marks it as given. Validate checks only the comment's length.
 */
#nullable enable
namespace Talrara.Generated.Model
{
    public class CostReviewRequest : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        /// <summary>
        /// Comment defaults to an unset Option; Decision has no default and must always be passed.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public CostReviewRequest(CpReviewDecision decision, Talrara.Generated.Client.Option<string> comment = default)
        {
            Decision = decision;
            // The Option is stored as passed, so CostReviewRequestJsonConverter can later tell an
            // absent comment from a given one.
            CommentOption = comment;
        }

        /// <summary>
        /// Gets or Sets Decision
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("decision")]
        public CpReviewDecision Decision { get; set; }

        /// <summary>
        /// Hidden from JSON and editors; CostReviewRequestJsonConverter reads it to decide whether
        /// comment is written.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Talrara.Generated.Client.Option<string> CommentOption
        {
            get;
            // Private set: only the constructor or the Comment setter replaces it, and the setter
            // always marks it set.
            private set;
        }

        /// <summary>
        /// Gets or Sets Comment
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("comment")]
        public string? Comment { get { return this.CommentOption.Value; } set { this.CommentOption = new Talrara.Generated.Client.Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class CostReviewRequest {\n");
            sb.Append("  Decision: ").Append(Decision).Append("\n");
            sb.Append("  Comment: ").Append(Comment).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // A 2000-character comment passes and a 2001-character comment fails; a null comment
            // is skipped.
            if (this.Comment != null && this.Comment.Length > 2000)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Comment, length must be less than 2000.", new [] { "Comment" });
            }

            // When the comment passes, the sequence ends empty.
            yield break;
        }
    }
}
