using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// 
    /// </summary>
    public class SyncPushRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SyncPushRequest" /> class.
        /// </summary>
        /// <param name="deviceId">A stable id for this device. Echoed back on pull.</param>
        /// <param name="ops"></param>
        [JsonConstructor]
        public SyncPushRequest(string deviceId, List<SyncOp> ops)
        {
            // Arguments are stored as given; nulls are caught only when the request is serialized.
            DeviceId = deviceId;
            Ops = ops;
        }

        /// <summary>
        /// A stable id for this device. Echoed back on pull.
        /// </summary>
        /// <value>A stable id for this device. Echoed back on pull.</value>
        [JsonPropertyName("deviceId")]
        public string DeviceId { get; set; }

        /// <summary>
        /// Gets or Sets Ops
        /// </summary>
        [JsonPropertyName("ops")]
        public List<SyncOp> Ops { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SyncPushRequest {\n");
            sb.Append("  DeviceId: ").Append(DeviceId).Append("\n");
            // A list appends its type name, not its ops.
            sb.Append("  Ops: ").Append(Ops).Append("\n");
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
            // Nothing is checked, so an empty ops list or an empty device id passes validation.
            yield break;
        }
    }

}
