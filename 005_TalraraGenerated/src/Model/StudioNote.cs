using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model 
{ 
    /// <summary>
    /// StudioNote
    /// </summary>
    public class StudioNote : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudioNote" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="orgId">orgId (required).</param>
        /// <param name="staffId">staffId (required).</param>
        /// <param name="staffName">staffName (required).</param>
        /// <param name="body">body (required).</param>
        /// <param name="at">at (required).</param>
        [JsonConstructor]
        public StudioNote(Guid id, Guid orgId, Guid staffId, string staffName, string body, DateTimeOffset at)
        {
            // Values are stored as given; no check for empty Guids or empty strings is made here.
            Id = id;
            OrgId = orgId;
            StaffId = staffId;
            StaffName = staffName;
            Body = body;
            At = at;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets OrgId
        /// </summary>
        [JsonPropertyName("orgId")]
        public Guid OrgId { get; set; }

        /// <summary>
        /// Gets or Sets StaffId
        /// </summary>
        [JsonPropertyName("staffId")]
        public Guid StaffId { get; set; }

        /// <summary>
        /// Gets or Sets StaffName
        /// </summary>
        [JsonPropertyName("staffName")]
        public string StaffName { get; set; }

        /// <summary>
        /// Gets or Sets Body
        /// </summary>
        [JsonPropertyName("body")]
        public string Body { get; set; }

        /// <summary>
        /// Gets or Sets At
        /// </summary>
        [JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class StudioNote {\n");
            // Body and StaffName are printed in full, so this text carries the note content
            // wherever it is logged.
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  OrgId: ").Append(OrgId).Append("\n");
            sb.Append("  StaffId: ").Append(StaffId).Append("\n");
            sb.Append("  StaffName: ").Append(StaffName).Append("\n");
            sb.Append("  Body: ").Append(Body).Append("\n");
            sb.Append("  At: ").Append(At).Append("\n");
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
            // No rules apply to a note; validation always succeeds.
            yield break;
        }
    }

}
