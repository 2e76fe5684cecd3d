using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Navigation target: a screen plus args, not a URL.
    /// </summary>
    /// <value></value>
    public class NavTarget : IValidatableObject
    {
        /// <summary>
        /// Nav target
        /// </summary>
        /// <value>Nav target</value>
        public enum ScreenEnum
        {
            /// <summary>
            /// Enum Sync for value: sync
            /// </summary>
            Sync = 1
        }

        /// <summary>
        /// Returns <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ScreenEnum"/></returns>
        public static ScreenEnum ScreenEnumFromString(string value)
        {
            // The match is exact and case-sensitive; a null value throws from the call itself.
            if (value.Equals("sync"))
                return ScreenEnum.Sync;

            // An unknown string throws here; use the OrDefault variant to get null instead.
            throw new NotImplementedException($"Could not convert value to type ScreenEnum: '{value}'");
        }

        /// <summary>
        /// Returns <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="ScreenEnum"/></returns>
        public static ScreenEnum? ScreenEnumFromStringOrDefault(string value)
        {
            // Returns null instead of throwing, so a caller can reject unknown values itself.
            if (value.Equals("sync"))
                return ScreenEnum.Sync;

            return null;
        }

        /// <summary>
        /// Returns the JSON string presentation of <see cref="ScreenEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns>JSON string presentation of <see cref="ScreenEnum"/></returns>
        public static string ScreenEnumToJsonValue(ScreenEnum value)
        {
            if (value == ScreenEnum.Sync)
                return "sync";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Each constructor fills exactly one variant property and leaves the others null; they are
        /// internal, so instances are built only inside this assembly.
        /// </summary>
        internal NavTarget(NavTargetProject navTargetProject)
        {
            NavTargetProject = navTargetProject;
        }

        internal NavTarget(NavTargetBoq navTargetBoq)
        {
            NavTargetBoq = navTargetBoq;
        }

        internal NavTarget(NavTargetSheet navTargetSheet)
        {
            NavTargetSheet = navTargetSheet;
        }

        internal NavTarget(NavTargetIpc navTargetIpc)
        {
            NavTargetIpc = navTargetIpc;
        }

        internal NavTarget(NavTargetVariation navTargetVariation)
        {
            NavTargetVariation = navTargetVariation;
        }

        internal NavTarget(NavTargetPrice navTargetPrice)
        {
            NavTargetPrice = navTargetPrice;
        }

        internal NavTarget(NavTargetPerson navTargetPerson)
        {
            NavTargetPerson = navTargetPerson;
        }

        internal NavTarget(NavTargetJournal navTargetJournal)
        {
            NavTargetJournal = navTargetJournal;
        }

        internal NavTarget(NavTargetExport navTargetExport)
        {
            NavTargetExport = navTargetExport;
        }

        internal NavTarget(NavTargetSync navTargetSync)
        {
            NavTargetSync = navTargetSync;
        }

        /// <summary>
        /// Gets or Sets NavTargetProject
        /// </summary>
        public NavTargetProject NavTargetProject { get; set; }

        /// <summary>
        /// Gets or Sets NavTargetBoq
        /// </summary>
        public NavTargetBoq NavTargetBoq { get; set; }

        /// <summary>
        /// Gets or Sets NavTargetSheet
        /// </summary>
        public NavTargetSheet NavTargetSheet { get; set; }

        /// <summary>
        /// Gets or Sets NavTargetIpc
        /// </summary>
        public NavTargetIpc NavTargetIpc { get; set; }

        /// <summary>
        /// Gets or Sets NavTargetVariation
        /// </summary>
        public NavTargetVariation NavTargetVariation { get; set; }

        /// <summary>
        /// Gets or Sets NavTargetPrice
        /// </summary>
        public NavTargetPrice NavTargetPrice { get; set; }

        /// <summary>
        /// Gets or Sets NavTargetPerson
        /// </summary>
        public NavTargetPerson NavTargetPerson { get; set; }

        /// <summary>
        /// Gets or Sets NavTargetJournal
        /// </summary>
        public NavTargetJournal NavTargetJournal { get; set; }

        /// <summary>
        /// Gets or Sets NavTargetExport
        /// </summary>
        public NavTargetExport NavTargetExport { get; set; }

        /// <summary>
        /// Gets or Sets NavTargetSync
        /// </summary>
        public NavTargetSync NavTargetSync { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints only the class name, as no variant property is included in the output.
            StringBuilder sb = new StringBuilder();
            sb.Append("class NavTarget {\n");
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
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // No rules are checked at this level, so validation always yields nothing.
            yield break;
        }
    }
}
