/*
 * Converts ProratedOffer to and from JSON with a depth-guarded token walk. Only available and
 * options are required; refusal, text, periodEnd and daysLeft may be left out. Read passes those
 * four to the constructor as Options, so whether each was present carries into the object.
 * WriteProperties consults the same Options to decide which keys to emit. periodEnd is the only
 * field that may also be null, both when read and when written.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="ProratedOffer" />
    /// </summary>
    public class ProratedOfferJsonConverter : JsonConverter<ProratedOffer>
    {

        /// <summary>
        /// Gets the _periodEndFormat
        /// </summary>
        public string PeriodEndFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="ProratedOffer" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ProratedOffer Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks which end token closes this value and which property names
            // belong directly to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field stays a default Option, counted as absent, until its name is met; a later
            // duplicate replaces an earlier one.
            Option<Boolean?> available = default;
            Option<List<ProratedOption>?> options = default;
            Option<String?> refusal = default;
            Option<String?> text = default;
            Option<DateTimeOffset?> periodEnd = default;
            Option<int?> daysLeft = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "available":
                            // GetBoolean accepts only true or false tokens and throws
                            // InvalidOperationException otherwise, so a quoted "true" fails here.
                            available = new Option<Boolean?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "options":
                            // The list and each element are read through the serializer with the
                            // caller's options, so elements use whatever ProratedOption handling
                            // those options provide. A JSON null yields a null list, which the
                            // check below stops.
                            options = new Option<List<ProratedOption>?>(JsonSerializer.Deserialize<List<ProratedOption>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "refusal":
                            // A JSON null here stores null, which the not-nullable check rejects,
                            // while a missing refusal or text simply stays unset.
                            refusal = new Option<String?>(utf8JsonReader.GetString()!);
                            break;
                        case "text":
                            text = new Option<String?>(utf8JsonReader.GetString()!);
                            break;
                        case "periodEnd":
                            // Unlike the other fields, periodEnd is read as a nullable date, so a
                            // JSON null is kept as a set Option holding null and no check below
                            // rejects it.
                            periodEnd = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "daysLeft":
                            daysLeft = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only available and options are required; a body such as {"available":true} fails
            // here with an ArgumentException naming options.
            if (!available.IsSet)
                throw new ArgumentException("Property is required for class ProratedOffer.", nameof(available));

            if (!options.IsSet)
                throw new ArgumentException("Property is required for class ProratedOffer.", nameof(options));

            if (available.IsSet && available.Value.IsNull())
                throw new ArgumentNullException(nameof(available), "Property is not nullable for class ProratedOffer.");

            if (options.IsSet && options.Value == null)
                throw new ArgumentNullException(nameof(options), "Property is not nullable for class ProratedOffer.");

            if (refusal.IsSet && refusal.Value == null)
                throw new ArgumentNullException(nameof(refusal), "Property is not nullable for class ProratedOffer.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class ProratedOffer.");

            // daysLeft may be absent but, when present, may not be null; no range is checked here.
            if (daysLeft.IsSet && daysLeft.Value.IsNull())
                throw new ArgumentNullException(nameof(daysLeft), "Property is not nullable for class ProratedOffer.");

            // The optional fields go in as Options rather than plain values, carrying their
            // present or absent state into the object.
            return new ProratedOffer(available.Value!.Value!, options.Value!, refusal, text, periodEnd, daysLeft);
        }

        /// <summary>
        /// Serializes a <see cref="ProratedOffer" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="proratedOffer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ProratedOffer proratedOffer, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, proratedOffer, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ProratedOffer" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="proratedOffer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ProratedOffer proratedOffer, JsonSerializerOptions jsonSerializerOptions)
        {
            // Options must be non-null, and refusal or text must be non-null only when marked
            // present; these checks run before any property is written.
            if (proratedOffer.Options == null)
                throw new ArgumentNullException(nameof(proratedOffer.Options), "Property is required for class ProratedOffer.");

            if (proratedOffer.RefusalOption.IsSet && proratedOffer.Refusal == null)
                throw new ArgumentNullException(nameof(proratedOffer.Refusal), "Property is required for class ProratedOffer.");

            if (proratedOffer.TextOption.IsSet && proratedOffer.Text == null)
                throw new ArgumentNullException(nameof(proratedOffer.Text), "Property is required for class ProratedOffer.");

            writer.WriteBoolean("available", proratedOffer.Available);

            writer.WritePropertyName("options");
            // The property name is written by hand, and then the list goes through the serializer
            // with the same options.
            JsonSerializer.Serialize(writer, proratedOffer.Options, jsonSerializerOptions);

            // Optional strings are written only when their Option is set, so a field absent on
            // read stays absent on write.
            if (proratedOffer.RefusalOption.IsSet)
                writer.WriteString("refusal", proratedOffer.Refusal);

            if (proratedOffer.TextOption.IsSet)
                writer.WriteString("text", proratedOffer.Text);

            // A set periodEnd that holds a value is written in the fixed invariant-culture format,
            // and a set one that holds null is written as JSON null. An unset one is left out.
            if (proratedOffer.PeriodEndOption.IsSet)
                if (proratedOffer.PeriodEnd != null)
                    writer.WriteString("periodEnd", proratedOffer.PeriodEnd.Value.ToString(PeriodEndFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("periodEnd");

            if (proratedOffer.DaysLeftOption.IsSet)
                writer.WriteNumber("daysLeft", proratedOffer.DaysLeftOption.Value!.Value);
        }
    }
}
