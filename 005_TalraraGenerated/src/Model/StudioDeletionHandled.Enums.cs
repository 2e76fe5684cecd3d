using System;

namespace Talrara.Generated.Model
{
    public partial class StudioDeletionHandled
    {
        /// <summary>
        /// Defines Outcome
        /// </summary>
        public enum OutcomeEnum
        {
        }

        /// <summary>
        /// Returns a <see cref="OutcomeEnum"/>
        /// </summary>
        public static OutcomeEnum OutcomeEnumFromString(string value)
        {
            throw new NotImplementedException($"Could not convert value to type OutcomeEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="OutcomeEnum"/>
        /// </summary>
        public static OutcomeEnum? OutcomeEnumFromStringOrDefault(string value)
        {
            return null;
        }

        /// <summary>
        /// Converts the <see cref="OutcomeEnum"/> to the json value
        /// </summary>
        public static string OutcomeEnumToJsonValue(OutcomeEnum value)
        {
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
