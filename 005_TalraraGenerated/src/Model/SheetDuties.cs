using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The duty rules of a sheet: 'mode' tells whether a breach warns or blocks, 'held' names the kinds of labour the rules cover.
    /// </summary>
    public class SheetDuties : IValidatableObject
    {
        /// <summary>
        /// Returns a <see cref="ModeEnum" />
        /// </summary>
        public static ModeEnum ModeEnumFromString(string value)
        {
            // Matching is exact and case-sensitive: "Warn" or " warn" is not recognised.
            if (value.Equals("warn"))
                return ModeEnum.Warn;
            if (value.Equals("block"))
                return ModeEnum.Block;
            
            // Unknown text throws here, whereas ModeEnumFromStringOrDefault returns null for the
            // same input.
            throw new NotImplementedException("Could not convert value to type ModeEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="ModeEnum" />
        /// </summary>
        public static ModeEnum? ModeEnumFromStringOrDefault(string value)
        {
            if (value.Equals("warn"))
                return ModeEnum.Warn;
            if (value.Equals("block"))
                return ModeEnum.Block;

            // Null stands for "not recognised", and callers must treat it as an error themselves.
            return default;
        }

        /// <summary>
        /// Returns a <see cref="string" />
        /// </summary>
        public static string ModeEnumToJsonValue(ModeEnum value)
        {
            if (value == ModeEnum.Warn)
                return "warn";
            if (value == ModeEnum.Block)
                return "block";

            // This can only be reached by an enum value cast from an undefined number, such as 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Mode
        /// </summary>
        [JsonPropertyName("mode")]
        public ModeEnum Mode { get; set; }

        /// <summary>
        /// Returns a <see cref="HeldEnum" />
        /// </summary>
        public static HeldEnum HeldEnumFromString(string value)
        {
            // The three strings must stay in line with the EnumMember values below and with
            // HeldEnumToJsonValue.
            if (value.Equals("measure"))
                return HeldEnum.Measure;
            if (value.Equals("check"))
                return HeldEnum.Check;
            if (value.Equals("endorse"))
                return HeldEnum.Endorse;
            
            throw new NotImplementedException("Could not convert value to type HeldEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="HeldEnum" />
        /// </summary>
        public static HeldEnum? HeldEnumFromStringOrDefault(string value)
        {
            if (value.Equals("measure"))
                return HeldEnum.Measure;
            if (value.Equals("check"))
                return HeldEnum.Check;
            if (value.Equals("endorse"))
                return HeldEnum.Endorse;

            return default;
        }

        /// <summary>
        /// Returns a <see cref="string" />
        /// </summary>
        public static string HeldEnumToJsonValue(HeldEnum? value)
        {
            // This takes a nullable value, so a null HeldEnum reaches the throw below.
            if (value == HeldEnum.Measure)
                return "measure";
            if (value == HeldEnum.Check)
                return "check";
            if (value == HeldEnum.Endorse)
                return "endorse";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Held
        /// </summary>
        [JsonPropertyName("held")]
        public List<HeldEnum> Held { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SheetDuties" /> class.
        /// </summary>
        [JsonConstructor]
        public SheetDuties(ModeEnum mode, List<HeldEnum> held)
        {
            Mode = mode;
            Held = held;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SheetDuties {\n");
            sb.Append("  Mode: ").Append(Mode).Append("\n");
            sb.Append("  Held: ").Append(Held).Append("\n");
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
            // Nothing is validated; the allowed values are enforced only by the enums and the
            // converter.
            yield break;
        }

        /// <summary>
        /// Defines HeldEnum
        /// </summary>
        public enum HeldEnum
        {
            /// <summary>
            /// Enum MeasureEnum for measure
            /// </summary>
            [EnumMember(Value = "measure")]
            Measure = 1,

            /// <summary>
            /// Enum CheckEnum for check
            /// </summary>
            [EnumMember(Value = "check")]
            Check = 2,

            /// <summary>
            /// Enum EndorseEnum for endorse
            /// </summary>
            [EnumMember(Value = "endorse")]
            Endorse = 3,
        }

        /// <summary>
        /// Defines ModeEnum
        /// </summary>
        public enum ModeEnum
        {
            /// <summary>
            /// Enum WarnEnum for warn
            /// </summary>
            [EnumMember(Value = "warn")]
            Warn = 1,

            /// <summary>
            /// Enum BlockEnum for block
            /// </summary>
            [EnumMember(Value = "block")]
            Block = 2,
        }
    }
}
