using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// UnitTypesReplace
    /// </summary>
    public class UnitTypesReplace : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitTypesReplace" /> class.
        /// </summary>
        /// <param name="unitTypes">unitTypes.</param>
        [JsonConstructor]
        public UnitTypesReplace(List<UnitTypeEdit> unitTypes)
        {
            // The list is stored by reference, so later changes by the caller show up here.
            UnitTypes = unitTypes;
        }

        /// <summary>
        /// Gets or Sets UnitTypes
        /// </summary>
        [JsonPropertyName("unitTypes")]
        public List<UnitTypeEdit> UnitTypes { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class UnitTypesReplace {\n");
            // This appends the list's own ToString, which gives the type name and not the rows.
            sb.Append("  UnitTypes: ").Append(UnitTypes).Append("\n");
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
            // No rules are checked here. The rows in the list are not validated by this method,
            // and a null list gives no error.
            yield break;
        }
    }
}
