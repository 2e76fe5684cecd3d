/*
 * Converts OfficePrices to and from JSON. Read scans one object for the three price strings and
 * the quoted flag, ignoring any other names, and keeps each in an Option. It then requires all
 * four to be present and non-null before calling the constructor. Write opens the object and hands
 * the body to WriteProperties. WriteProperties checks the three strings for null and then writes
 * all four values as plain JSON strings and a boolean.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="OfficePrices" />
    /// </summary>
    public class OfficePricesJsonConverter : JsonConverter<OfficePrices>
    {

        /// <summary>
        /// Deserializes json to <see cref="OfficePrices" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override OfficePrices Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's property names sit one level below this depth, and its closing token
            // at it. Deeper tokens belong to nested values and are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> seat = default;
            Option<string?> pack = default;
            Option<string?> single = default;
            // The flag is read as a nullable bool so that a JSON null is held and reported later,
            // instead of turning into false.
            Option<bool?> quoted = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly under the start token count. The extra Read moves onto the
                // value that the switch consumes. A repeated name overwrites the earlier value, so
                // the last one wins.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "seat":
                            // GetString throws InvalidOperationException for a number or other
                            // non-string token. Read does not apply the digits-only pattern that
                            // OfficePrices checks in Validate, so a value such as "12a" is
                            // accepted here.
                            seat = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "pack":
                            pack = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "single":
                            single = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "quoted":
                            // A JSON null is stored as null. true or false go through GetBoolean,
                            // and any other token type makes GetBoolean throw
                            // InvalidOperationException.
                            quoted = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Every presence check runs before any null check. For example,
            // {"seat":null,"pack":"1"} raises ArgumentException naming single, rather than the
            // null error for seat.
            if (!seat.IsSet)
                throw new ArgumentException("Property is required for class OfficePrices.", nameof(seat));

            if (!pack.IsSet)
                throw new ArgumentException("Property is required for class OfficePrices.", nameof(pack));

            if (!single.IsSet)
                throw new ArgumentException("Property is required for class OfficePrices.", nameof(single));

            if (!quoted.IsSet)
                throw new ArgumentException("Property is required for class OfficePrices.", nameof(quoted));

            // An explicit null for a required property raises ArgumentNullException, which is a
            // different exception from a missing one.
            if (seat.IsSet && seat.Value == null)
                throw new ArgumentNullException(nameof(seat), "Property is not nullable for class OfficePrices.");

            if (pack.IsSet && pack.Value == null)
                throw new ArgumentNullException(nameof(pack), "Property is not nullable for class OfficePrices.");

            if (single.IsSet && single.Value == null)
                throw new ArgumentNullException(nameof(single), "Property is not nullable for class OfficePrices.");

            if (quoted.IsSet && quoted.Value == null)
                throw new ArgumentNullException(nameof(quoted), "Property is not nullable for class OfficePrices.");
            

            // quoted.Value!.Value! unwraps first the Option and then the Nullable<bool>; the
            // checks above ensure both layers hold a value.
            return new OfficePrices(seat.Value!, pack.Value!, single.Value!, quoted.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="OfficePrices" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="officePrices"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OfficePrices officePrices, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the pairs, so Write supplies the surrounding braces.
            WriteProperties(writer, officePrices, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="OfficePrices" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="officePrices"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OfficePrices officePrices, JsonSerializerOptions jsonSerializerOptions)
        {
            // The three string checks run before any pair is written by this method. Quoted is a
            // plain bool and needs no check.
            if (officePrices.Seat == null)
                throw new ArgumentNullException(nameof(officePrices.Seat), "Property is required for class OfficePrices.");

            if (officePrices.Pack == null)
                throw new ArgumentNullException(nameof(officePrices.Pack), "Property is required for class OfficePrices.");

            if (officePrices.Single == null)
                throw new ArgumentNullException(nameof(officePrices.Single), "Property is required for class OfficePrices.");

            writer.WriteString("seat", officePrices.Seat);
            writer.WriteString("pack", officePrices.Pack);
            writer.WriteString("single", officePrices.Single);
            // Quoted is always written, including when it is false.
            writer.WriteBoolean("quoted", officePrices.Quoted);
        }
    }
}
