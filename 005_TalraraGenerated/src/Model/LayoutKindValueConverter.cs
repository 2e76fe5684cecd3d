using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts <see cref="LayoutKind"/>
    /// </summary>
    public static class LayoutKindValueConverter
    {
        /// <summary>
        /// Parses the JSON string into a <see cref="LayoutKind"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="LayoutKind"/></returns>
        public static LayoutKind FromString(string value)
        {
            // Matching is exact and case-sensitive. An unknown value throws
            // NotImplementedException, not JsonException.
            if (value.Equals("legacy"))
                return LayoutKind.Legacy;
            if (value.Equals("compound-types"))
                return LayoutKind.CompoundTypes;
            if (value.Equals("building-floors"))
                return LayoutKind.BuildingFloors;

            throw new NotImplementedException($"Could not convert value to type LayoutKind: '{value}'");
        }

        /// <summary>
        /// Parses the JSON string into a <see cref="LayoutKind"/>?
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="LayoutKind"/>?</returns>
        public static LayoutKind? FromStringOrDefault(string value)
        {
            // This returns null for unknown values instead of throwing, and the JSON converters
            // below turn that null into JsonException.
            if (value.Equals("legacy"))
                return LayoutKind.Legacy;
            if (value.Equals("compound-types"))
                return LayoutKind.CompoundTypes;
            if (value.Equals("building-floors"))
                return LayoutKind.BuildingFloors;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="LayoutKind"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>JSON string</returns>
        public static string ToJsonValue(LayoutKind value)
        {
            // Only the three named members map to a value. A value cast from any other integer
            // throws.
            if (value == LayoutKind.Legacy)
                return "legacy";
            if (value == LayoutKind.CompoundTypes)
                return "compound-types";
            if (value == LayoutKind.BuildingFloors)
                return "building-floors";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="LayoutKind"/>
    /// </summary>
    public class LayoutKindJsonConverter : JsonConverter<LayoutKind>
    {
        /// <summary>
        /// Returns a <see cref="LayoutKind"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override LayoutKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A non-string token makes GetString throw InvalidOperationException. A JSON null
            // gives null here, which this non-nullable converter rejects with JsonException.
            string? rawValue = reader.GetString();
            
            LayoutKind? result = rawValue == null 
                ? null
                : LayoutKindValueConverter.FromStringOrDefault(rawValue);
            
            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the <see cref="LayoutKind"/> as a JSON string
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="layoutKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, LayoutKind layoutKind, JsonSerializerOptions options)
        {
            writer.WriteStringValue(LayoutKindValueConverter.ToJsonValue((LayoutKind)layoutKind).ToString());
        }

    }

    /// <summary>
    /// A Json null converter for type <see cref="LayoutKind"/>
    /// </summary>
    public class LayoutKindNullableJsonConverter : JsonConverter<LayoutKind?>
    {
        /// <summary>
        /// Returns a <see cref="LayoutKind"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override LayoutKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // The null token is handled before GetString, so a JSON null becomes a null result
            // instead of an error.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();

            LayoutKind? result = rawValue == null 
                ? null 
                : LayoutKindValueConverter.FromStringOrDefault(rawValue);

            if (result == null)
                throw new JsonException();

            return result.Value;
        }

        /// <summary>
        /// Writes the <see cref="LayoutKind"/> as a JSON string
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="layoutKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, LayoutKind? layoutKind, JsonSerializerOptions options)
        {
            // Null is written as a JSON null literal, not omitted and not written as an empty
            // string.
            if (layoutKind == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(LayoutKindValueConverter.ToJsonValue((LayoutKind)layoutKind).ToString());
        }
    }
}
