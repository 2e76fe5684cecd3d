using System;

namespace Talrara.Generated.Model
{
    public partial class ApprovalStep
    {
        /// <summary>
        /// Defines State
        /// </summary>
        public enum StateEnum
        {
        }

        /// <summary>
        /// Returns a <see cref="StateEnum"/>
        /// </summary>
        public static StateEnum StateEnumFromString(string value)
        {
            throw new NotImplementedException($"Could not convert value to type StateEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="StateEnum"/>
        /// </summary>
        public static StateEnum? StateEnumFromStringOrDefault(string value)
        {
            return null;
        }

        /// <summary>
        /// Converts the <see cref="StateEnum"/> to the json value
        /// </summary>
        public static string StateEnumToJsonValue(StateEnum value)
        {
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
