using System;

namespace Talrara.Generated.Model
{
    public partial class FigureSpec
    {
        /// <summary>
        /// Defines T
        /// </summary>
        public enum TEnum
        {
            /// <summary>
            /// Enum Spec for value: spec
            /// </summary>
            Spec = 1
        }

        /// <summary>
        /// Returns a <see cref="TEnum"/>
        /// </summary>
        public static TEnum TEnumFromString(string value)
        {
            if (value.Equals("spec"))
                return TEnum.Spec;

            throw new NotImplementedException($"Could not convert value to type TEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="TEnum"/>
        /// </summary>
        public static TEnum? TEnumFromStringOrDefault(string value)
        {
            if (value.Equals("spec"))
                return TEnum.Spec;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="TEnum"/> to the json value
        /// </summary>
        public static string TEnumToJsonValue(TEnum value)
        {
            if (value == TEnum.Spec)
                return "spec";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
