using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Talrara.Generated.Client.ClientUtils;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines ReadinessState
    /// </summary>
    public static class ReadinessStateValueConverter
    {
        // Utility method to convert string to enum values.
        public static ReadinessState FromString(string value)
        {
            // Comparisons are ordinal and case-sensitive; "Pass" or "PASS" does not match.
            if (value.Equals("pass"))
                return ReadinessState.Pass;

            if (value.Equals("warn"))
                return ReadinessState.Warn;

            if (value.Equals("block"))
                return ReadinessState.Block;

            throw new NotImplementedException($"Could not convert value to type ReadinessState: '{value}'");
        }

        // Utility method to convert nullable string to nullable enum values.
        public static ReadinessState? FromStringOrDefault(string value)
        {
            // The value must not be null; the JSON converters check for null before calling.
            if (value.Equals("pass"))
                return ReadinessState.Pass;

            if (value.Equals("warn"))
                return ReadinessState.Warn;

            if (value.Equals("block"))
                return ReadinessState.Block;

            return null;
        }

        // Utility method to convert enums to string values.
        public static string ToJsonValue(ReadinessState value)
        {
            // Values outside the three members, such as a default(ReadinessState) of 0, reach the
            // throw below.
            if (value == ReadinessState.Pass)
                return "pass";

            if (value == ReadinessState.Warn)
                return "warn";

            if (value == ReadinessState.Block)
                return "block";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// Defines ReadinessState
    /// </summary>
    public enum ReadinessState
    {
        /// <summary>
        /// Enum Pass for pass
        /// </summary>
        Pass = 1,

        /// <summary>
        /// Enum Warn for warn
        /// </summary>
        Warn = 2,

        /// <summary>
        /// Enum Block for block
        /// </summary>
        Block = 3
    }
}
