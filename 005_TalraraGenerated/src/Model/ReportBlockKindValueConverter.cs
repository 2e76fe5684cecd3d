/*
 * Maps the ReportBlockKind enum to and from its JSON strings, the seven lowercase names from
 * header through pagebreak. The static helper class holds the mapping in both directions. Two
 * JsonConverter classes, one for the plain enum and one for the nullable enum, use its lenient
 * lookup when reading and its ToJsonValue when writing. An unknown string ends in JsonException
 * from the converters, while the strict helper throws NotImplementedException directly.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{ 
    public static class ReportBlockKindValueConverter
    {
        /// <summary>
        /// Matching uses string.Equals, which is ordinal and case-sensitive, so "Header" or "
        /// header" fall through to the exception; value must not be null, because Equals is called
        /// on it.
        /// </summary>
        public static ReportBlockKind FromString(string value)
        {
            if (value.Equals("header"))
                return ReportBlockKind.Header;
            if (value.Equals("text"))
                return ReportBlockKind.Text;
            if (value.Equals("table"))
                return ReportBlockKind.Table;
            if (value.Equals("photos"))
                return ReportBlockKind.Photos;
            if (value.Equals("chart"))
                return ReportBlockKind.Chart;
            if (value.Equals("signatures"))
                return ReportBlockKind.Signatures;
            if (value.Equals("pagebreak"))
                return ReportBlockKind.Pagebreak;

            // Unknown strings throw here instead of yielding a member, unlike FromStringOrDefault
            // below.
            throw new NotImplementedException($"Could not convert value to type ReportBlockKind: '{value}'");
        }

        /// <summary>
        /// Same mapping as FromString, but it returns null for an unknown string, which lets the
        /// converters raise JsonException instead of NotImplementedException.
        /// </summary>
        public static ReportBlockKind? FromStringOrDefault(string value)
        {
            if (value.Equals("header"))
                return ReportBlockKind.Header;
            if (value.Equals("text"))
                return ReportBlockKind.Text;
            if (value.Equals("table"))
                return ReportBlockKind.Table;
            if (value.Equals("photos"))
                return ReportBlockKind.Photos;
            if (value.Equals("chart"))
                return ReportBlockKind.Chart;
            if (value.Equals("signatures"))
                return ReportBlockKind.Signatures;
            if (value.Equals("pagebreak"))
                return ReportBlockKind.Pagebreak;
            return null;
        }

        /// <summary>
        /// Converts the <see cref="ReportBlockKind"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(ReportBlockKind value)
        {
            // Inverse of FromString: each of the seven members maps back to the exact string
            // FromString accepts, so values round-trip.
            if (value == ReportBlockKind.Header)
                return "header";
            if (value == ReportBlockKind.Text)
                return "text";
            if (value == ReportBlockKind.Table)
                return "table";
            if (value == ReportBlockKind.Photos)
                return "photos";
            if (value == ReportBlockKind.Chart)
                return "chart";
            if (value == ReportBlockKind.Signatures)
                return "signatures";
            if (value == ReportBlockKind.Pagebreak)
                return "pagebreak";

            // Reached only by an enum value outside the seven named members, such as an integer
            // cast to ReportBlockKind.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    public class ReportBlockKindJsonConverter : JsonConverter<ReportBlockKind>
    {
        /// <summary>
        /// Returns a <see cref="ReportBlockKind"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReportBlockKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token, which leaves result null; a number or
            // other non-string token makes GetString throw InvalidOperationException before any
            // lookup.
            ReportBlockKind? result = reader.GetString() is string value
                ? ReportBlockKindValueConverter.FromStringOrDefault(value)
                : default;

            if (result.HasValue)
                return result.Value;
            
            // Null and unrecognized strings both end here, since the non-nullable enum has no
            // value to return for them.
            throw new JsonException();   
        }

        /// <summary>
        /// Writes the <see cref="ReportBlockKind"/> to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportBlockKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ReportBlockKind reportBlockKind, JsonSerializerOptions options)
        {
            writer.WriteStringValue(ReportBlockKindValueConverter.ToJsonValue(reportBlockKind).ToString());
        }
    }

    /// <summary>
    /// Nullable counterpart of the converter above, for properties typed ReportBlockKind?.
    /// </summary>
    public class ReportBlockKindNullableJsonConverter : JsonConverter<ReportBlockKind?>
    {
        /// <summary>
        /// Returns a <see cref="ReportBlockKind"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReportBlockKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null is accepted here and becomes a null ReportBlockKind?; every other token
            // follows the same path as in the non-nullable converter.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            ReportBlockKind? result = reader.GetString() is string value
                ? ReportBlockKindValueConverter.FromStringOrDefault(value)
                : default;

            if (result.HasValue)
                return result.Value;
            
            throw new JsonException();     
        }

        /// <summary>
        /// Writes the <see cref="ReportBlockKind"/> to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportBlockKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, ReportBlockKind? reportBlockKind, JsonSerializerOptions options)
        {
            // A null kind is written as a JSON null value; otherwise the same lowercase string as
            // the non-nullable converter is written.
            if (reportBlockKind == null)
                writer.WriteNullValue(); 
            else
                writer.WriteStringValue(ReportBlockKindValueConverter.ToJsonValue(reportBlockKind.Value).ToString());
        }
    }
}
