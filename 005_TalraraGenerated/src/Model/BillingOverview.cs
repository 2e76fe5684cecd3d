using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Linq;
using System.Security.Authentication;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Channels;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Web;
using Polly;
using Polly.Extensions.Http;
using Talrara.Generated.Model;
using Talrara.Generated.Client;

#pragma warning disable CS8618

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The billing plan, seat add-ons, and current subscription.
    /// </summary>
    public class BillingOverview : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BillingOverview" /> class.
        /// </summary>
        [JsonConstructor]
        public BillingOverview(SeatCounts seats, bool gatewayAvailable, bool planLocked, Subscription? subscription = default, Option<ProjectAllowance?> projects = default, Option<List<ProjectOption>?> projectOptions = default, Option<OfficePrices?> prices = default, Option<BillingPriceVisibility?> priceVisibility = default, Option<ProratedOffer?> prorated = default)
        {
            // Seats and the two flags are required and stored unchecked; Subscription may be null.
            // The remaining members are Options, so unset stays distinct from null.
            Seats = seats;
            GatewayAvailable = gatewayAvailable;
            PlanLocked = planLocked;
            Subscription = subscription;
            // Values passed as Options keep their presence state; assigning through a property
            // setter always marks the member as set, even to null.
            ProjectsOption = projects;
            ProjectOptionsOption = projectOptions;
            PricesOption = prices;
            PriceVisibilityOption = priceVisibility;
            ProratedOption = prorated;
        }
        /// <summary>
        /// Gets or Sets Seats
        /// </summary>
        [JsonPropertyName("seats")]
        public SeatCounts Seats { get; set; }

        /// <summary>
        /// Indicates the payment gateway is configured (card activation available).
        /// </summary>
        /// <value>Indicates the payment gateway is configured (card activation available).</value>
        [JsonPropertyName("gatewayAvailable")]
        public bool GatewayAvailable { get; set; }

        /// <summary>
        /// True once the office has any active sub-user — runtime seat upgrades are disabled.
        /// </summary>
        /// <value>True once the office has any active sub-user — runtime seat upgrades are disabled.</value>
        [JsonPropertyName("planLocked")]
        public bool PlanLocked { get; set; }

        /// <summary>
        /// Gets or Sets Subscription
        /// </summary>
        [JsonPropertyName("subscription")]
        public Subscription? Subscription { get; set; }

        /// <summary>
        /// Used to track the state of Projects
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ProjectAllowance?> ProjectsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Projects
        /// </summary>
        [JsonPropertyName("projects")]
        public ProjectAllowance? Projects { get { return this.ProjectsOption; } set { this.ProjectsOption = new Option<ProjectAllowance?>(value); } }


        /// <summary>
        /// Used to track the state of ProjectOptions
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<ProjectOption>?> ProjectOptionsOption { get; private set; }

        /// <summary>
        /// Gets or Sets ProjectOptions
        /// </summary>
        [JsonPropertyName("projectOptions")]
        public List<ProjectOption>? ProjectOptions { get { return this.ProjectOptionsOption; } set { this.ProjectOptionsOption = new Option<List<ProjectOption>?>(value); } }


        /// <summary>
        /// Used to track the state of Prices
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<OfficePrices?> PricesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Prices
        /// </summary>
        [JsonPropertyName("prices")]
        public OfficePrices? Prices { get { return this.PricesOption; } set { this.PricesOption = new Option<OfficePrices?>(value); } }


        /// <summary>
        /// Used to track the state of PriceVisibility
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<BillingPriceVisibility?> PriceVisibilityOption { get; private set; }

        /// <summary>
        /// Gets or Sets PriceVisibility
        /// </summary>
        [JsonPropertyName("priceVisibility")]
        public BillingPriceVisibility? PriceVisibility { get { return this.PriceVisibilityOption; } set { this.PriceVisibilityOption = new Option<BillingPriceVisibility?>(value); } }


        /// <summary>
        /// Used to track the state of Prorated
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ProratedOffer?> ProratedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Prorated
        /// </summary>
        [JsonPropertyName("prorated")]
        public ProratedOffer? Prorated { get { return this.ProratedOption; } set { this.ProratedOption = new Option<ProratedOffer?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class BillingOverview {\n");
            sb.Append("  Seats: ").Append(Seats).Append("\n");
            sb.Append("  GatewayAvailable: ").Append(GatewayAvailable).Append("\n");
            sb.Append("  PlanLocked: ").Append(PlanLocked).Append("\n");
            sb.Append("  Subscription: ").Append(Subscription).Append("\n");
            sb.Append("  Projects: ").Append(Projects).Append("\n");
            sb.Append("  ProjectOptions: ").Append(ProjectOptions).Append("\n");
            sb.Append("  Prices: ").Append(Prices).Append("\n");
            sb.Append("  PriceVisibility: ").Append(PriceVisibility).Append("\n");
            sb.Append("  Prorated: ").Append(Prorated).Append("\n");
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
            // Nothing is checked here, and neither Seats nor the nested members are validated
            // through this object.
            yield break;
        }
    }
}
