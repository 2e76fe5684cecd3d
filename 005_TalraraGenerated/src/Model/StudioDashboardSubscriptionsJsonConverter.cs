/*
 * Turns JSON into a StudioDashboardSubscriptions and back, using three integer fields named
 * paying, seatsPaid and seatsUsed. Read walks the token stream once and keeps each of the three
 * top-level properties it meets in an Option, skipping every other property. Only after the
 * closing token does it check that all three were present and non-null, and then it calls the
 * constructor. Write opens an object and hands off to WriteProperties, which emits the three
 * fields in a fixed order; WriteProperties writes no braces, so its caller must already have an
 * object open.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioDashboardSubscriptions" />
    /// </summary>
    public class StudioDashboardSubscriptionsJsonConverter : JsonConverter<StudioDashboardSubscriptions>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioDashboardSubscriptions" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioDashboardSubscriptions Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the loop ends on the closing token at this same depth,
            // and only property names one level deeper belong to this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop can tell which closing token ends this value; an array start is
            // accepted, but no property name sits directly inside an array, so all three fields
            // then stay unset and the checks below throw.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts at default, which the checks below treat as absent; a property
            // present with JSON null becomes a set Option whose Value is null, so missing and null
            // are reported apart.
            Option<int?> paying = default;
            Option<int?> seatsPaid = default;
            Option<int?> seatsUsed = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct members match; in {"paying":1,"x":{"paying":2}} the inner paying is
                // never read, because Skip below consumes the whole value of x.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value, so Deserialize or Skip starts on the
                    // value's first token and leaves the reader on its last, ready for the next
                    // Read.
                    utf8JsonReader.Read();

                    // Names are matched case-sensitively; if a name repeats, the later value
                    // replaces the earlier one.
                    switch (localVarJsonPropertyName)
                    {
                        case "paying":
                            paying = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seatsPaid":
                            seatsPaid = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seatsUsed":
                            seatsUsed = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Checks run field by field in order, so only the first problem is reported:
            // {"paying":null} alone throws ArgumentNullException for paying rather than the
            // missing-property error for seatsPaid.
            if (!paying.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardSubscriptions.", nameof(paying));

            if (paying.IsSet && paying.Value == null)
                throw new ArgumentNullException(nameof(paying), "Property is not nullable for class StudioDashboardSubscriptions.");

            if (!seatsPaid.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardSubscriptions.", nameof(seatsPaid));

            if (seatsPaid.IsSet && seatsPaid.Value == null)
                throw new ArgumentNullException(nameof(seatsPaid), "Property is not nullable for class StudioDashboardSubscriptions.");

            if (!seatsUsed.IsSet)
                throw new ArgumentException("Property is required for class StudioDashboardSubscriptions.", nameof(seatsUsed));

            if (seatsUsed.IsSet && seatsUsed.Value == null)
                throw new ArgumentNullException(nameof(seatsUsed), "Property is not nullable for class StudioDashboardSubscriptions.");

            // The checks above ensure each Option is set with a non-null int, which the
            // null-forgiving unwraps rely on.
            StudioDashboardSubscriptions result = new StudioDashboardSubscriptions(paying.Value!.Value, seatsPaid.Value!.Value, seatsUsed.Value!.Value);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StudioDashboardSubscriptions" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDashboardSubscriptions"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioDashboardSubscriptions studioDashboardSubscriptions, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioDashboardSubscriptions, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioDashboardSubscriptions" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDashboardSubscriptions"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioDashboardSubscriptions studioDashboardSubscriptions, JsonSerializerOptions jsonSerializerOptions)
        {
            // Values go through JsonSerializer with the caller's options, so any converters
            // registered there apply to them.
            writer.WritePropertyName("paying");
            JsonSerializer.Serialize(writer, studioDashboardSubscriptions.Paying, jsonSerializerOptions);
            writer.WritePropertyName("seatsPaid");
            JsonSerializer.Serialize(writer, studioDashboardSubscriptions.SeatsPaid, jsonSerializerOptions);
            writer.WritePropertyName("seatsUsed");
            JsonSerializer.Serialize(writer, studioDashboardSubscriptions.SeatsUsed, jsonSerializerOptions);
        }
    }
}
