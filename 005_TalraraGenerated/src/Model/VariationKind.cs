using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// The shape of the variation — derived from what happened, never picked.
    /// </summary>
    /// <value>The shape of the variation — derived from what happened, never picked.</value>
    public enum VariationKind
    {
        
        /// <summary>
        /// Enum OverLimit for over-limit
        /// </summary>
        OverLimit = 1,
        
        /// <summary>
        /// Enum Addition for addition
        /// </summary>
        Addition = 2,
        
        /// <summary>
        /// Enum Omission for omission
        /// </summary>
        Omission = 3,
        
        /// <summary>
        /// Enum NewItem for new-item
        /// </summary>
        NewItem = 4,
        
        /// <summary>
        /// Enum Rate for rate
        /// </summary>
        Rate = 5
    }

    /// <summary>
    /// Converts <see cref="VariationKind"/> to and from the JSON value
    /// </summary>
    public static class VariationKindValueConverter
    {
        /// <summary>
        /// Converts the <see cref="VariationKind"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="VariationKind"/></returns>
        public static VariationKind FromString(string value)
        {
            // Ordinal, case-sensitive match on the hyphenated wire spellings; "OverLimit" or
            // "over_limit" do not match.
            if (value.Equals("over-limit"))
                return VariationKind.OverLimit;
            if (value.Equals("addition"))
                return VariationKind.Addition;
            if (value.Equals("omission"))
                return VariationKind.Omission;
            if (value.Equals("new-item"))
                return VariationKind.NewItem;
            if (value.Equals("rate"))
                return VariationKind.Rate;
            // Strict parser: any unknown value throws. FromStringOrDefault is the lenient form.
            throw new NotImplementedException($"Could not convert value to type VariationKind: '{value}'");
        }

        /// <summary>
        /// Converts the <see cref="VariationKind"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="VariationKind"/></returns>
        public static VariationKind? FromStringOrDefault(string value)
        {
            // Must accept exactly the same spellings as FromString so strict and lenient parsing
            // agree.
            if (value.Equals("over-limit"))
                return VariationKind.OverLimit;
            if (value.Equals("addition"))
                return VariationKind.Addition;
            if (value.Equals("omission"))
                return VariationKind.Omission;
            if (value.Equals("new-item"))
                return VariationKind.NewItem;
            if (value.Equals("rate"))
                return VariationKind.Rate;
            // Null signals an unknown value; the JSON converters turn it into a JsonException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="VariationKind"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Nullable <see cref="string"/></returns>
        public static string? ToJsonValue(VariationKind value)
        {
            // These strings must stay the exact inverse of FromString, or written kinds will not
            // read back.
            if (value == VariationKind.OverLimit)
                return "over-limit";
            if (value == VariationKind.Addition)
                return "addition";
            if (value == VariationKind.Omission)
                return "omission";
            if (value == VariationKind.NewItem)
                return "new-item";
            if (value == VariationKind.Rate)
                return "rate";
            // Reached only for a value outside the declared members, such as
            // default(VariationKind) of 0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="VariationKind"/>
    /// </summary>
    public class VariationKindJsonConverter : JsonConverter<VariationKind>
    {
        /// <summary>
        /// Returns a <see cref="VariationKind"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override VariationKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws if the current token is not a string or null, e.g. a number.
            var rawValue = reader.GetString();

            // A JSON null yields a null raw value, which falls through to the exception, since
            // this converter is for the non-nullable type.
            var enumValue = rawValue != null ? VariationKindValueConverter.FromStringOrDefault(rawValue) : null;
            if (enumValue != null)
                return (VariationKind)enumValue;

            // Both null and unknown strings end here.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the Json value from an <see cref="VariationKind"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, VariationKind variationKind, JsonSerializerOptions options)
        {
            // ToJsonValue throws for an undeclared value, so nothing is written in that case.
            writer.WriteStringValue(VariationKindValueConverter.ToJsonValue(variationKind).ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="VariationKind"/>
    /// </summary>
    public class VariationKindNullableJsonConverter : JsonConverter<VariationKind?>
    {
        /// <summary>
        /// Returns a <see cref="VariationKind"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override VariationKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Only the nullable converter maps a JSON null to null; the non-nullable one throws
            // for it.
            if(reader.TokenType == JsonTokenType.Null) 
                return null;

            var rawValue = reader.GetString();

            var enumValue = rawValue != null ? VariationKindValueConverter.FromStringOrDefault(rawValue) : null;
            if (enumValue != null)
                return (VariationKind)enumValue;

            // An unknown string still throws; it is never mapped to null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the Json value from a nullable <see cref="VariationKind"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationKind"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, VariationKind? variationKind, JsonSerializerOptions options)
        {
            // A null kind is written as an explicit JSON null, never omitted.
            if (variationKind != null)
                writer.WriteStringValue(VariationKindValueConverter.ToJsonValue((VariationKind)variationKind).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
