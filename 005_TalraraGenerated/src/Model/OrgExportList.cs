using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    public partial class OrgExportList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrgExportList" /> class.
        /// </summary>
        /// <param name="items">Scoped to the caller. A key\-holding member may read completed\-job rows of OWN exports only — the download capability is deliberately NOT list\-readable, so listing never leaks download URLs. </param>
        [JsonConstructor]
        public OrgExportList(List<OrgExport> items)
        {
            // The list is stored as passed; the converter rejects a missing or null items property
            // before reaching here.
            Items = items;
        }

        /// <summary>
        /// Scoped to the caller. A key\-holding member may read completed\-job rows of OWN exports only — the download capability is deliberately NOT list\-readable, so listing never leaks download URLs.
        /// </summary>
        /// <value>Scoped to the caller. A key\-holding member may read completed\-job rows of OWN exports only — the download capability is deliberately NOT list\-readable, so listing never leaks download URLs. </value>
        [JsonPropertyName("items")]
        public List<OrgExport> Items { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class OrgExportList {\n");
            // Appending the list gives its type name, not the individual rows.
            sb.Append("  Items: ").Append(Items).Append("\n");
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
            // No property-level rules apply to this type.
            yield break;
        }
    }
}
