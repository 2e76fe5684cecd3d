/*
 * Translates FormulaKey members to the seven lowercase names used in JSON and back. The two
 * parsing methods share one ordered list of case-sensitive comparisons and differ only when
 * nothing matches: FromString throws NotImplementedException, while FromStringOrDefault returns
 * null for callers such as the JSON converters. ToJsonValue maps each member back to the same
 * name, so parsing and writing round-trip.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for enum FormulaKey
    /// </summary>
    public static class FormulaKeyValueConverter
    {
        /// <summary>
        /// Returns the corresponding enum value for the given string value
        /// </summary>
        public static FormulaKey FromString(string value)
        {
            
            // This is an ordinal, case-sensitive match. value must be non-null, since Equals is
            // invoked on it; otherwise a NullReferenceException is thrown.
            if (value.Equals("volume"))
                return FormulaKey.Volume;
            
            if (value.Equals("area"))
                return FormulaKey.Area;
            
            if (value.Equals("length"))
                return FormulaKey.Length;
            
            if (value.Equals("column"))
                return FormulaKey.Column;
            
            if (value.Equals("rebar"))
                return FormulaKey.Rebar;
            
            // The name is the single word "endarea", matching FormulaKey.Endarea; "endArea" or
            // "end_area" do not match.
            if (value.Equals("endarea"))
                return FormulaKey.Endarea;
            
            if (value.Equals("formwork"))
                return FormulaKey.Formwork;

            throw new NotImplementedException($"Could not convert value to type FormulaKey: '{value}'");
        }

        /// <summary>
        /// Returns the corresponding enum value for the given nullable string value
        /// </summary>
        public static FormulaKey? FromStringOrDefault(string value)
        {
            
            if (value.Equals("volume"))
                return FormulaKey.Volume;
            
            if (value.Equals("area"))
                return FormulaKey.Area;
            
            if (value.Equals("length"))
                return FormulaKey.Length;
            
            if (value.Equals("column"))
                return FormulaKey.Column;
            
            if (value.Equals("rebar"))
                return FormulaKey.Rebar;
            
            if (value.Equals("endarea"))
                return FormulaKey.Endarea;
            
            if (value.Equals("formwork"))
                return FormulaKey.Formwork;

            // Returning null lets callers decide how to report the unknown name; the JSON
            // converters raise JsonException.
            return null;
        }

        /// <summary>
        /// Returns the string presentation of the enum value
        /// </summary>
        public static string ToJsonValue(FormulaKey value) 
        {
            if (value == FormulaKey.Volume)
                return "volume";
            
            if (value == FormulaKey.Area)
                return "area";
            
            if (value == FormulaKey.Length)
                return "length";
            
            if (value == FormulaKey.Column)
                return "column";
            
            if (value == FormulaKey.Rebar)
                return "rebar";
            
            if (value == FormulaKey.Endarea)
                return "endarea";
            
            if (value == FormulaKey.Formwork)
                return "formwork";

            // Reached only for a value that is none of the seven members tested above, such as one
            // made by casting an unlisted integer to FormulaKey.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
