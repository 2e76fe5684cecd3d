using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

    /// <summary>
    /// ProjectPatch
    /// </summary>
    public class ProjectPatch : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectPatch" /> class.
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="contractNo">contractNo</param>
        /// <param name="contractValue">contractValue</param>
[JsonConstructor]
        public ProjectPatch(Option<string?> name = default, Option<string?> contractNo = default, Option<string?> contractValue = default)
        {
            // All fields are Options so a patch sends only the keys the caller set; any field left
            // at default is left out of the body.
            NameOption = name;
            ContractNoOption = contractNo;
            ContractValueOption = contractValue;
        }

        /// <summary>
        /// Used to track the state of Name
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string? Name { get { return this.NameOption.Value; } set { this.NameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of ContractNo
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ContractNoOption { get; private set; }

        /// <summary>
        /// Gets or Sets ContractNo
        /// </summary>
        [JsonPropertyName("contractNo")]
        public string? ContractNo { get { return this.ContractNoOption.Value; } set { this.ContractNoOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of ContractValue
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ContractValueOption { get; private set; }

        /// <summary>
        /// Gets or Sets ContractValue
        /// </summary>
        [JsonPropertyName("contractValue")]
        public string? ContractValue { get { return this.ContractValueOption.Value; } set { this.ContractValueOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProjectPatch {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  ContractNo: ").Append(ContractNo).Append("\n");
            sb.Append("  ContractValue: ").Append(ContractValue).Append("\n");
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
            // Name (string) maxLength
            if (this.Name != null && this.Name.Length > 200)
            {
                // The limit is inclusive: 200 characters passes and 201 fails, despite the wording
                // "less than".
                yield return new ValidationResult("Invalid value for Name, length must be less than 200.", [ "Name" ]);
            }

            // Name (string) minLength
            if (this.Name != null && this.Name.Length < 1)
            {
                // This fires only for an empty string: a length of 1 is allowed, and a null Name
                // is not checked.
                yield return new ValidationResult("Invalid value for Name, length must be greater than 1.", [ "Name" ]);
            }

            // ContractNo (string) maxLength
            if (this.ContractNo != null && this.ContractNo.Length > 80)
            {
                // 80 characters is still allowed; only 81 or more fails.
                yield return new ValidationResult("Invalid value for ContractNo, length must be less than 80.", [ "ContractNo" ]);
            }

            // ContractValue (string) maxLength
            if (this.ContractValue != null && this.ContractValue.Length > 16)
            {
                // The length limit of 16 leaves room for a minus sign plus the 15 digits the
                // pattern allows.
                yield return new ValidationResult("Invalid value for ContractValue, length must be less than 16.", [ "ContractValue" ]);
            }

            // ContractValue (string) pattern
            Regex regexContractValue = new Regex(@"^-?\d{1,15}$", RegexOptions.CultureInvariant);
            // Up to 15 digits with an optional leading minus, so "-123456789012345" (16
            // characters) passes and "1,000" or "1e5" fail.
            if (this.ContractValueOption.Value != null && !regexContractValue.Match(this.ContractValueOption.Value).Success)
            {
                yield return new ValidationResult("Invalid value for ContractValue, must match a pattern of " + regexContractValue, [ "ContractValue" ]);
            }
        }
    }
