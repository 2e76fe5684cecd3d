using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ActivationCodeList
    /// </summary>
    public class ActivationCodeList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActivationCodeList" /> class.
        /// </summary>
        /// <param name="codes"></param>
        [JsonConstructor]
        public ActivationCodeList(List<ActivationCode> codes)
        {
            // The list is stored as given, without copying; a null list is not rejected here and
            // only fails when it is serialized.
            Codes = codes;
        }

        /// <summary>
        /// Gets or Sets Codes
        /// </summary>
        [JsonPropertyName("codes")]
        public List<ActivationCode> Codes { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ActivationCodeList {\n");
            // This appends the list's own ToString result, not the individual codes.
            sb.Append("  Codes: ").Append(Codes).Append("\n");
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
            // No rules are checked here; a null or empty list passes validation.
            yield break;
        }
    }
}
