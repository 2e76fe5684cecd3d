namespace Talrara.Generated.Model
{
    using System.Text.Json.Serialization;
    /// <summary>
    /// 
    /// </summary>
    public class BoqAssignRequest : System.ComponentModel.DataAnnotations.IValidatableObject
    {
/// <summary>
/// Defines Mode
/// </summary>
        public enum ModeEnum
        {
          /// <summary>
          /// Enum PerInstance for value: per-instance
          /// </summary>
          PerInstance = 1,

          /// <summary>
          /// Enum Total for value: total
          /// </summary>
          Total = 2
        }

        /// <summary>
        /// Returns a <see cref="ModeEnum" />
        /// </summary>
        /// <returns></returns>
        public static ModeEnum ModeEnumFromString(string value)
        {
          // The match is exact and case-sensitive; "Total" or "per_instance" fail.
          if (value.Equals("per-instance"))
            return ModeEnum.PerInstance;
          if (value.Equals("total"))
            return ModeEnum.Total;
          // An unknown string throws here, while the OrDefault form below returns null instead.
          throw new System.NotImplementedException($"Could not convert value to type ModeEnum: \u0027{value}\u0027");
        }

        /// <summary>
        /// Returns a <see cref="ModeEnum" />
        /// </summary>
        /// <returns></returns>
        public static ModeEnum? ModeEnumFromStringOrDefault(string value)
        {
          // A null value throws NullReferenceException here rather than returning null.
          if (value.Equals("per-instance"))
            return ModeEnum.PerInstance;
          if (value.Equals("total"))
            return ModeEnum.Total;
          return null;
        }

        /// <summary>
        /// Returns the string presentation of ModeEnum
        /// </summary>
        /// <returns></returns>
        public static string ModeEnumToJsonValue(ModeEnum value)
        {
          // The JSON values differ from the enum names, so this mapping, not the enum name, must
          // be used when writing.
          if (value == ModeEnum.PerInstance)
            return "per-instance";
          if (value == ModeEnum.Total)
            return "total";
          // Reached only for numbers cast to ModeEnum outside 1 and 2.
          throw new System.NotImplementedException($"Value could not be handled: \u0027{value}\u0027");
        }

/// <summary>
/// Gets or Sets Mode
/// </summary>
        [JsonPropertyName("mode")]
        public ModeEnum Mode { get; set; }

/// <summary>
/// Initializes a new instance of the <see cref="BoqAssignRequest" /> class.
/// </summary>
/// <param name="codes">codes</param>
/// <param name="nodeIds">nodeIds</param>
/// <param name="mode">mode</param>
        [JsonConstructor]
        public BoqAssignRequest(System.Collections.Generic.List<string> codes, System.Collections.Generic.List<string> nodeIds, ModeEnum mode)
        {
            // Lists are stored as passed; null and empty lists are not rejected here.
            Codes = codes;
            NodeIds = nodeIds;
            Mode = mode;
        }

/// <summary>
/// Gets or Sets Codes
/// </summary>
        [JsonPropertyName("codes")]
        public System.Collections.Generic.List<string> Codes { get; set; }

/// <summary>
/// Gets or Sets NodeIds
/// </summary>
        [JsonPropertyName("nodeIds")]
        public System.Collections.Generic.List<string> NodeIds { get; set; }

/// <summary>
/// Returns the string presentation of the object
/// </summary>
/// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("class BoqAssignRequest {\n");
            // The lists print as their type name, not their contents.
            sb.Append("  Codes: ").Append(Codes).Append("\n");
            sb.Append("  NodeIds: ").Append(NodeIds).Append("\n");
            sb.Append("  Mode: ").Append(Mode).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

/// <summary>
/// To validate all properties of the instance
/// </summary>
/// <param name="validationContext">Validation context</param>
/// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No rules are checked; empty or null lists pass validation.
            yield break;
        }
    }
}
