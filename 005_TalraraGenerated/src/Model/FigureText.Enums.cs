using System;

namespace Talrara.Generated.Model
{
    public partial class FigureText
    {
        /// <summary>
        /// Defines T
        /// </summary>
        public enum TEnum
        {
            /// <summary>
            /// Enum Text for value: text
            /// </summary>
            Text = 1
        }

        /// <summary>
        /// Returns a <see cref="TEnum"/>
        /// </summary>
        public static TEnum TEnumFromString(string value)
        {
            if (value.Equals("text"))
                return TEnum.Text;

            throw new NotImplementedException($"Could not convert value to type TEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="TEnum"/>
        /// </summary>
        public static TEnum? TEnumFromStringOrDefault(string value)
        {
            if (value.Equals("text"))
                return TEnum.Text;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="TEnum"/> to the json value
        /// </summary>
        public static string TEnumToJsonValue(TEnum value)
        {
            if (value == TEnum.Text)
                return "text";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
