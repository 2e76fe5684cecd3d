/*
 * Converts StudioMetrics to and from JSON with System.Text.Json. Read walks the tokens of one
 * object and keeps only the keys that sit directly inside it. It stores each known value in an
 * Option, which keeps "missing" apart from "present but null". Once the closing brace is reached,
 * every field must be present and non-null, or Read throws before it builds the model. Write opens
 * an object and hands over to WriteProperties. WriteProperties writes asOf as formatted text and
 * the counts as numbers, then passes the revenue list back to JsonSerializer with the same
 * options.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{
    /// <summary>
    /// A Json converter for type <see cref="StudioMetrics" />
    /// </summary>
    public class StudioMetricsJsonConverter : JsonConverter<StudioMetrics>
    {
        /// <summary>
        /// The format to use to serialize AsOf
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="StudioMetrics" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioMetrics Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the start token; keys of this object sit exactly one level deeper, and
            // that is how the loop tells them from keys inside nested values. For example, an
            // object opened at depth 0 has its keys read at depth 1, while keys inside revenue
            // items are at depth 3 and are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token; a bare null, number or string ends
            // in JsonException before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so that the loop stops only on the closing token that matches it, at the
            // start depth.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts unset, with IsSet false; set-with-null is a separate state, so
            // the checks after the loop can report a missing key and a JSON null differently.
            Option<DateTimeOffset?> asOf = default;
            Option<int?> signups = default;
            Option<int?> verified = default;
            Option<int?> activated = default;
            Option<int?> active = default;
            Option<int?> paying = default;
            Option<int?> trials = default;
            Option<int?> granted = default;
            Option<int?> inGrace = default;
            Option<int?> readOnly = default;
            Option<int?> suspended = default;
            Option<int?> seatsUsed = default;
            Option<int?> seatsPaid = default;
            Option<int?> churned30 = default;
            Option<int?> trialsEnded = default;
            Option<int?> trialsConverted = default;
            Option<List<StudioMonthRevenue>?> revenue = default;

            // Each Read advances one token. Values of unknown keys are never skipped explicitly;
            // their inner tokens fail the depth test and pass by on later iterations.
            while (utf8JsonReader.Read())
            {
                // A closing brace at the start depth ends this object; closing braces of nested
                // values are deeper and do not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When the start token is an array, no key can appear one level below it, so every
                // field stays unset and the required check for asOf throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys exactly one level below the start token are handled, so same-named
                // keys inside nested objects never overwrite these fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value; after the switch the reader rests on the
                    // value's last token, so the next Read reaches the following key.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive on these literal names and does not use
                    // any naming policy from the options. If a key repeats, the later value
                    // overwrites the earlier one.
                    switch (propertyName)
                    {
                        case "asOf":
                            // JsonSerializer reads the whole value using the given options; a JSON
                            // null fails there because the target type is the non-nullable
                            // DateTimeOffset.
                            asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "signups":
                            // A JSON null is stored as set-but-null for the null check after the
                            // loop. A non-number token, or a number such as 1.5 or 3000000000 that
                            // does not fit an int, makes GetInt32 throw instead.
                            signups = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "verified":
                            verified = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "activated":
                            activated = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "active":
                            active = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "paying":
                            paying = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "trials":
                            trials = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "granted":
                            granted = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "inGrace":
                            inGrace = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "readOnly":
                            readOnly = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "suspended":
                            suspended = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "seatsUsed":
                            seatsUsed = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "seatsPaid":
                            seatsPaid = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "churned30":
                            churned30 = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "trialsEnded":
                            trialsEnded = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "trialsConverted":
                            trialsConverted = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "revenue":
                            // Each item goes through whatever converter the options hold for
                            // StudioMonthRevenue. The call leaves the reader on the array's
                            // closing bracket, so the outer loop never sees the item keys.
                            revenue = new Option<List<StudioMonthRevenue>?>(JsonSerializer.Deserialize<List<StudioMonthRevenue>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are accepted and dropped; their values are not read into
                        // any field.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run first, in declaration order, so when several keys are missing
            // only the first is named, for example asOf before signups. The failure is an
            // ArgumentException, not a JsonException.
            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(asOf));

            if (!signups.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(signups));

            if (!verified.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(verified));

            if (!activated.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(activated));

            if (!active.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(active));

            if (!paying.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(paying));

            if (!trials.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(trials));

            if (!granted.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(granted));

            if (!inGrace.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(inGrace));

            if (!readOnly.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(readOnly));

            if (!suspended.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(suspended));

            if (!seatsUsed.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(seatsUsed));

            if (!seatsPaid.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(seatsPaid));

            if (!churned30.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(churned30));

            if (!trialsEnded.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(trialsEnded));

            if (!trialsConverted.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(trialsConverted));

            if (!revenue.IsSet)
                throw new ArgumentException("Property is required for class StudioMetrics.", nameof(revenue));

            // Null checks run after all presence checks; a key that is present but null, such as
            // "signups": null, fails here with ArgumentNullException.
            if (asOf.IsSet && asOf.Value == null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class StudioMetrics.");

            if (signups.IsSet && signups.Value == null)
                throw new ArgumentNullException(nameof(signups), "Property is not nullable for class StudioMetrics.");

            if (verified.IsSet && verified.Value == null)
                throw new ArgumentNullException(nameof(verified), "Property is not nullable for class StudioMetrics.");

            if (activated.IsSet && activated.Value == null)
                throw new ArgumentNullException(nameof(activated), "Property is not nullable for class StudioMetrics.");

            if (active.IsSet && active.Value == null)
                throw new ArgumentNullException(nameof(active), "Property is not nullable for class StudioMetrics.");

            if (paying.IsSet && paying.Value == null)
                throw new ArgumentNullException(nameof(paying), "Property is not nullable for class StudioMetrics.");

            if (trials.IsSet && trials.Value == null)
                throw new ArgumentNullException(nameof(trials), "Property is not nullable for class StudioMetrics.");

            if (granted.IsSet && granted.Value == null)
                throw new ArgumentNullException(nameof(granted), "Property is not nullable for class StudioMetrics.");

            if (inGrace.IsSet && inGrace.Value == null)
                throw new ArgumentNullException(nameof(inGrace), "Property is not nullable for class StudioMetrics.");

            if (readOnly.IsSet && readOnly.Value == null)
                throw new ArgumentNullException(nameof(readOnly), "Property is not nullable for class StudioMetrics.");

            if (suspended.IsSet && suspended.Value == null)
                throw new ArgumentNullException(nameof(suspended), "Property is not nullable for class StudioMetrics.");

            if (seatsUsed.IsSet && seatsUsed.Value == null)
                throw new ArgumentNullException(nameof(seatsUsed), "Property is not nullable for class StudioMetrics.");

            if (seatsPaid.IsSet && seatsPaid.Value == null)
                throw new ArgumentNullException(nameof(seatsPaid), "Property is not nullable for class StudioMetrics.");

            if (churned30.IsSet && churned30.Value == null)
                throw new ArgumentNullException(nameof(churned30), "Property is not nullable for class StudioMetrics.");

            if (trialsEnded.IsSet && trialsEnded.Value == null)
                throw new ArgumentNullException(nameof(trialsEnded), "Property is not nullable for class StudioMetrics.");

            if (trialsConverted.IsSet && trialsConverted.Value == null)
                throw new ArgumentNullException(nameof(trialsConverted), "Property is not nullable for class StudioMetrics.");

            if (revenue.IsSet && revenue.Value == null)
                throw new ArgumentNullException(nameof(revenue), "Property is not nullable for class StudioMetrics.");

            // After both sets of checks every Option holds a non-null value. Value!.Value
            // therefore unwraps the Option and then the nullable int or DateTimeOffset, while
            // revenue needs only the first step because the list is a reference type.
            return new StudioMetrics(asOf.Value!.Value,signups.Value!.Value,verified.Value!.Value,activated.Value!.Value,active.Value!.Value,paying.Value!.Value,trials.Value!.Value,granted.Value!.Value,inGrace.Value!.Value,readOnly.Value!.Value,suspended.Value!.Value,seatsUsed.Value!.Value,seatsPaid.Value!.Value,churned30.Value!.Value,trialsEnded.Value!.Value,trialsConverted.Value!.Value,revenue.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="StudioMetrics" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioMetrics"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            StudioMetrics studioMetrics,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write always produces exactly one JSON object around the members that
            // WriteProperties emits.
            writer.WriteStartObject();

            // WriteProperties writes only the members, so it can also add them to an object that a
            // caller has already opened.
            WriteProperties(writer, studioMetrics, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioMetrics" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioMetrics"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            StudioMetrics studioMetrics,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Revenue is the only member checked for null; the check runs before any member is
            // written, so a null list adds no partial members after the opening brace.
            if (studioMetrics.Revenue == null)
                throw new ArgumentNullException(nameof(studioMetrics.Revenue), "Property is required for class StudioMetrics.");

            // Formatted by hand with AsOfFormat and the invariant culture instead of through the
            // options, so the text has seven fractional-second digits and the offset, and does not
            // depend on the current culture.
            writer.WriteString("asOf", studioMetrics.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));
            // Counts are written as JSON numbers in a fixed order; Read accepts them in any order.
            writer.WriteNumber("signups", studioMetrics.Signups);
            writer.WriteNumber("verified", studioMetrics.Verified);
            writer.WriteNumber("activated", studioMetrics.Activated);
            writer.WriteNumber("active", studioMetrics.Active);
            writer.WriteNumber("paying", studioMetrics.Paying);
            writer.WriteNumber("trials", studioMetrics.Trials);
            writer.WriteNumber("granted", studioMetrics.Granted);
            writer.WriteNumber("inGrace", studioMetrics.InGrace);
            writer.WriteNumber("readOnly", studioMetrics.ReadOnly);
            writer.WriteNumber("suspended", studioMetrics.Suspended);
            writer.WriteNumber("seatsUsed", studioMetrics.SeatsUsed);
            writer.WriteNumber("seatsPaid", studioMetrics.SeatsPaid);
            writer.WriteNumber("churned30", studioMetrics.Churned30);
            writer.WriteNumber("trialsEnded", studioMetrics.TrialsEnded);
            writer.WriteNumber("trialsConverted", studioMetrics.TrialsConverted);

            // The name is written first; JsonSerializer then writes the list value with the same
            // options, so each item uses the StudioMonthRevenue converter registered there.
            writer.WritePropertyName("revenue");
            JsonSerializer.Serialize(writer, studioMetrics.Revenue, jsonSerializerOptions);
        }
    }
}
