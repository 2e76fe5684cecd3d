using System;

namespace Talrara.Generated.Model
{
    public partial class FigureRatio
    {
        /// <summary>
        /// Defines T
        /// </summary>
        public enum TEnum
        {
            /// <summary>
            /// Enum Ratio for value: ratio
            /// </summary>
            Ratio = 1
        }

        /// <summary>
        /// Returns a <see cref="TEnum"/>
        /// </summary>
        public static TEnum TEnumFromString(string value)
        {
            if (value.Equals("ratio"))
                return TEnum.Ratio;

            throw new NotImplementedException($"Could not convert value to type TEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="TEnum"/>
        /// </summary>
        public static TEnum? TEnumFromStringOrDefault(string value)
        {
            if (value.Equals("ratio"))
                return TEnum.Ratio;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="TEnum"/> to the json value
        /// </summary>
        public static string TEnumToJsonValue(TEnum value)
        {
            if (value == TEnum.Ratio)
                return "ratio";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
