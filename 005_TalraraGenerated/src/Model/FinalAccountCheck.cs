using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One gate in the Final Account Ready list.
    /// </summary>
    public class FinalAccountCheck : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinalAccountCheck" /> class.
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="state">state</param>
        /// <param name="count">count</param>
        /// <param name="refs">refs</param>
        /// <param name="target">target</param>
        [JsonConstructor]
        public FinalAccountCheck(FinalCheckKey key, ReadinessState state, int count, List<string> refs, NavTarget target)
        {
            // No null checks here; null refs or target is rejected only when reading JSON or
            // writing it.
            Key = key;
            State = state;
            Count = count;
            Refs = refs;
            Target = target;
        }

        /// <summary>
        /// Key
        /// </summary>

        [JsonPropertyName("key")]
        public FinalCheckKey Key { get; set; }

        /// <summary>
        /// State
        /// </summary>

        [JsonPropertyName("state")]
        public ReadinessState State { get; set; }

        /// <summary>
        /// Count
        /// </summary>

        [JsonPropertyName("count")]
        public int Count { get; set; }

        /// <summary>
        /// Source-record references.
        /// </summary>

        [JsonPropertyName("refs")]
        public List<string> Refs { get; set; }

        /// <summary>
        /// Target
        /// </summary>

        [JsonPropertyName("target")]
        public NavTarget Target { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Refs is appended as the list object, not its items, so this text is for logs only
            // and cannot be parsed back.
            StringBuilder sb = new StringBuilder();
            sb.Append("class FinalAccountCheck {\n");
            sb.Append("  Key: ").Append(Key).Append("\n");
            sb.Append("  State: ").Append(State).Append("\n");
            sb.Append("  Count: ").Append(Count).Append("\n");
            sb.Append("  Refs: ").Append(Refs).Append("\n");
            sb.Append("  Target: ").Append(Target).Append("\n");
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
            // Count is the only limit this model checks; an empty refs list is accepted, whatever
            // the count.
            if (this.Count < (int)(0))
            {
                // Reported against "Count" so validators can attach the message to that field.
                yield return new ValidationResult("Invalid value for Count, must be a value greater than or equal to 0.", new[] { "Count" });
            }
        }
    }
}
