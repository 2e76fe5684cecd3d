using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A layout draft (the violating shape of <see cref="Layout"/>)
    /// </summary>
    public class LayoutDraft : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum BuildingFloors for value: building-floors
            /// </summary>
            BuildingFloors = 1,

            /// <summary>
            /// Enum CompoundTypes for value: compound-types
            /// </summary>
            CompoundTypes = 2,
        }

        /// <summary>
        /// Parses the json value into a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value">The value to convert</param>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is exact and case-sensitive, so "Building-Floors" or " building-floors"
            // throws NotImplementedException.
            if (value.Equals("building-floors"))
                return KindEnum.BuildingFloors;

            if (value.Equals("compound-types"))
                return KindEnum.CompoundTypes;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Parses the json value into a <see cref="KindEnum"/>, or null if it is unknown
        /// </summary>
        /// <param name="value">The value to convert</param>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This does the same match as KindEnumFromString but returns null instead of throwing,
            // so callers can turn an unknown value into their own error.
            if (value.Equals("building-floors"))
                return KindEnum.BuildingFloors;

            if (value.Equals("compound-types"))
                return KindEnum.CompoundTypes;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value">The value to convert</param>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // The first member is 1, not 0. Because of that, default(KindEnum), which is 0, is not
            // a member and falls through to the throw below.
            if (value == KindEnum.BuildingFloors)
                return "building-floors";

            if (value == KindEnum.CompoundTypes)
                return "compound-types";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutDraft" /> class.
        /// </summary>
        public LayoutDraft(CompoundLayoutDraft compoundLayoutDraft)
        {
            // Only the compound branch is set here, and BuildingLayoutDraft stays null. The
            // converter chooses what to write based on which branch is non-null.
            CompoundLayoutDraft = compoundLayoutDraft;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutDraft" /> class.
        /// </summary>
        public LayoutDraft(BuildingLayoutDraft buildingLayoutDraft)
        {
            // Only the building branch is set here, and CompoundLayoutDraft stays null.
            BuildingLayoutDraft = buildingLayoutDraft;
        }

        /// <summary>
        /// Gets or Sets CompoundLayoutDraft
        /// </summary>
        public CompoundLayoutDraft CompoundLayoutDraft { get; set; }

        /// <summary>
        /// Gets or Sets BuildingLayoutDraft
        /// </summary>
        public BuildingLayoutDraft BuildingLayoutDraft { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class LayoutDraft {\n");
            // Neither branch's content is printed, so every instance renders the same text.
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // This delegates to BaseValidate, which yields no results, so no field rules are
            // applied to either branch at this level.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            yield break;
        }
    }
}
