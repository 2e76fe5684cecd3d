using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// WorkspaceBilling.ChoosePlanRequest
    /// </summary>
    public class ChoosePlanRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChoosePlanRequest" /> class.
        /// </summary>
        /// <param name="planType">planType.</param>
        [JsonConstructor]
        public ChoosePlanRequest(PlanType planType)
        {
            // The plan type is stored as given; no check is made here.
            this.PlanType = planType;
        }


        /// <summary>
        /// Gets or Sets PlanType
        /// </summary>
        [JsonPropertyName("planType")]
        public PlanType PlanType { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Gives a readable dump for logs and debugging; the JSON form comes from the
            // converter.
            var sb = new StringBuilder();
            sb.Append("class ChoosePlanRequest {\n");
            sb.Append("  PlanType: ").Append(PlanType).Append("\n");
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
            // No rules are checked here, so a valid instance depends only on the converter's
            // required-field checks.
            yield break;
        }
    }
}
