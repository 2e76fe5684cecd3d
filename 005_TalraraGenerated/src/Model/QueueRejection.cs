using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// QueueRejection
    /// </summary>
    public class QueueRejection : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueueRejection" /> class.
        /// </summary>
        /// <param name="reason">reason (required)</param>
        /// <param name="because">because (required)</param>
        /// <param name="nextAction">nextAction (required)</param>
        [JsonConstructor]
        public QueueRejection(string reason, string because, ActionChoice nextAction)
        {
            // The constructor does not check for nulls; a null assigned here or through the
            // setters is only caught when the object is written.
            Reason = reason;
            Because = because;
            NextAction = nextAction;
        }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Gets or Sets Because
        /// </summary>
        [JsonPropertyName("because")]
        public string Because { get; set; }

        /// <summary>
        /// Gets or Sets NextAction
        /// </summary>
        [JsonPropertyName("nextAction")]
        public ActionChoice NextAction { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output is meant for reading while debugging: values are appended as they are,
            // with no escaping, so it is not JSON.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("class QueueRejection {\n");
            stringBuilder.Append("  Reason: ").Append(Reason).Append("\n");
            stringBuilder.Append("  Because: ").Append(Because).Append("\n");
            stringBuilder.Append("  NextAction: ").Append(NextAction).Append("\n");
            stringBuilder.Append("}\n");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are declared for these properties, so validation always succeeds.
            yield break;
        }
    }
}
