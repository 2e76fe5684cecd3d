/*
 * Converts the StudioToday aggregate, which holds five lists of StudioTodayItem, to and from JSON.
 * Read scans the properties of one object and hands each list to JsonSerializer with the caller's
 * options. The elements therefore go through whatever converter those options use for
 * StudioTodayItem, and each result is recorded in an Option. All five keys are required and none
 * may be null, both when reading and when writing. WriteProperties serializes the lists in a fixed
 * order between the braces that Write supplies.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioToday" />
    /// </summary>
    public class StudioTodayJsonConverter : JsonConverter<StudioToday>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioToday" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioToday Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the matching closing token and accepts
            // only property names one level deeper, so keys inside the item objects are not
            // mistaken for top-level keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on the opening token; a scalar value raises
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each list stays unset until its key is read; if a key appears twice, only its last
            // value is kept.
            Option<List<StudioTodayItem>?> tickets = default;
            Option<List<StudioTodayItem>?> renewals = default;
            Option<List<StudioTodayItem>?> expiringCodes = default;
            Option<List<StudioTodayItem>?> failedPayments = default;
            Option<List<StudioTodayItem>?> inGrace = default;

            while (utf8JsonReader.Read())
            {
                // Closing tokens of nested item objects and arrays have a greater depth, so they
                // do not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances onto the value; for a list this is its StartArray token, which
                    // Deserialize consumes up to the matching EndArray.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "tickets":
                            // Deserialize reads the whole array and leaves the reader on its
                            // closing bracket, so the outer loop resumes after it. A JSON null
                            // yields a null list, an empty array yields an empty list, and a
                            // failure in any item propagates out of Read.
                            tickets = new Option<List<StudioTodayItem>?>(JsonSerializer.Deserialize<List<StudioTodayItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "renewals":
                            renewals = new Option<List<StudioTodayItem>?>(JsonSerializer.Deserialize<List<StudioTodayItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "expiringCodes":
                            expiringCodes = new Option<List<StudioTodayItem>?>(JsonSerializer.Deserialize<List<StudioTodayItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "failedPayments":
                            failedPayments = new Option<List<StudioTodayItem>?>(JsonSerializer.Deserialize<List<StudioTodayItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "inGrace":
                            inGrace = new Option<List<StudioTodayItem>?>(JsonSerializer.Deserialize<List<StudioTodayItem>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are skipped: the outer loop passes over their value tokens,
                        // and property names inside them fail the depth test.
                        default:
                            break;
                    }
                }
            }

            // A missing list key throws ArgumentException naming it. For example, an object with
            // tickets, renewals, expiringCodes and failedPayments but no inGrace fails on inGrace.
            if (tickets.IsUnset)
                throw new ArgumentException("Property is required for class StudioToday.", nameof(tickets));

            if (renewals.IsUnset)
                throw new ArgumentException("Property is required for class StudioToday.", nameof(renewals));

            if (expiringCodes.IsUnset)
                throw new ArgumentException("Property is required for class StudioToday.", nameof(expiringCodes));

            if (failedPayments.IsUnset)
                throw new ArgumentException("Property is required for class StudioToday.", nameof(failedPayments));

            if (inGrace.IsUnset)
                throw new ArgumentException("Property is required for class StudioToday.", nameof(inGrace));

            // A key present with JSON null throws ArgumentNullException, while an empty array
            // passes, so the constructed model receives only non-null lists.
            if (tickets.IsSet && tickets.Value == null)
                throw new ArgumentNullException(nameof(tickets), "Property is not nullable for class StudioToday.");

            if (renewals.IsSet && renewals.Value == null)
                throw new ArgumentNullException(nameof(renewals), "Property is not nullable for class StudioToday.");

            if (expiringCodes.IsSet && expiringCodes.Value == null)
                throw new ArgumentNullException(nameof(expiringCodes), "Property is not nullable for class StudioToday.");

            if (failedPayments.IsSet && failedPayments.Value == null)
                throw new ArgumentNullException(nameof(failedPayments), "Property is not nullable for class StudioToday.");

            if (inGrace.IsSet && inGrace.Value == null)
                throw new ArgumentNullException(nameof(inGrace), "Property is not nullable for class StudioToday.");

            // Arguments are positional and must match the constructor's order of tickets,
            // renewals, expiringCodes, failedPayments and inGrace.
            return new StudioToday(tickets.Value!, renewals.Value!, expiringCodes.Value!, failedPayments.Value!, inGrace.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="StudioToday" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioToday"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioToday studioToday, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces; WriteProperties writes only the members and can be reused
            // inside an object opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, studioToday, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="StudioToday" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioToday"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioToday studioToday, JsonSerializerOptions jsonSerializerOptions)
        {
            // All five lists are checked before anything is written, so a null list throws before
            // any member is emitted.
            if (studioToday.Tickets == null)
                throw new ArgumentNullException(nameof(studioToday.Tickets), "Property is required for class StudioToday.");

            if (studioToday.Renewals == null)
                throw new ArgumentNullException(nameof(studioToday.Renewals), "Property is required for class StudioToday.");

            if (studioToday.ExpiringCodes == null)
                throw new ArgumentNullException(nameof(studioToday.ExpiringCodes), "Property is required for class StudioToday.");

            if (studioToday.FailedPayments == null)
                throw new ArgumentNullException(nameof(studioToday.FailedPayments), "Property is required for class StudioToday.");

            if (studioToday.InGrace == null)
                throw new ArgumentNullException(nameof(studioToday.InGrace), "Property is required for class StudioToday.");

            // Each list is written as a property name followed by JsonSerializer.Serialize with
            // the same options, so its items go through whatever converter those options use for
            // StudioTodayItem. Key order is fixed: tickets, renewals, expiringCodes,
            // failedPayments, inGrace.
            writer.WritePropertyName("tickets");
            JsonSerializer.Serialize(writer, studioToday.Tickets, jsonSerializerOptions);
            writer.WritePropertyName("renewals");
            JsonSerializer.Serialize(writer, studioToday.Renewals, jsonSerializerOptions);
            writer.WritePropertyName("expiringCodes");
            JsonSerializer.Serialize(writer, studioToday.ExpiringCodes, jsonSerializerOptions);
            writer.WritePropertyName("failedPayments");
            JsonSerializer.Serialize(writer, studioToday.FailedPayments, jsonSerializerOptions);
            writer.WritePropertyName("inGrace");
            JsonSerializer.Serialize(writer, studioToday.InGrace, jsonSerializerOptions);
        }
    }
}
