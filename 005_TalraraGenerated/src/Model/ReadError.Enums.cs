using System;

namespace Talrara.Generated.Model
{
    public partial class ReadError
    {
        /// <summary>
        /// Defines What
        /// </summary>
        public enum WhatEnum
        {
            /// <summary>
            /// Enum Unreachable for value: unreachable
            /// </summary>
            Unreachable = 1,

            /// <summary>
            /// Enum Timeout for value: timeout
            /// </summary>
            Timeout = 2,

            /// <summary>
            /// Enum Unavailable for value: unavailable
            /// </summary>
            Unavailable = 3
        }

        /// <summary>
        /// Returns a <see cref="WhatEnum"/>
        /// </summary>
        public static WhatEnum WhatEnumFromString(string value)
        {
            if (value.Equals("unreachable"))
                return WhatEnum.Unreachable;

            if (value.Equals("timeout"))
                return WhatEnum.Timeout;

            if (value.Equals("unavailable"))
                return WhatEnum.Unavailable;

            throw new NotImplementedException($"Could not convert value to type WhatEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="WhatEnum"/>
        /// </summary>
        public static WhatEnum? WhatEnumFromStringOrDefault(string value)
        {
            if (value.Equals("unreachable"))
                return WhatEnum.Unreachable;

            if (value.Equals("timeout"))
                return WhatEnum.Timeout;

            if (value.Equals("unavailable"))
                return WhatEnum.Unavailable;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="WhatEnum"/> to the json value
        /// </summary>
        public static string WhatEnumToJsonValue(WhatEnum value)
        {
            if (value == WhatEnum.Unreachable)
                return "unreachable";

            if (value == WhatEnum.Timeout)
                return "timeout";

            if (value == WhatEnum.Unavailable)
                return "unavailable";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
