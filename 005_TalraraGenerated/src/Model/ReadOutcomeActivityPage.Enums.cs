using System;

namespace Talrara.Generated.Model
{
    public partial class ReadOutcomeActivityPage
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 1,

            /// <summary>
            /// Enum Empty for value: empty
            /// </summary>
            Empty = 2,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 3,

            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 4
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            if (value.Equals("denied"))
                return KindEnum.Denied;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            if (value.Equals("denied"))
                return KindEnum.Denied;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            if (value == KindEnum.Denied)
                return "denied";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
