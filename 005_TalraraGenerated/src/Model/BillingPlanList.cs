using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// BillingPlanList
    /// </summary>
    public partial class BillingPlanList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BillingPlanList" /> class.
        /// </summary>
        /// <param name="plans">plans (required)</param>
        [JsonConstructor]
        public BillingPlanList(List<BillingPlan> plans)
        {
            // Plans is stored as given. It is neither copied nor checked for null here.
            Plans = plans;
        }
        /// <summary>
        /// Gets or Sets Plans
        /// </summary>
        [JsonPropertyName("plans")]
        public List<BillingPlan> Plans { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class BillingPlanList {\n");
            // This appends the list's own ToString, which does not list the individual plans.
            sb.Append("  Plans: ").Append(Plans).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // There are no rules of its own. Plans in the list are not validated from here, so
            // seat, grace-day and price limits must be checked on each plan.
            yield break;
        }
    }
}
