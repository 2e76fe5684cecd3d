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

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
