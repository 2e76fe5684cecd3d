using System;

namespace Talrara.Generated.Model
{
    public partial class SharedDraft
    {
        /// <summary>
        /// Defines Type
        /// </summary>
        public enum TypeEnum
        {
        }

        /// <summary>
        /// Returns a <see cref="TypeEnum"/>
        /// </summary>
        public static TypeEnum TypeEnumFromString(string value)
        {
            throw new NotImplementedException($"Could not convert value to type TypeEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="TypeEnum"/>
        /// </summary>
        public static TypeEnum? TypeEnumFromStringOrDefault(string value)
        {
            return null;
        }

        /// <summary>
        /// Converts the <see cref="TypeEnum"/> to the json value
        /// </summary>
        public static string TypeEnumToJsonValue(TypeEnum value)
        {
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
