using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// SupportRequestCreated
    /// </summary>
    public class SupportRequestCreated : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportRequestCreated" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="photo">photo.</param>
        [JsonConstructor]
        public SupportRequestCreated(Guid id, bool photo)
        {
            // Both fields are non-nullable value types. An unset Guid is Guid.Empty and an unset
            // bool is false.
            Id = id;
            Photo = photo;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets Photo
        /// </summary>
        [JsonPropertyName("photo")]
        public bool Photo { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SupportRequestCreated {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Photo: ").Append(Photo).Append("\n");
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
            // There are no field rules to check, so validation always succeeds.
            yield break;
        }
    }
}
