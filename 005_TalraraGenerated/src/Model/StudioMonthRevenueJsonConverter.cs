/*
 * Converts StudioMonthRevenue to and from JSON with System.Text.Json. Read scans the keys directly
 * inside one object and collects the five string fields into Options. It then requires each field
 * to be present and non-null before it calls the constructor. Write opens an object, and
 * WriteProperties rejects any null field before it writes all five as JSON strings. Neither
 * direction applies the length and digit patterns that the model's Validate checks.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{
    /// <summary>
    /// A Json converter for type <see cref="StudioMonthRevenue" />
    /// </summary>
    public class StudioMonthRevenueJsonConverter : JsonConverter<StudioMonthRevenue>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioMonthRevenue" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioMonthRevenue Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The start depth; only keys one level below it are read, so keys inside nested values
            // of unknown keys are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on an opening token; anything else throws JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset until its key is seen, and set with null when the JSON value is null, so the
            // checks after the loop can tell a missing key from a null one.
            Option<string?> month = default;
            Option<string?> received = default;
            Option<string?> returned = default;
            Option<string?> gateway = default;
            Option<string?> net = default;

            // Runs token by token until the closing token that matches the start token, at the
            // start depth.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For an array start no key is ever at the checked depth, so the loop ends with
                // all fields unset and the month check throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys are matched exactly and case-sensitively; a repeated key overwrites its
                // earlier value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value so the switch can read the value in place.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "month":
                            // GetString returns null for a JSON null and throws for numbers or
                            // other non-string tokens, so an amount sent as a number is rejected
                            // rather than converted.
                            month = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "received":
                            received = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "returned":
                            returned = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "gateway":
                            gateway = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "net":
                            net = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown keys are dropped without reading their values into any field.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run in order before any null check, so a missing month is reported
            // even if a later field is null; they throw ArgumentException, not JsonException.
            if (!month.IsSet)
                throw new ArgumentException("Property is required for class StudioMonthRevenue.", nameof(month));

            if (!received.IsSet)
                throw new ArgumentException("Property is required for class StudioMonthRevenue.", nameof(received));

            if (!returned.IsSet)
                throw new ArgumentException("Property is required for class StudioMonthRevenue.", nameof(returned));

            if (!gateway.IsSet)
                throw new ArgumentException("Property is required for class StudioMonthRevenue.", nameof(gateway));

            if (!net.IsSet)
                throw new ArgumentException("Property is required for class StudioMonthRevenue.", nameof(net));

            // A key that is present with a null value fails here with ArgumentNullException.
            if (month.IsSet && month.Value == null)
                throw new ArgumentNullException(nameof(month), "Property is not nullable for class StudioMonthRevenue.");

            if (received.IsSet && received.Value == null)
                throw new ArgumentNullException(nameof(received), "Property is not nullable for class StudioMonthRevenue.");

            if (returned.IsSet && returned.Value == null)
                throw new ArgumentNullException(nameof(returned), "Property is not nullable for class StudioMonthRevenue.");

            if (gateway.IsSet && gateway.Value == null)
                throw new ArgumentNullException(nameof(gateway), "Property is not nullable for class StudioMonthRevenue.");

            if (net.IsSet && net.Value == null)
                throw new ArgumentNullException(nameof(net), "Property is not nullable for class StudioMonthRevenue.");

            // All five values are known to be non-null at this point; the constructor only assigns
            // them.
            return new StudioMonthRevenue(month.Value!, received.Value!, returned.Value!, gateway.Value!, net.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="StudioMonthRevenue" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioMonthRevenue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            StudioMonthRevenue studioMonthRevenue,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write always emits exactly one object around the members that WriteProperties
            // writes.
            writer.WriteStartObject();

            WriteProperties(writer, studioMonthRevenue, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioMonthRevenue" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioMonthRevenue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            StudioMonthRevenue studioMonthRevenue,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All five fields are checked before the first WriteString, so a null in any of them
            // throws before any member of this object is written.
            if (studioMonthRevenue.Month == null)
                throw new ArgumentNullException(nameof(studioMonthRevenue.Month), "Property is required for class StudioMonthRevenue.");

            if (studioMonthRevenue.Received == null)
                throw new ArgumentNullException(nameof(studioMonthRevenue.Received), "Property is required for class StudioMonthRevenue.");

            if (studioMonthRevenue.Returned == null)
                throw new ArgumentNullException(nameof(studioMonthRevenue.Returned), "Property is required for class StudioMonthRevenue.");

            if (studioMonthRevenue.Gateway == null)
                throw new ArgumentNullException(nameof(studioMonthRevenue.Gateway), "Property is required for class StudioMonthRevenue.");

            if (studioMonthRevenue.Net == null)
                throw new ArgumentNullException(nameof(studioMonthRevenue.Net), "Property is required for class StudioMonthRevenue.");

            // The values are written as JSON strings exactly as stored; for example, "-1250" stays
            // a quoted string and is not turned into a number.
            writer.WriteString("month", studioMonthRevenue.Month);
            writer.WriteString("received", studioMonthRevenue.Received);
            writer.WriteString("returned", studioMonthRevenue.Returned);
            writer.WriteString("gateway", studioMonthRevenue.Gateway);
            writer.WriteString("net", studioMonthRevenue.Net);
        }
    }
}
