using System.Text.Json.Serialization;
using System.Text.Json;
using System;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Converts SheetAction to and from the JSON value
    /// </summary>
    public static class SheetActionValueConverter
    {
        /// <summary>
        /// Converts the string value to the SheetAction
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="SheetAction"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static SheetAction FromString(string value)
        {
            // Matching is exact and case-sensitive; "Submit" or " submit" is not recognised.
            if (value.Equals("submit"))
                return SheetAction.Submit;

            if (value.Equals("check"))
                return SheetAction.Check;

            if (value.Equals("approve"))
                return SheetAction.Approve;

            if (value.Equals("return"))
                return SheetAction.Return;

            // Unknown text throws here, while FromStringOrDefault returns null for the same input.
            throw new NotImplementedException($"Could not convert value to type SheetAction: '{value}'");
        }

        /// <summary>
        /// Converts the string value to the SheetAction?
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="SheetAction"/></returns>
        public static SheetAction? FromStringOrDefault(string value)
        {
            if (value.Equals("submit"))
                return SheetAction.Submit;

            if (value.Equals("check"))
                return SheetAction.Check;

            if (value.Equals("approve"))
                return SheetAction.Approve;

            if (value.Equals("return"))
                return SheetAction.Return;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="SheetAction"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>JSON value</returns>
        public static string ToJsonValue(SheetAction value)
        {
            // Each enum member maps to exactly the text accepted by FromString, so values survive
            // a round trip.
            if (value == SheetAction.Submit)
                return "submit";

            if (value == SheetAction.Check)
                return "check";

            if (value == SheetAction.Approve)
                return "approve";

            if (value == SheetAction.Return)
                return "return";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SheetAction" />
    /// </summary>
    public class SheetActionJsonConverter : JsonConverter<SheetAction>
    {
        /// <summary>
        /// Returns a SheetAction from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert">The type being converted</param>
        /// <param name="options">The JsonSerializerOptions</param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SheetAction Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws if the current token is not a string or null, so a numeric value
            // fails before any mapping happens.
            var rawValue = reader.GetString();

            SheetAction? result = rawValue == null
                ? null
                : SheetActionValueConverter.FromStringOrDefault(rawValue);

            // Both a JSON null and unknown text end up as a JsonException, so the serializer
            // reports a format error.
            if (result == null)
                throw new JsonException();

            return (SheetAction)result;
        }

        /// <summary>
        /// Writes the SheetAction to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetAction"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, SheetAction sheetAction, JsonSerializerOptions options)
        {
            writer.WriteStringValue(SheetActionValueConverter.ToJsonValue(sheetAction).ToString());
        }
    }
}
