/*
 * Turns each of the four KindEnum members into its lowercase JSON string for serialization.
 */
using System;

namespace Talrara.Generated.Model
{
    public partial class ReadOutcomeCostLine
    {
        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Any value outside the four members, such as one cast from an integer, reaches this
            // throw.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
