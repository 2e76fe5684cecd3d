/*
 * Converts StudioRenewalNotice to and from JSON with System.Text.Json. Read gathers five named
 * properties into Option holders and builds the notice only when every one is present and
 * non-null. Write opens an object and hands the body to WriteProperties, which writes the same
 * five properties in a fixed order. Neither method keeps state between calls.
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
    /// A Json converter for type <see cref="StudioRenewalNotice" />
    /// </summary>
    public class StudioRenewalNoticeJsonConverter : JsonConverter<StudioRenewalNotice>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioRenewalNotice" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioRenewalNotice Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token; the loop stops only at the closing token at this same
            // depth, so the end of a nested object or array inside a value cannot end the read
            // early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other start token, such as a bare string, number or null, is rejected before any
            // further token is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder stays at its default until its name is read. The checks after the loop
            // treat an unset holder as a missing property, which keeps an absent key apart from an
            // explicit JSON null.
            Option<string?> kind = default;
            Option<DateTimeOffset?> periodEnd = default;
            Option<int?> recipients = default;
            Option<int?> mailed = default;
            Option<DateTimeOffset?> sentAt = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // With an array start the loop runs to the matching EndArray. No property name
                // sits directly inside an array, so nothing is captured and the first required
                // check fails on kind.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start token belong to this object; for an object
                // starting at depth 0, its own names are read at depth 1.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, which is where Deserialize and Skip both expect
                    // to begin.
                    utf8JsonReader.Read();

                    // Names are matched exactly and case-sensitively. A repeated name overwrites
                    // the earlier value, so {"mailed":1,"mailed":2} ends with 2.
                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            kind = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "periodEnd":
                            periodEnd = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "recipients":
                            // A value of the wrong JSON type, such as a string here, makes
                            // JsonSerializer throw JsonException before any required check runs.
                            recipients = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "mailed":
                            mailed = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sentAt":
                            sentAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown properties are skipped together with any nested content, so
                            // they are dropped and not kept on the result.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Checks run in declaration order and the first failure throws. A payload lacking only
            // mailed raises ArgumentException naming mailed; these failures are ArgumentException
            // types, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewalNotice.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class StudioRenewalNotice.");

            if (!periodEnd.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewalNotice.", nameof(periodEnd));

            if (periodEnd.IsSet && periodEnd.Value == null)
                throw new ArgumentNullException(nameof(periodEnd), "Property is not nullable for class StudioRenewalNotice.");

            if (!recipients.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewalNotice.", nameof(recipients));

            if (recipients.IsSet && recipients.Value == null)
                throw new ArgumentNullException(nameof(recipients), "Property is not nullable for class StudioRenewalNotice.");

            if (!mailed.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewalNotice.", nameof(mailed));

            if (mailed.IsSet && mailed.Value == null)
                throw new ArgumentNullException(nameof(mailed), "Property is not nullable for class StudioRenewalNotice.");

            if (!sentAt.IsSet)
                throw new ArgumentException("Property is required for class StudioRenewalNotice.", nameof(sentAt));

            if (sentAt.IsSet && sentAt.Value == null)
                throw new ArgumentNullException(nameof(sentAt), "Property is not nullable for class StudioRenewalNotice.");

            // The checks above guarantee a value in every holder, so the null-forgiving operators
            // and .Value unwrap the nullable DateTimeOffset and int values to plain values for the
            // constructor.
            StudioRenewalNotice result = new StudioRenewalNotice(kind.Value!, periodEnd.Value!.Value, recipients.Value!.Value, mailed.Value!.Value, sentAt.Value!.Value);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StudioRenewalNotice" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioRenewalNotice"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioRenewalNotice studioRenewalNotice, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioRenewalNotice, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioRenewalNotice" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioRenewalNotice"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioRenewalNotice studioRenewalNotice, JsonSerializerOptions jsonSerializerOptions)
        {
            // Names are written as literals, so the options' naming policy does not change them,
            // while each value is formatted through the same options.
            writer.WritePropertyName("kind");
            JsonSerializer.Serialize(writer, studioRenewalNotice.Kind, jsonSerializerOptions);
            writer.WritePropertyName("periodEnd");
            JsonSerializer.Serialize(writer, studioRenewalNotice.PeriodEnd, jsonSerializerOptions);
            writer.WritePropertyName("recipients");
            JsonSerializer.Serialize(writer, studioRenewalNotice.Recipients, jsonSerializerOptions);
            writer.WritePropertyName("mailed");
            JsonSerializer.Serialize(writer, studioRenewalNotice.Mailed, jsonSerializerOptions);
            writer.WritePropertyName("sentAt");
            JsonSerializer.Serialize(writer, studioRenewalNotice.SentAt, jsonSerializerOptions);
        }
    }
}
