#nullable enable
namespace Talrara.Generated.Model
{
    /// <summary>
    /// Single entry in a statement's review thread. Every property is required when read from JSON,
    /// and Decision may be null.
    /// </summary>
    public class CostReviewMessage : System.ComponentModel.DataAnnotations.IValidatableObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public CostReviewMessage(string id, string author, CpParty party, string body, System.DateTimeOffset at, string? decision = default)
        {
            Id = id;
            Author = author;
            Party = party;
            Body = body;
            At = at;
            Decision = decision;
        }

        /// <summary>
        /// Gets or Sets Party
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("party")]
        public CpParty Party { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Author
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("author")]
        public string Author { get; set; }

        /// <summary>
        /// Gets or Sets Body
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("body")]
        public string Body { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("at")]
        public System.DateTimeOffset At { get; set; }

        /// <summary>
        /// Gets or Sets Decision
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("decision")]
        public string? Decision { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class CostReviewMessage {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Author: ").Append(Author).Append("\n");
            sb.Append("  Party: ").Append(Party).Append("\n");
            sb.Append("  Body: ").Append(Body).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  Decision: ").Append(Decision).Append("\n");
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
            // There are no field rules. Presence and nullability are enforced only by the JSON
            // converter.
            yield break;
        }
    }
}
