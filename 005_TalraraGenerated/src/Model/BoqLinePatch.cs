using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// BoqLinePatch
    /// </summary>
    public class BoqLinePatch : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BoqLinePatch" /> class.
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="unit"></param>
        /// <param name="contract"></param>
        /// <param name="rate"></param>
        /// <param name="qtyPerInstance"></param>
        /// <param name="nodeIds"></param>
        /// <param name="perInstance"></param>
        /// <param name="unitLabel"></param>
        /// <param name="enteredAt"></param>
        [JsonConstructor]
        public BoqLinePatch(Option<string?> desc = default, Option<Talrara.Generated.Model.Unit?> unit = default, Option<string?> contract = default, Option<string?> rate = default, Option<string?> qtyPerInstance = default, Option<List<string>?> nodeIds = default, Option<bool?> perInstance = default, Option<string?> unitLabel = default, Option<DateTimeOffset?> enteredAt = default)
        {
            // Each argument is stored as given, so an unset Option stays unset. Only fields the
            // caller supplied are sent in the patch.
            DescOption = desc;
            UnitOption = unit;
            ContractOption = contract;
            RateOption = rate;
            QtyPerInstanceOption = qtyPerInstance;
            NodeIdsOption = nodeIds;
            PerInstanceOption = perInstance;
            UnitLabelOption = unitLabel;
            EnteredAtOption = enteredAt;
        }

        /// <summary>
        /// Used to track the state of Unit
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Talrara.Generated.Model.Unit?> UnitOption { get; private set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Talrara.Generated.Model.Unit? Unit { get { return this.UnitOption.Value; } set { this.UnitOption = new Option<Talrara.Generated.Model.Unit?>(value); } }

        /// <summary>
        /// Used to track the state of Desc
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DescOption { get; private set; }

        /// <summary>
        /// Gets or Sets Desc
        /// </summary>
        [JsonPropertyName("desc")]
        public string? Desc { get { return this.DescOption.Value; } set { this.DescOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Contract
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ContractOption { get; private set; }

        /// <summary>
        /// Gets or Sets Contract
        /// </summary>
        [JsonPropertyName("contract")]
        public string? Contract { get { return this.ContractOption.Value; } set { this.ContractOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Rate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> RateOption { get; private set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public string? Rate { get { return this.RateOption.Value; } set { this.RateOption = new Option<string?>(value); } }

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
        public string? QtyPerInstance { get { return this.QtyPerInstanceOption.Value; } set { this.QtyPerInstanceOption = new Option<string?>(value); } }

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
        public List<string>? NodeIds { get { return this.NodeIdsOption.Value; } set { this.NodeIdsOption = new Option<List<string>?>(value); } }

        /// <summary>
        /// Used to track the state of PerInstance
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> PerInstanceOption { get; private set; }

        /// <summary>
        /// Gets or Sets PerInstance
        /// </summary>
        [JsonPropertyName("perInstance")]
        public bool? PerInstance { get { return this.PerInstanceOption.Value; } set { this.PerInstanceOption = new Option<bool?>(value); } }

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
        public string? UnitLabel { get { return this.UnitLabelOption.Value; } set { this.UnitLabelOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of EnteredAt
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTimeOffset?> EnteredAtOption { get; private set; }

        /// <summary>
        /// Gets or Sets EnteredAt
        /// </summary>
        [JsonPropertyName("enteredAt")]
        public DateTimeOffset? EnteredAt { get { return this.EnteredAtOption.Value; } set { this.EnteredAtOption = new Option<DateTimeOffset?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Values are appended as they are. NodeIds shows the list type's ToString, not its
            // items.
            var sb = new System.Text.StringBuilder();
            sb.Append("class BoqLinePatch {\n");
            sb.Append("  Desc: ").Append(Desc).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Contract: ").Append(Contract).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  QtyPerInstance: ").Append(QtyPerInstance).Append("\n");
            sb.Append("  NodeIds: ").Append(NodeIds).Append("\n");
            sb.Append("  PerInstance: ").Append(PerInstance).Append("\n");
            sb.Append("  UnitLabel: ").Append(UnitLabel).Append("\n");
            sb.Append("  EnteredAt: ").Append(EnteredAt).Append("\n");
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
            // The bound is inclusive: 500 characters pass and 501 fail, despite the wording "less
            // than" in the message.
            if (this.Desc != null && this.Desc.Length > 500)
            {
                yield return new ValidationResult("Invalid value for Desc, length must be less than 500.", [ "Desc" ]);
            }

            // Only an empty string fails, because a single character passes even though the
            // message says "greater than 1".
            if (this.Desc != null && this.Desc.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Desc, length must be greater than 1.", [ "Desc" ]);
            }

            // 16 is the longest string the pattern below can match: 12 digits, a dot, then 3
            // decimals.
            if (this.Contract != null && this.Contract.Length > 16)
            {
                yield return new ValidationResult("Invalid value for Contract, length must be less than 16.", [ "Contract" ]);
            }

            if (this.Contract != null)
            {
                // The pattern allows up to 12 whole digits and an optional 1 to 3 decimal places.
                // "12.5" and "7" pass, while "-1", "1." and "1.2345" fail.
                Regex regexContract = new Regex("^\\d{1,12}(\\.\\d{1,3})?$", RegexOptions.CultureInvariant);
                if (this.ContractOption.Value != null && !regexContract.Match(this.ContractOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Contract, must match a pattern of " + regexContract, [ "Contract" ]);
                }
            }

            // A string of exactly 12 characters passes, which is the same limit as the 12-digit
            // pattern below.
            if (this.Rate != null && this.Rate.Length > 12)
            {
                yield return new ValidationResult("Invalid value for Rate, length must be less than 12.", [ "Rate" ]);
            }

            if (this.Rate != null)
            {
                // Rate takes whole digits only. "100" passes, and "100.5" fails.
                Regex regexRate = new Regex("^\\d{1,12}$", RegexOptions.CultureInvariant);
                if (this.RateOption.Value != null && !regexRate.Match(this.RateOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + regexRate, [ "Rate" ]);
                }
            }

            if (this.QtyPerInstance != null && this.QtyPerInstance.Length > 16)
            {
                yield return new ValidationResult("Invalid value for QtyPerInstance, length must be less than 16.", [ "QtyPerInstance" ]);
            }

            if (this.QtyPerInstance != null)
            {
                // This is the same quantity format as Contract: up to 12 whole digits with at most
                // 3 decimal places.
                Regex regexQtyPerInstance = new Regex("^\\d{1,12}(\\.\\d{1,3})?$", RegexOptions.CultureInvariant);
                if (this.QtyPerInstanceOption.Value != null && !regexQtyPerInstance.Match(this.QtyPerInstanceOption.Value).Success)
                {
                    yield return new ValidationResult("Invalid value for QtyPerInstance, must match a pattern of " + regexQtyPerInstance, [ "QtyPerInstance" ]);
                }
            }

            // Only length is checked for UnitLabel. Any characters are accepted, up to 40.
            if (this.UnitLabel != null && this.UnitLabel.Length > 40)
            {
                yield return new ValidationResult("Invalid value for UnitLabel, length must be less than 40.", [ "UnitLabel" ]);
            }
        }
    }
}
