/*
 * Maps the FloorKind members to and from their lowercase JSON names. FromString and
 * FromStringOrDefault test the same five names in the same order and differ only on a miss: the
 * first throws NotImplementedException and the second returns null. ToJsonValue is the inverse
 * mapping, so a name read in is written back unchanged. A name added to one method has to be added
 * to all three for reading and writing to agree.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for enum FloorKind
    /// </summary>
    public static class FloorKindValueConverter
    {
        /// <summary>
        /// Returns the corresponding enum value for the given string value
        /// </summary>
        public static FloorKind FromString(string value)
        {
            
            // string.Equals with one argument is an ordinal, case-sensitive comparison, so
            // "Basement" or " basement" does not match. value must not be null, because Equals is
            // called on it.
            if (value.Equals("basement"))
                return FloorKind.Basement;
            
            if (value.Equals("ground"))
                return FloorKind.Ground;
            
            if (value.Equals("mezzanine"))
                return FloorKind.Mezzanine;
            
            if (value.Equals("typical"))
                return FloorKind.Typical;
            
            if (value.Equals("roof"))
                return FloorKind.Roof;

            throw new NotImplementedException($"Could not convert value to type FloorKind: '{value}'");
        }

        /// <summary>
        /// Returns the corresponding enum value for the given nullable string value
        /// </summary>
        public static FloorKind? FromStringOrDefault(string value)
        {
            
            if (value.Equals("basement"))
                return FloorKind.Basement;
            
            if (value.Equals("ground"))
                return FloorKind.Ground;
            
            if (value.Equals("mezzanine"))
                return FloorKind.Mezzanine;
            
            if (value.Equals("typical"))
                return FloorKind.Typical;
            
            if (value.Equals("roof"))
                return FloorKind.Roof;

            // Unknown text ends here as null, which the JSON converters turn into a JsonException.
            return null;
        }

        /// <summary>
        /// Returns the string presentation of the enum value
        /// </summary>
        public static string ToJsonValue(FloorKind value) 
        {
            if (value == FloorKind.Basement)
                return "basement";
            
            if (value == FloorKind.Ground)
                return "ground";
            
            if (value == FloorKind.Mezzanine)
                return "mezzanine";
            
            if (value == FloorKind.Typical)
                return "typical";
            
            if (value == FloorKind.Roof)
                return "roof";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
