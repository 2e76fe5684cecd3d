using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// BoqLine
    /// </summary>
    public class BoqLine : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BoqLine" /> class.
        /// </summary>
        /// <param name="unit">unit (required).</param>
        /// <param name="code">code (required).</param>
        /// <param name="desc">desc (required).</param>
        /// <param name="contract">contract (required).</param>
        /// <param name="variation">variation (required).</param>
        /// <param name="effective">effective (required).</param>
        /// <param name="executed">executed (required).</param>
        /// <param name="rate">rate (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="breach">breach</param>
        /// <param name="pendingVariation">pendingVariation</param>
        /// <param name="archivedAt">archivedAt</param>
        /// <param name="allowed">allowed</param>
        /// <param name="nodeId">nodeId</param>
        /// <param name="nodeIds">nodeIds</param>
        /// <param name="qtyPerInstance">qtyPerInstance</param>
        /// <param name="multiplier">multiplier</param>
        /// <param name="overrides">overrides</param>
        /// <param name="unitLabel">unitLabel</param>
        /// <param name="section">section</param>
        /// <param name="concrete">concrete</param>
        [JsonConstructor]
        public BoqLine(string code, string desc, Unit unit, string contract, string variation, string effective, string executed, string rate, string amount, Breach breach = null, PendingVariation pendingVariation = null, Option<DateTimeOffset?> archivedAt = default, Option<Allowed> allowed = default, Option<string?> nodeId = default, Option<List<string>?> nodeIds = default, Option<string?> qtyPerInstance = default, Option<int?> multiplier = default, Option<List<InstanceOverride>?> overrides = default, Option<string?> unitLabel = default, Option<string?> section = default, Option<bool?> concrete = default)
        {
            // The nine leading parameters have no defaults, so they are always assigned. Breach
            // and PendingVariation may still be null.
            Code = code;
            Desc = desc;
            Unit = unit;
            Contract = contract;
            Variation = variation;
            Effective = effective;
            Executed = executed;
            Rate = rate;
            Amount = amount;
            Breach = breach;
            PendingVariation = pendingVariation;
            // The Option values are stored as they arrive. A default Option means the field was
            // never given, which is different from a given null.
            ArchivedAtOption = archivedAt;
            AllowedOption = allowed;
            NodeIdOption = nodeId;
            NodeIdsOption = nodeIds;
            QtyPerInstanceOption = qtyPerInstance;
            MultiplierOption = multiplier;
            OverridesOption = overrides;
            UnitLabelOption = unitLabel;
            SectionOption = section;
            ConcreteOption = concrete;
        }
        
        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit Unit { get; set; }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets Desc
        /// </summary>
        [JsonPropertyName("desc")]
        public string Desc { get; set; }

        /// <summary>
        /// Gets or Sets Contract
        /// </summary>
        [JsonPropertyName("contract")]
        public string Contract { get; set; }

        /// <summary>
        /// Gets or Sets Variation
        /// </summary>
        [JsonPropertyName("variation")]
        public string Variation { get; set; }

        /// <summary>
        /// Gets or Sets Effective
        /// </summary>
        [JsonPropertyName("effective")]
        public string Effective { get; set; }

        /// <summary>
        /// Gets or Sets Executed
        /// </summary>
        [JsonPropertyName("executed")]
        public string Executed { get; set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach Breach { get; set; }

        /// <summary>
        /// Gets or Sets PendingVariation
        /// </summary>
        [JsonPropertyName("pendingVariation")]
        public PendingVariation PendingVariation { get; set; }

        /// <summary>
        /// Used to track the state of ArchivedAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> ArchivedAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets ArchivedAt
        /// </summary>
        [JsonPropertyName("archivedAt")]
        public DateTimeOffset? ArchivedAt { get { return this.ArchivedAtOption; } set { this.ArchivedAtOption = new(value); } }

        /// <summary>
        /// Used to track the state of Allowed
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Allowed> AllowedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Allowed
        /// </summary>
        [JsonPropertyName("allowed")]
        public Allowed Allowed { get { return this.AllowedOption; } set { this.AllowedOption = new(value); } }

        /// <summary>
        /// Used to track the state of NodeId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NodeIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets NodeId
        /// </summary>
        [JsonPropertyName("nodeId")]
        public string NodeId { get { return this.NodeIdOption; } set { this.NodeIdOption = new(value); } }

        /// <summary>
        /// Used to track the state of NodeIds
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>?> NodeIdsOption { get; private set; }

        /// <summary>
        /// Gets or Sets NodeIds
        /// </summary>
        [JsonPropertyName("nodeIds")]
        public List<string> NodeIds { get { return this.NodeIdsOption; } set { this.NodeIdsOption = new(value); } }

        /// <summary>
        /// Used to track the state of QtyPerInstance
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> QtyPerInstanceOption { get; private set; }

        /// <summary>
        /// Gets or Sets QtyPerInstance
        /// </summary>
        [JsonPropertyName("qtyPerInstance")]
        public string QtyPerInstance { get { return this.QtyPerInstanceOption; } set { this.QtyPerInstanceOption = new(value); } }

        /// <summary>
        /// Used to track the state of Multiplier
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> MultiplierOption { get; private set; }

        /// <summary>
        /// Gets or Sets Multiplier
        /// </summary>
        [JsonPropertyName("multiplier")]
        public int? Multiplier { get { return this.MultiplierOption; } set { this.MultiplierOption = new(value); } }

        /// <summary>
        /// Used to track the state of Overrides
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<InstanceOverride>?> OverridesOption { get; private set; }

        /// <summary>
        /// Gets or Sets Overrides
        /// </summary>
        [JsonPropertyName("overrides")]
        public List<InstanceOverride> Overrides { get { return this.OverridesOption; } set { this.OverridesOption = new(value); } }

        /// <summary>
        /// Used to track the state of UnitLabel
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> UnitLabelOption { get; private set; }

        /// <summary>
        /// Gets or Sets UnitLabel
        /// </summary>
        [JsonPropertyName("unitLabel")]
        public string UnitLabel { get { return this.UnitLabelOption; } set { this.UnitLabelOption = new(value); } }

        /// <summary>
        /// Used to track the state of Section
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> SectionOption { get; private set; }

        /// <summary>
        /// Gets or Sets Section
        /// </summary>
        [JsonPropertyName("section")]
        public string Section { get { return this.SectionOption; } set { this.SectionOption = new(value); } }

        /// <summary>
        /// Used to track the state of Concrete
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> ConcreteOption { get; private set; }

        /// <summary>
        /// Gets or Sets Concrete
        /// </summary>
        [JsonPropertyName("concrete")]
        public bool? Concrete { get { return this.ConcreteOption; } set { this.ConcreteOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class BoqLine {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Desc: ").Append(Desc).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Contract: ").Append(Contract).Append("\n");
            sb.Append("  Variation: ").Append(Variation).Append("\n");
            sb.Append("  Effective: ").Append(Effective).Append("\n");
            sb.Append("  Executed: ").Append(Executed).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
            sb.Append("  PendingVariation: ").Append(PendingVariation).Append("\n");
            sb.Append("  ArchivedAt: ").Append(ArchivedAt).Append("\n");
            sb.Append("  Allowed: ").Append(Allowed).Append("\n");
            sb.Append("  NodeId: ").Append(NodeId).Append("\n");
            sb.Append("  NodeIds: ").Append(NodeIds).Append("\n");
            sb.Append("  QtyPerInstance: ").Append(QtyPerInstance).Append("\n");
            sb.Append("  Multiplier: ").Append(Multiplier).Append("\n");
            sb.Append("  Overrides: ").Append(Overrides).Append("\n");
            sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
            sb.Append("  Section: ").Append(Section).Append("\n");
            sb.Append("  Concrete: ").Append(Concrete).Append("\n");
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
            // A null Code is skipped, so this check only catches an empty string. The message says
            // "greater than 1", but a length of 1 passes.
            if (this.Code != null)
            {
                if (this.Code.Length < 1)
                {
                    yield return new ValidationResult("Invalid value for Code, length must be greater than 1.", [ "Code" ]);
                }

            }

            if (this.Contract != null)
            {
                // Numbers are checked as text, in invariant form: an optional minus, then digits,
                // then an optional fraction. "12", "-3.5" and "0.25" match. "1,5", ".5", "5." and
                // "+2" do not.
                Regex regexContract = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexContract.Match(this.Contract).Success)
                {
                    yield return new ValidationResult("Invalid value for Contract, must match a pattern of " + regexContract, [ "Contract" ]);
                }

            }

            // A null value is not reported as a failure by any of these text checks. Only a
            // non-null value is matched against the pattern.
            if (this.Variation != null)
            {
                Regex regexVariation = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexVariation.Match(this.Variation).Success)
                {
                    yield return new ValidationResult("Invalid value for Variation, must match a pattern of " + regexVariation, [ "Variation" ]);
                }

            }

            if (this.Effective != null)
            {
                Regex regexEffective = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexEffective.Match(this.Effective).Success)
                {
                    yield return new ValidationResult("Invalid value for Effective, must match a pattern of " + regexEffective, [ "Effective" ]);
                }

            }

            if (this.Executed != null)
            {
                Regex regexExecuted = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!regexExecuted.Match(this.Executed).Success)
                {
                    yield return new ValidationResult("Invalid value for Executed, must match a pattern of " + regexExecuted, [ "Executed" ]);
                }

            }

            if (this.Rate != null)
            {
                // Rate and Amount take whole numbers only. "-40" matches, and "40.0" fails.
                Regex regexRate = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexRate.Match(this.Rate).Success)
                {
                    yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, [ "Rate" ]);
                }

            }

            if (this.Amount != null)
            {
                Regex regexAmount = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (!regexAmount.Match(this.Amount).Success)
                {
                    yield return new ValidationResult("Invalid value for Amount, must match a pattern of " + regexAmount, [ "Amount" ]);
                }

            }

            // Like Code, only an empty NodeId string is flagged. A null or unset NodeId passes.
            if (this.NodeId != null)
            {
                if (this.NodeId.Length < 1)
                {
                    yield return new ValidationResult("Invalid value for NodeId, length must be greater than 1.", [ "NodeId" ]);
                }

            }

            // Because this tests Value, both an unset field and an explicit null skip the pattern
            // check.
            if (this.QtyPerInstanceOption.Value != null)
            {
                Regex regexQtyPerInstance = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (this.QtyPerInstanceOption.Value != null && !regexQtyPerInstance.Match(this.QtyPerInstanceOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for QtyPerInstance, must match a pattern of " + regexQtyPerInstance, [ "QtyPerInstance" ]);
                }

            }

            // Zero is accepted, and -1 is rejected. A set-but-null multiplier passes.
            if (this.MultiplierOption.IsSet)
            {
                if (this.MultiplierOption.Value != null && this.MultiplierOption.Value < 0)
                {
                    yield return new ValidationResult("Invalid value for Multiplier, must be a value greater than or equal to 0.", [ "Multiplier" ]);
                }
            }
        }
    }
}
