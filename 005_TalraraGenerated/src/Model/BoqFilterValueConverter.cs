/*
 * Maps between five BoqFilter members and their JSON strings in both directions: FromString throws
 * on unknown text, FromStringOrDefault returns null instead, and ToJsonValue is the reverse
 * mapping the JSON converters use.
 */
using System;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for type <see cref="BoqFilter" />
    /// </summary>
    public static class BoqFilterValueConverter
    {
        /// <summary>
        /// Creates a <see cref="BoqFilter"/> from a <see cref="System.String"/>
        /// </summary>
        public static BoqFilter FromString(string value)
        {
            // string.Equals is ordinal and case-sensitive, so "NotStarted" does not match
            // "notStarted"; a null value throws NullReferenceException here.
            if (value.Equals("over"))
                return BoqFilter.Over;

            if (value.Equals("near"))
                return BoqFilter.Near;

            if (value.Equals("variation"))
                return BoqFilter.Variation;

            if (value.Equals("notStarted"))
                return BoqFilter.NotStarted;

            if (value.Equals("unplaced"))
                return BoqFilter.Unplaced;

            // Unknown text such as "under" ends here rather than in a default member.
            throw new NotImplementedException($"Could not convert value to type BoqFilter: '{value}'");
        }

        /// <summary>
        /// Creates a nullable <see cref="BoqFilter"/> from a <see cref="System.String"/>
        /// </summary>
        public static BoqFilter? FromStringOrDefault(string value)
        {
            if (value.Equals("over"))
                return BoqFilter.Over;

            if (value.Equals("near"))
                return BoqFilter.Near;

            if (value.Equals("variation"))
                return BoqFilter.Variation;

            if (value.Equals("notStarted"))
                return BoqFilter.NotStarted;

            if (value.Equals("unplaced"))
                return BoqFilter.Unplaced;

            // Returning null lets callers such as the JSON converters raise their own error.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="BoqFilter"/> to the json value
        /// </summary>
        public static string ToJsonValue(BoqFilter value)
        {
            if (value == BoqFilter.Over)
                return "over";

            if (value == BoqFilter.Near)
                return "near";

            if (value == BoqFilter.Variation)
                return "variation";

            if (value == BoqFilter.NotStarted)
                return "notStarted";

            if (value == BoqFilter.Unplaced)
                return "unplaced";

            // Reached only for a value cast from a number that names none of the five members.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
