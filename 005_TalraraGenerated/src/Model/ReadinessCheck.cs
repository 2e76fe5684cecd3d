using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One readiness constellation.
    /// </summary>
    public class ReadinessCheck : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadinessCheck" /> class.
        /// </summary>
        /// <param name="key">A shared stable readiness key.</param>
        /// <param name="state">pass | warn | block.</param>
        /// <param name="count">Number of lines tagged to this constellation..</param>
        /// <param name="refs">Line ids stamped (empty for a clean pass).</param>
        /// <param name="target">Check navigation hint (opens the Readiness strip on this key; no row drill applies)..</param>
        [JsonConstructor]
        public ReadinessCheck(ReadinessKey key, ReadinessState state, int count, System.Collections.Generic.List<string> refs, NavTarget target)
        {
            // The constructor stores the values as given; range rules such as Count >= 0 are only
            // enforced by Validate, not here.
            Key = key;
            State = state;
            Count = count;
            Refs = refs;
            Target = target;
        }

        /// <summary>
        /// A shared stable readiness key
        /// </summary>
        [JsonPropertyName("key")]
        public ReadinessKey Key { get; set; }

        /// <summary>
        /// pass | warn | block
        /// </summary>
        [JsonPropertyName("state")]
        public ReadinessState State { get; set; }

        /// <summary>
        /// Number of lines tagged to this constellation.
        /// </summary>
        [JsonPropertyName("count")]
        public int Count { get; set; }

        /// <summary>
        /// Line ids stamped (empty for a clean pass).
        /// </summary>
        [JsonPropertyName("refs")]
        public System.Collections.Generic.List<string> Refs { get; set; }

        /// <summary>
        /// Check navigation hint (opens the Readiness strip on this key; no row drill applies).
        /// </summary>
        [JsonPropertyName("target")]
        public NavTarget Target { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("class ReadinessCheck {\n");
            stringBuilder.Append("  Key: ").Append(Key).Append("\n");
            stringBuilder.Append("  State: ").Append(State).Append("\n");
            stringBuilder.Append("  Count: ").Append(Count).Append("\n");
            // Appending a List prints its type name rather than its items, so this line does not
            // show the ids.
            stringBuilder.Append("  Refs: ").Append(Refs).Append("\n");
            stringBuilder.Append("  Target: ").Append(Target).Append("\n");
            stringBuilder.Append("}\n");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Validates the properties of this instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation results</returns>
        System.Collections.Generic.IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Count (int) minimum
            if (Count < (int)0)
            {
                // Count is the number of tagged lines, so a negative value is rejected; zero is
                // valid, as for a clean pass with empty Refs.
                yield return new ValidationResult("Invalid value for Count, must be a value greater than or equal to 0.", new [] { "Count" });
            }

            // No rule ties Count to Refs.Count; a reply where they disagree still validates.
            yield break;
        }
    }
}
