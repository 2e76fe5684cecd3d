using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
	
namespace Talrara.Generated.Model;

    /// <summary>
    /// CpOwnedEquipment
    /// </summary>
    public class CpOwnedEquipment : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpOwnedEquipment" /> class.
        /// </summary>
        /// <param name="name">name (required)</param>
        /// <param name="unit">unit (required)</param>
        /// <param name="rate">rate (required)</param>
        /// <param name="id">id.</param>
        [JsonConstructor]
        public CpOwnedEquipment(string name, string unit, string rate, Option<string?> id = default)
        {
            // id is held as an Option so the object can tell a missing id from one that was set.
            Name = name;
            Unit = unit;
            Rate = rate;
            IdOption = id;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [JsonPropertyName("rate")]
        public string Rate { get; set; }

        /// <summary>
        /// Used to track the state of Id
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> IdOption { get; private set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get { return this.IdOption.Value; } set { this.IdOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CpOwnedEquipment {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  Rate: ").Append(Rate).Append("\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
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
            if (Name != null)
            {
                // Name must be 1 to 120 characters inclusive.
                if (Name.Length > 120)
                {
                    yield return new ValidationResult("Invalid value for Name, length must be less than 120.", new [] { "Name" });
                }

                if (Name.Length < 1)
                {
                    yield return new ValidationResult("Invalid value for Name, length must be greater than 1.", new [] { "Name" });
                }
            }

            if (Unit != null)
            {
                // Unit has only an upper bound, so an empty Unit passes.
                if (Unit.Length > 20)
                {
                    yield return new ValidationResult("Invalid value for Unit, length must be less than 20.", new [] { "Unit" });
                }
            }

            if (Rate != null)
            {
                // Rate uses the same decimal pattern as Weight, e.g. "85.50" passes and "85."
                // fails.
                Regex RegexRate = new Regex(@"^-?\d+(\.\d+)?$", RegexOptions.CultureInvariant);
                if (!RegexRate.Match(Rate).Success)
                {
                    yield return new ValidationResult("Invalid value for Rate, must match a pattern of " + RegexRate, new [] { "Rate" });
                }
            }
        }
    }
