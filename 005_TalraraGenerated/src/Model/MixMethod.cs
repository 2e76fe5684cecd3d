using System;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Concrete method switch. Drives per-method validity fields and exposure-context shape. See field descriptions for which* fields require which value. 
    /// </summary>
    /// <value>Concrete method switch. Drives per-method validity fields and exposure-context shape. See field descriptions for which* fields require which value. </value>
    [JsonConverter(typeof(MixMethodJsonConverter))]
    public enum MixMethod
    {
        /// <summary>
        /// Enum Aci211Plain for value: aci211-plain
        /// </summary>
        Aci211Plain = 1,

        /// <summary>
        /// Enum Aci211Wr for value: aci211-wr
        /// </summary>
        Aci211Wr = 2
    }

    /// <summary>
    /// Converts MixMethod to and from the JSON value
    /// </summary>
    public static class MixMethodValueConverter
    {
        /// <summary>
        /// Parses a given value to MixMethod
        /// </summary>
        /// <param name="value">The value to parse</param>
        public static MixMethod FromString(string value)
        {
            // Matching is exact and case-sensitive, so "ACI211-plain" or a value with spaces
            // throws. A null value throws NullReferenceException before any comparison.
            if (value.Equals("aci211-plain"))
                return MixMethod.Aci211Plain;

            if (value.Equals("aci211-wr"))
                return MixMethod.Aci211Wr;

            // Any other string, including an empty one, throws rather than returning a default.
            throw new NotImplementedException($"Could not convert value to type MixMethod: '{value}'");
        }

        /// <summary>
        /// Parses a given value to MixMethod
        /// </summary>
        /// <param name="value">The value to parse</param>
        public static MixMethod? FromStringOrDefault(string value)
        {
            // Same matching as FromString, but unknown strings return null so callers can choose
            // their own error; a null argument still throws.
            if (value.Equals("aci211-plain"))
                return MixMethod.Aci211Plain;

            if (value.Equals("aci211-wr"))
                return MixMethod.Aci211Wr;

            return null;
        }

        /// <summary>
        /// Converts the MixMethod to the JSON value
        /// </summary>
        /// <param name="value">The value to convert</param>
        public static string ToJsonValue(MixMethod value)
        {
            // Only the two defined members map to JSON; a cast integer such as 0 or 3 falls
            // through and throws.
            if (value == MixMethod.Aci211Plain)
                return "aci211-plain";

            if (value == MixMethod.Aci211Wr)
                return "aci211-wr";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
