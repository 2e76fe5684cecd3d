using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// PlanModel.CompoundLayoutDraft
    /// </summary>
    public class CompoundLayoutDraft : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum CompoundTypes for value: compound-types
            /// </summary>
            CompoundTypes = 1
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The enum value to be converted</param>
        /// <returns>KindEnum</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching is exact and case-sensitive; a null value throws at the call rather than
            // failing to match.
            if (value.Equals("compound-types"))
                return KindEnum.CompoundTypes;

            // Unknown text throws here; the OrDefault variant returns null instead for callers
            // that want to reject softly.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The enum value to be converted</param>
        /// <returns>KindEnum?</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null for any unrecognised kind so the converter can turn that into a
            // JsonException.
            if (value.Equals("compound-types"))
                return KindEnum.CompoundTypes;

            return null;
        }

        /// <summary>
        /// Returns the <see cref="KindEnum"/> enum value
        /// </summary>
        /// <param name="value">The <see cref="KindEnum"/> enum value</param>
        /// <returns>The enum value to be converted</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Only CompoundTypes has a JSON spelling; any other numeric value cast into the enum
            // throws.
            if (value == KindEnum.CompoundTypes)
                return "compound-types";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="CompoundLayoutDraft" /> class.
        /// </summary>
        [JsonConstructor]
        public CompoundLayoutDraft(KindEnum kind, List<UnitTypeDraft> unitTypes, Option<List<SectorDraft>> sectors = default, Option<List<SharedDraft>> shared = default)
        {
            // Unit types are required and kind has a single allowed value; sectors and shared
            // default to unset options.
            this.Kind = kind;
            this.UnitTypes = unitTypes;
            // The options record whether the JSON carried these lists at all, which decides
            // whether they are written back.
            this.SectorsOption = sectors;
            this.SharedOption = shared;
        }
        /// <summary>
        /// Used to track if the JSON body) contained the property , even when it's null.
        /// </summary>
        /// <value>True if the property is set, null if set to null, false if the JSON payload did not contain the property.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<SectorDraft>> SectorsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Sectors
        /// </summary>
        [JsonPropertyName("sectors")]
        public List<SectorDraft> Sectors { get { return this.SectorsOption.Value; } set { this.SectorsOption = new Option<List<SectorDraft>>(value); } }
        /// <summary>
        /// Used to track if the JSON body) contained the property , even when it's null.
        /// </summary>
        /// <value>True if the property is set, null if set to null, false if the JSON payload did not contain the property.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<SharedDraft>> SharedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Shared
        /// </summary>
        [JsonPropertyName("shared")]
        public List<SharedDraft> Shared { get { return this.SharedOption.Value; } set { this.SharedOption = new Option<List<SharedDraft>>(value); } }
        /// <summary>
        /// Gets or Sets UnitTypes
        /// </summary>
        [JsonPropertyName("unitTypes")]
        public List<UnitTypeDraft> UnitTypes { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class CompoundLayoutDraft {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            // Lists print as their type name, not their items.
            sb.Append("  UnitTypes: ").Append(UnitTypes).Append("\n");
            sb.Append("  Sectors: ").Append(Sectors).Append("\n");
            sb.Append("  Shared: ").Append(Shared).Append("\n");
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
            // Nothing is checked here; required and non-null rules live only in the converter.
            yield break;
        }
    }
}
