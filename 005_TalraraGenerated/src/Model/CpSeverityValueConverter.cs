using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpSeverity
    /// </summary>
    public enum CpSeverity
    {
        /// <summary>
        /// Enum CpSeverityInfo for "info"
        /// </summary>
        CpSeverityInfo = 1,

        /// <summary>
        /// Enum CpSeverityWarn for "warn"
        /// </summary>
        CpSeverityWarn = 2,

        /// <summary>
        /// Enum CpSeverityHigh for "high"
        /// </summary>
        CpSeverityHigh = 3
    }

    /// <summary>
    /// Converts <see cref="CpSeverity"/> to and from its JSON value
    /// </summary>
    public static class CpSeverityValueConverter
    {
        /// <summary>
        /// Converts a string value to <see cref="CpSeverity"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="CpSeverity"/></returns>
        public static CpSeverity FromString(string value)
        {
            // Ordinal, case-sensitive match; "Warn" or "warning" is not recognised.
            if (value.Equals("info"))
                return CpSeverity.CpSeverityInfo;

            if (value.Equals("warn"))
                return CpSeverity.CpSeverityWarn;

            if (value.Equals("high"))
                return CpSeverity.CpSeverityHigh;

            // Unknown text throws NotImplementedException; FromStringOrDefault returns null for
            // the same input.
            throw new NotImplementedException($"Could not convert value to type CpSeverity: '{value}'");
        }

        /// <summary>
        /// Converts a string value to a nullable <see cref="CpSeverity"/>
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns>Nullable <see cref="CpSeverity"/></returns>
        public static CpSeverity? FromStringOrDefault(string value)
        {
            if (value.Equals("info"))
                return CpSeverity.CpSeverityInfo;

            if (value.Equals("warn"))
                return CpSeverity.CpSeverityWarn;

            if (value.Equals("high"))
                return CpSeverity.CpSeverityHigh;
            
            // Null means the text matched none of the three severities.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="CpSeverity"/> to the json value
        /// </summary>
        /// <param name="value"><see cref="CpSeverity"/></param>
        /// <returns>Enum CpSeverity as string</returns>
        public static string ToJsonValue(CpSeverity value)
        {
            // Each member maps to the same text FromString accepts, so the two stay inverse.
            if (value == CpSeverity.CpSeverityInfo)
                return "info";

            if (value == CpSeverity.CpSeverityWarn)
                return "warn";

            if (value == CpSeverity.CpSeverityHigh)
                return "high";

            // Only a number cast to CpSeverity that names no member reaches this throw.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
