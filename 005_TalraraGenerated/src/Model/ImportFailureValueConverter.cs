using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ImportFailure" />
    /// </summary>
    public static class ImportFailureValueConverter
    {
        /// <summary>
        /// A method to convert the string value to ImportFailure.
        /// </summary>
        /// <param name="value">The string value.</param>
        public static ImportFailure FromString(string value)
        {
            // Matching is exact and case-sensitive, and a null value throws a
            // NullReferenceException.
            if (value.Equals("unreadable"))
                return ImportFailure.Unreadable;

            if (value.Equals("empty"))
                return ImportFailure.Empty;

            if (value.Equals("too-large"))
                return ImportFailure.TooLarge;

            // An unknown value throws NotImplementedException, not a JSON error.
            throw new NotImplementedException("Could not convert value to type ImportFailure: '" + value + "'");
        }

        /// <summary>
        /// A method to convert the string value to ImportFailure?.
        /// </summary>
        /// <param name="value">The string value.</param>
        public static ImportFailure? FromStringOrDefault(string value)
        {
            // Returns null for any unknown value so that the JSON converters can turn it into a
            // JsonException.
            if (value.Equals("unreadable"))
                return ImportFailure.Unreadable;

            if (value.Equals("empty"))
                return ImportFailure.Empty;

            if (value.Equals("too-large"))
                return ImportFailure.TooLarge;

            return null;
        }

        /// <summary>
        /// A method to convert the ImportFailure value to string.
        /// </summary>
        /// <param name="value">The ImportFailure value.</param>
        public static string ToJsonValue(ImportFailure value)
        {
            // The strings here must match the parsers above exactly, including the hyphen in
            // "too-large".
            if (value == ImportFailure.Unreadable)
                return "unreadable";

            if (value == ImportFailure.Empty)
                return "empty";

            if (value == ImportFailure.TooLarge)
                return "too-large";

            // Only reached for integers cast to the enum outside 1 to 3, including the default
            // value 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
