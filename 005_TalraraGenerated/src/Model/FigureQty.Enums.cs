using System;

namespace Talrara.Generated.Model
{
    public partial class FigureQty
    {
        /// <summary>
        /// Defines T
        /// </summary>
        public enum TEnum
        {
            /// <summary>
            /// Enum Qty for value: qty
            /// </summary>
            Qty = 1
        }

        /// <summary>
        /// Returns a <see cref="TEnum"/>
        /// </summary>
        public static TEnum TEnumFromString(string value)
        {
            if (value.Equals("qty"))
                return TEnum.Qty;

            throw new NotImplementedException($"Could not convert value to type TEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="TEnum"/>
        /// </summary>
        public static TEnum? TEnumFromStringOrDefault(string value)
        {
            if (value.Equals("qty"))
                return TEnum.Qty;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="TEnum"/> to the json value
        /// </summary>
        public static string TEnumToJsonValue(TEnum value)
        {
            if (value == TEnum.Qty)
                return "qty";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
