/*
 * Defines the seven search result kinds and maps each one to the lowercase string used on the
 * wire. The JsonConverter attribute sends serialization through SearchKindJsonConverter, which
 * parses with FromStringOrDefault and writes with ToJsonValue. FromString is the throwing variant
 * of the same lookup.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// SearchKind
    /// </summary>
    [JsonConverter(typeof(SearchKindJsonConverter))]
    public enum SearchKind
    {
        /// <summary>
        /// Numbering starts at 1, so default(SearchKind), value 0, names no member and has no wire
        /// string.
        /// </summary>
        Project = 1,

        Item = 2,

        Sheet = 3,

        Ipc = 4,

        Variation = 5,

        Price = 6,

        Person = 7
    }

    /// <summary>
    /// Converts SearchKind to and from the JSON value
    /// </summary>
    public static class SearchKindValueConverter
    {
        /// <summary>
        /// Parses a given value and returns the enum value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static SearchKind FromString(string value)
        {
            // Matching uses string.Equals, which is ordinal and case-sensitive: "project" parses
            // but "Project" does not. A null value throws NullReferenceException on this first
            // call.
            if (value.Equals("project"))
                return SearchKind.Project;

            if (value.Equals("item"))
                return SearchKind.Item;

            if (value.Equals("sheet"))
                return SearchKind.Sheet;

            if (value.Equals("ipc"))
                return SearchKind.Ipc;

            if (value.Equals("variation"))
                return SearchKind.Variation;

            if (value.Equals("price"))
                return SearchKind.Price;

            if (value.Equals("person"))
                return SearchKind.Person;

            // An unknown string raises NotImplementedException here, not JsonException.
            throw new NotImplementedException($"Could not convert value to type SearchKind: '{value}'");
        }

        /// <summary>
        /// Parses a given value and returns the enum value or null
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SearchKind? FromStringOrDefault(string value)
        {
            // Same table as FromString, but an unknown string returns null.
            // SearchKindJsonConverter turns that null into JsonException.
            if (value.Equals("project"))
                return SearchKind.Project;

            if (value.Equals("item"))
                return SearchKind.Item;

            if (value.Equals("sheet"))
                return SearchKind.Sheet;

            if (value.Equals("ipc"))
                return SearchKind.Ipc;

            if (value.Equals("variation"))
                return SearchKind.Variation;

            if (value.Equals("price"))
                return SearchKind.Price;

            if (value.Equals("person"))
                return SearchKind.Person;

            return null;
        }

        /// <summary>
        /// Converts the enum value to the Json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(SearchKind value)
        {
            // Each member maps back to the string FromString accepts, so parsing the output gives
            // the same member.
            if (value == SearchKind.Project)
                return "project";

            if (value == SearchKind.Item)
                return "item";

            if (value == SearchKind.Sheet)
                return "sheet";

            if (value == SearchKind.Ipc)
                return "ipc";

            if (value == SearchKind.Variation)
                return "variation";

            if (value == SearchKind.Price)
                return "price";

            if (value == SearchKind.Person)
                return "person";

            // Reached by 0 or any other cast integer outside 1 to 7.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
