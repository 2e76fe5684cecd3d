using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrara.Generated.Client;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ImportIssueKind" />
    /// </summary>
    public static class ImportIssueKindValueConverter
    {
        /// <summary>
        /// A method to convert the string value to ImportIssueKind.
        /// </summary>
        /// <param name="value">The string value.</param>
        public static ImportIssueKind FromString(string value)
        {
            // Matching is exact and case-sensitive, and a null value throws a
            // NullReferenceException.
            if (value.Equals("duplicate-code"))
                return ImportIssueKind.DuplicateCode;

            if (value.Equals("unknown-unit"))
                return ImportIssueKind.UnknownUnit;

            if (value.Equals("missing-rate"))
                return ImportIssueKind.MissingRate;

            // An unknown value throws NotImplementedException rather than a JSON error.
            throw new NotImplementedException("Could not convert value to type ImportIssueKind: '" + value + "'");
        }

        /// <summary>
        /// A method to convert the string value to ImportIssueKind?.
        /// </summary>
        /// <param name="value">The string value.</param>
        public static ImportIssueKind? FromStringOrDefault(string value)
        {
            // Returns null for an unknown value, which the JSON converters turn into a
            // JsonException.
            if (value.Equals("duplicate-code"))
                return ImportIssueKind.DuplicateCode;

            if (value.Equals("unknown-unit"))
                return ImportIssueKind.UnknownUnit;

            if (value.Equals("missing-rate"))
                return ImportIssueKind.MissingRate;

            return null;
        }

        /// <summary>
        /// A method to convert the ImportIssueKind value to string.
        /// </summary>
        /// <param name="value">The ImportIssueKind value.</param>
        public static string ToJsonValue(ImportIssueKind value)
        {
            // The strings must match the parsers above exactly, hyphens included, for values to
            // round-trip.
            if (value == ImportIssueKind.DuplicateCode)
                return "duplicate-code";

            if (value == ImportIssueKind.UnknownUnit)
                return "unknown-unit";

            if (value == ImportIssueKind.MissingRate)
                return "missing-rate";

            // Only reached for integers cast to the enum outside 1 to 3, such as the default value
            // 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
