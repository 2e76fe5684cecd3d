using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// One step of a workflow: a key naming the action and the list of roles allowed to take it.
    /// </summary>
    public class WorkflowStep : IValidatableObject
    {
        /// <summary>
        /// The numbers start at 1, so default(KeyEnum) is 0 and is not a member; KeyEnumToJsonValue
        /// throws for it.
        /// </summary>
        public enum KeyEnum
        {
            /// <summary>
            /// Enum Measure for value: measure
            /// </summary>
            Measure = 1,

            /// <summary>
            /// Enum Check for value: check
            /// </summary>
            Check = 2,

            /// <summary>
            /// Enum Approve for value: approve
            /// </summary>
            Approve = 3,

            /// <summary>
            /// Enum Submit for value: submit
            /// </summary>
            Submit = 4,

            /// <summary>
            /// Enum Certify for value: certify
            /// </summary>
            Certify = 5,

            /// <summary>
            /// Enum Prepare for value: prepare
            /// </summary>
            Prepare = 6,

            /// <summary>
            /// Enum Agree for value: agree
            /// </summary>
            Agree = 7
        }

        /// <summary>
        /// Returns a <see cref="KeyEnum"/>
        /// </summary>
        public static KeyEnum KeyEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive against lower-case JSON values; value must
            // not be null.
            if (value.Equals("measure"))
                return KeyEnum.Measure;

            if (value.Equals("check"))
                return KeyEnum.Check;

            if (value.Equals("approve"))
                return KeyEnum.Approve;

            if (value.Equals("submit"))
                return KeyEnum.Submit;

            if (value.Equals("certify"))
                return KeyEnum.Certify;

            if (value.Equals("prepare"))
                return KeyEnum.Prepare;

            if (value.Equals("agree"))
                return KeyEnum.Agree;
            
            throw new NotImplementedException($"Could not convert value to type KeyEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KeyEnum?"/>
        /// </summary>
        public static KeyEnum? KeyEnumFromStringOrDefault(string value)
        {
            // Same table as KeyEnumFromString, but an unknown string gives null so the converter
            // can raise JsonException.
            if (value.Equals("measure"))
                return KeyEnum.Measure;

            if (value.Equals("check"))
                return KeyEnum.Check;

            if (value.Equals("approve"))
                return KeyEnum.Approve;

            if (value.Equals("submit"))
                return KeyEnum.Submit;

            if (value.Equals("certify"))
                return KeyEnum.Certify;

            if (value.Equals("prepare"))
                return KeyEnum.Prepare;

            if (value.Equals("agree"))
                return KeyEnum.Agree;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="KeyEnum"/> to the json value
        /// </summary>
        public static string KeyEnumToJsonValue(KeyEnum value)
        {
            if (value == KeyEnum.Measure)
                return "measure";

            if (value == KeyEnum.Check)
                return "check";

            if (value == KeyEnum.Approve)
                return "approve";

            if (value == KeyEnum.Submit)
                return "submit";

            if (value == KeyEnum.Certify)
                return "certify";

            if (value == KeyEnum.Prepare)
                return "prepare";

            if (value == KeyEnum.Agree)
                return "agree";
            
            // Reached only for integers cast to KeyEnum that match no member, including 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Key
        /// </summary>
        [JsonPropertyName("key")]
        public KeyEnum Key { get; set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowStep" /> class.
        /// </summary>
        [JsonConstructor]
        public WorkflowStep(KeyEnum key, List<TenantRole> roles) {
            Key = key;
            Roles = roles;
        }
        
        /// <summary>
        /// Gets or Sets Roles
        /// </summary>
        [JsonPropertyName("roles")]
        public List<TenantRole> Roles { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WorkflowStep {\n");
            sb.Append("  Key: ").Append(Key).Append("\n");
            // Append on the list object writes its type name, not the roles.
            sb.Append("  Roles: ").Append(Roles).Append("\n");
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
            // Key and roles get no checks here; an empty roles list passes.
            yield break;
        }
    }
}
