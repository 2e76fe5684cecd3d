using System;

namespace Talrara.Generated.Model
{
    public partial class MfaEnrollment
    {
        /// <summary>
        /// Defines Algorithm
        /// </summary>
        public enum AlgorithmEnum
        {
        }

        /// <summary>
        /// Returns a <see cref="AlgorithmEnum"/>
        /// </summary>
        public static AlgorithmEnum AlgorithmEnumFromString(string value)
        {
            throw new NotImplementedException($"Could not convert value to type AlgorithmEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="AlgorithmEnum"/>
        /// </summary>
        public static AlgorithmEnum? AlgorithmEnumFromStringOrDefault(string value)
        {
            return null;
        }

        /// <summary>
        /// Converts the <see cref="AlgorithmEnum"/> to the json value
        /// </summary>
        public static string AlgorithmEnumToJsonValue(AlgorithmEnum value)
        {
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
