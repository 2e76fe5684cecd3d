using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// Defines ConflictKeep
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum ConflictKeep
    {
        /// <summary>
        /// Enum Mine for value: mine
        /// </summary>
        [EnumMember(Value = "mine")]
        Mine = 1,

        /// <summary>
        /// Enum Theirs for value: theirs
        /// </summary>
        [EnumMember(Value = "theirs")]
        Theirs = 2
    }

    /// <summary>
    /// Converts <see cref="ConflictKeep"/> to and from the JSON value
    /// </summary>
    public static class ConflictKeepValueConverter
    {
        /// <summary>
        /// Parses a given value to ConflictKeep
        /// </summary>
        /// <param name="value">The value to parse</param>
        /// <returns></returns>
        public static ConflictKeep FromString(string value)
        {
            // Exact, case-sensitive match against the two wire values; a null argument throws at
            // the call.
            if (value.Equals("mine"))
                return ConflictKeep.Mine;

            if (value.Equals("theirs"))
                return ConflictKeep.Theirs;

            // Unknown text throws; FromStringOrDefault returns null for the same input instead.
            throw new NotImplementedException($"Could not convert value to type ConflictKeep: '{value}'");
        }

        /// <summary>
        /// Parses a given value to ConflictKeep
        /// </summary>
        /// <param name="value">The value to parse</param>
        /// <returns></returns>
        public static ConflictKeep? FromStringOrDefault(string value)
        {
            if (value.Equals("mine"))
                return ConflictKeep.Mine;

            if (value.Equals("theirs"))
                return ConflictKeep.Theirs;

            // Null tells the JSON converters to raise a JsonException rather than this exception
            // type.
            return null;
        }

        /// <summary>
        /// Converts the ConflictKeep to the json value
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <returns></returns>
        public static string ToJsonValue(ConflictKeep value)
        {
            // The numeric values start at 1, so a default(ConflictKeep) of 0 has no JSON spelling
            // and throws below.
            if (value == ConflictKeep.Mine)
                return "mine";

            if (value == ConflictKeep.Theirs)
                return "theirs";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
