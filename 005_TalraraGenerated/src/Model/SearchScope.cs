/*
 * Defines the search scopes, an All value plus seven plural ones, and maps each one to its
 * lowercase wire string. SearchScopeJsonConverter, named in the attribute, reads with
 * FromStringOrDefault and writes with ToJsonValue, and the nullable converter adds JSON null on
 * both sides. FromString is the same lookup but throws on an unknown value.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// SearchScope
    /// </summary>
    [JsonConverter(typeof(SearchScopeJsonConverter))]
    public enum SearchScope
    {
        /// <summary>
        /// Values run from 1, so 0, the enum's default, is not a member and ToJsonValue rejects it.
        /// </summary>
        All = 1,

        Projects = 2,

        Items = 3,

        Sheets = 4,

        Ipcs = 5,

        Variations = 6,

        Prices = 7,

        People = 8
    }

    /// <summary>
    /// Converts SearchScope to and from the JSON value
    /// </summary>
    public static class SearchScopeValueConverter
    {
        /// <summary>
        /// Parses a given value and returns the enum value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static SearchScope FromString(string value)
        {
            // Case-sensitive ordinal match: "people" parses, but "People" or " people" does not. A
            // null value throws on this first Equals.
            if (value.Equals("all"))
                return SearchScope.All;

            if (value.Equals("projects"))
                return SearchScope.Projects;

            if (value.Equals("items"))
                return SearchScope.Items;

            if (value.Equals("sheets"))
                return SearchScope.Sheets;

            if (value.Equals("ipcs"))
                return SearchScope.Ipcs;

            if (value.Equals("variations"))
                return SearchScope.Variations;

            if (value.Equals("prices"))
                return SearchScope.Prices;

            if (value.Equals("people"))
                return SearchScope.People;

            // Unknown strings end in NotImplementedException, not the JsonException the JSON
            // converters raise.
            throw new NotImplementedException($"Could not convert value to type SearchScope: '{value}'");
        }

        /// <summary>
        /// Parses a given value and returns the enum value or null
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SearchScope? FromStringOrDefault(string value)
        {
            // Returns null on an unknown string instead of throwing, which leaves the caller to
            // choose the error. The JSON converters throw JsonException.
            if (value.Equals("all"))
                return SearchScope.All;

            if (value.Equals("projects"))
                return SearchScope.Projects;

            if (value.Equals("items"))
                return SearchScope.Items;

            if (value.Equals("sheets"))
                return SearchScope.Sheets;

            if (value.Equals("ipcs"))
                return SearchScope.Ipcs;

            if (value.Equals("variations"))
                return SearchScope.Variations;

            if (value.Equals("prices"))
                return SearchScope.Prices;

            if (value.Equals("people"))
                return SearchScope.People;

            return null;
        }

        /// <summary>
        /// Converts the enum value to the Json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(SearchScope value)
        {
            // The strings here are exactly those both parsers accept, so ToJsonValue followed by
            // FromString returns the starting value.
            if (value == SearchScope.All)
                return "all";

            if (value == SearchScope.Projects)
                return "projects";

            if (value == SearchScope.Items)
                return "items";

            if (value == SearchScope.Sheets)
                return "sheets";

            if (value == SearchScope.Ipcs)
                return "ipcs";

            if (value == SearchScope.Variations)
                return "variations";

            if (value == SearchScope.Prices)
                return "prices";

            if (value == SearchScope.People)
                return "people";

            // Only reached for values outside 1 to 8, such as default(SearchScope).
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
