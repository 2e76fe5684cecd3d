/*
 * Turns ProrateTerms to and from JSON by hand. Read walks the reader token by token and records
 * each known property in an Option, so a missing field can be told apart from a JSON null. It then
 * rejects missing fields before null ones and builds the object through its constructor. Write
 * opens an object and delegates to WriteProperties, which checks the two strings and then writes
 * all seven properties, formatting PeriodEnd with PeriodEndFormat. Read applies none of Validate's
 * range or pattern rules, so a days value of 0 is accepted here.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="ProrateTerms" />
    /// </summary>
    public class ProrateTermsJsonConverter : JsonConverter<ProrateTerms>
    {

        /// <summary>
        /// Gets the _periodEndFormat
        /// </summary>
        public string PeriodEndFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="ProrateTerms" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ProrateTerms Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can tell its own closing token
            // and its own direct properties from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is let through, but property names inside it sit at least two levels
            // deeper, so none match, and reading "[]" ends at the first required-field check with
            // an ArgumentException naming fullMonths.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option, which the checks below treat as never seen;
            // an assignment in the switch marks it as seen even when the JSON value was null.
            Option<int?> fullMonths = default;
            Option<int?> days = default;
            Option<int?> cycleDays = default;
            Option<int?> totalDays = default;
            Option<string?> before = default;
            Option<string?> after = default;
            Option<DateTimeOffset?> periodEnd = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops at the end token that matches the start token at the same depth;
                // end tokens of nested objects or arrays are deeper and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are handled, so names
                // inside nested values, such as those of an unknown object-valued property, are
                // skipped as the loop reads through them.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // A repeated property name overwrites the earlier value, so the last
                    // occurrence wins; unknown names fall to the default case and are ignored.
                    switch (propertyName)
                    {
                        case "fullMonths":
                            // A JSON null is kept as a set Option holding null; any other token
                            // goes to GetInt32, which throws for a non-number token or a number
                            // that is not a whole value within the int range.
                            fullMonths = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "days":
                            days = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "cycleDays":
                            cycleDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "totalDays":
                            totalDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "before":
                            // GetString returns null for a JSON null and throws for a number or
                            // boolean; the null-forgiving operator does not stop a null from being
                            // stored, and the not-nullable check below catches it.
                            before = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "after":
                            after = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "periodEnd":
                            // The date goes through the serializer with the caller's options, so
                            // reading follows whatever DateTimeOffset handling those options
                            // carry. A JSON null makes this non-nullable deserialization throw a
                            // JsonException rather than store null.
                            periodEnd = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // All missing-field checks run before any null check, and each throws
            // ArgumentException naming the field. With {"fullMonths":null} alone, the error names
            // days, because fullMonths counts as present.
            if (!fullMonths.IsSet)
                throw new ArgumentException("Property is required for class ProrateTerms.", nameof(fullMonths));

            if (!days.IsSet)
                throw new ArgumentException("Property is required for class ProrateTerms.", nameof(days));

            if (!cycleDays.IsSet)
                throw new ArgumentException("Property is required for class ProrateTerms.", nameof(cycleDays));

            if (!totalDays.IsSet)
                throw new ArgumentException("Property is required for class ProrateTerms.", nameof(totalDays));

            if (!before.IsSet)
                throw new ArgumentException("Property is required for class ProrateTerms.", nameof(before));

            if (!after.IsSet)
                throw new ArgumentException("Property is required for class ProrateTerms.", nameof(after));

            if (!periodEnd.IsSet)
                throw new ArgumentException("Property is required for class ProrateTerms.", nameof(periodEnd));

            // A field sent as an explicit JSON null passes the presence check but fails here with
            // ArgumentNullException.
            if (fullMonths.IsSet && fullMonths.Value.IsNull())
                throw new ArgumentNullException(nameof(fullMonths), "Property is not nullable for class ProrateTerms.");

            if (days.IsSet && days.Value.IsNull())
                throw new ArgumentNullException(nameof(days), "Property is not nullable for class ProrateTerms.");

            if (cycleDays.IsSet && cycleDays.Value.IsNull())
                throw new ArgumentNullException(nameof(cycleDays), "Property is not nullable for class ProrateTerms.");

            if (totalDays.IsSet && totalDays.Value.IsNull())
                throw new ArgumentNullException(nameof(totalDays), "Property is not nullable for class ProrateTerms.");

            if (before.IsSet && before.Value == null)
                throw new ArgumentNullException(nameof(before), "Property is not nullable for class ProrateTerms.");

            if (after.IsSet && after.Value == null)
                throw new ArgumentNullException(nameof(after), "Property is not nullable for class ProrateTerms.");

            if (periodEnd.IsSet && periodEnd.Value == null)
                throw new ArgumentNullException(nameof(periodEnd), "Property is not nullable for class ProrateTerms.");

            return new ProrateTerms(fullMonths.Value!.Value!, days.Value!.Value!, cycleDays.Value!.Value!, totalDays.Value!.Value!, before.Value!, after.Value!, periodEnd.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ProrateTerms" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prorateTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ProrateTerms prorateTerms, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes no braces of its own, so Write supplies the enclosing object
            // around it.
            WriteProperties(writer, prorateTerms, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ProrateTerms" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prorateTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ProrateTerms prorateTerms, JsonSerializerOptions jsonSerializerOptions)
        {
            // The two strings are checked before any property is written; the four ints and the
            // date are value types and need no check.
            if (prorateTerms.Before == null)
                throw new ArgumentNullException(nameof(prorateTerms.Before), "Property is required for class ProrateTerms.");

            if (prorateTerms.After == null)
                throw new ArgumentNullException(nameof(prorateTerms.After), "Property is required for class ProrateTerms.");

            writer.WriteNumber("fullMonths", prorateTerms.FullMonths);
            writer.WriteNumber("days", prorateTerms.Days);
            writer.WriteNumber("cycleDays", prorateTerms.CycleDays);
            writer.WriteNumber("totalDays", prorateTerms.TotalDays);
            writer.WriteString("before", prorateTerms.Before);
            writer.WriteString("after", prorateTerms.After);
            // PeriodEnd is written as a string in the fixed format with invariant culture, which
            // gives seven fractional-second digits and the K offset specifier. It does not go
            // through the serializer options that Read uses.
            writer.WriteString("periodEnd", prorateTerms.PeriodEnd.ToString(PeriodEndFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
