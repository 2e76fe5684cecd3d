/*
 * Reads a StudioPaymentCode from JSON one token at a time and writes it back. Read looks only at
 * the object's own top-level properties and holds each known one in an Option, so a missing key
 * can be told apart from a key given as null. It rejects the payload unless planType, seats,
 * months and validDays are all present and non-null, and only then calls the constructor. Write
 * opens and closes the object and leaves the property list to WriteProperties, which always writes
 * the four required fields and writes each optional field only when its Option was set.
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
    /// A Json converter for type <see cref="StudioPaymentCode" />
    /// </summary>
    public class StudioPaymentCodeJsonConverter : JsonConverter<StudioPaymentCode>
    {
        /// <summary>
        /// Deserializes json to <see cref="StudioPaymentCode" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override StudioPaymentCode Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The object's own property names sit one level deeper,
            // and the closing token at this same depth ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare number or a null, is rejected at once with
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at default until its key is read. The checks after the loop use
            // IsSet to tell a missing key from one whose value was null.
            Option<PlanType?> planType = default;
            Option<int?> seats = default;
            Option<StudioPaymentCode.MonthsEnum?> months = default;
            Option<int?> validDays = default;
            Option<int?> discountPct = default;
            Option<string?> discountReason = default;
            Option<int?> projects = default;
            Option<bool?> prorated = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but array elements are values, not property names.
                // With input like [{...}] no Option is ever set, so the planType check below
                // throws ArgumentException.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are handled. For
                // {"seats":3,"x":{"a":1}} read from depth 0, "seats" and "x" are at depth 1. "a"
                // is at depth 2 and is never reached, because the value of "x" is skipped whole.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value token. Deserialize or Skip then consumes
                    // that value and leaves the reader on its last token, ready for the next loop
                    // step.
                    utf8JsonReader.Read();

                    // A key that appears twice is assigned twice, so the last occurrence wins.
                    switch (localVarJsonPropertyName)
                    {
                        case "planType":
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seats":
                            seats = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "months":
                            months = new Option<StudioPaymentCode.MonthsEnum?>(JsonSerializer.Deserialize<StudioPaymentCode.MonthsEnum?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "validDays":
                            validDays = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "discountPct":
                            discountPct = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "discountReason":
                            discountReason = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projects":
                            projects = new Option<int?>(JsonSerializer.Deserialize<int?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "prorated":
                            prorated = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are passed over with Skip, which also steps past any nested
                        // object or array under them. Extra fields are dropped instead of failing
                        // the read.
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // A required field fails with ArgumentException when it is missing and with
            // ArgumentNullException when it is explicitly null, not with JsonException. A caller
            // that catches only JsonException will not catch these.
            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class StudioPaymentCode.", nameof(planType));

            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class StudioPaymentCode.");

            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class StudioPaymentCode.", nameof(seats));

            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class StudioPaymentCode.");

            if (!months.IsSet)
                throw new ArgumentException("Property is required for class StudioPaymentCode.", nameof(months));

            if (months.IsSet && months.Value == null)
                throw new ArgumentNullException(nameof(months), "Property is not nullable for class StudioPaymentCode.");

            if (!validDays.IsSet)
                throw new ArgumentException("Property is required for class StudioPaymentCode.", nameof(validDays));

            if (validDays.IsSet && validDays.Value == null)
                throw new ArgumentNullException(nameof(validDays), "Property is not nullable for class StudioPaymentCode.");

            // The null checks above guarantee that the .Value unwraps of the four required fields
            // succeed. Each optional field is re-wrapped only if its key appeared. A key given as
            // null becomes a set Option holding null, while an absent key stays default.
            StudioPaymentCode result = new StudioPaymentCode(planType.Value!.Value, seats.Value!.Value, months.Value!.Value, validDays.Value!.Value, discountPct.IsSet ? new Option<int?>(discountPct.Value!) : default, discountReason.IsSet ? new Option<string?>(discountReason.Value!) : default, projects.IsSet ? new Option<int?>(projects.Value!) : default, prorated.IsSet ? new Option<bool?>(prorated.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="StudioPaymentCode" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioPaymentCode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioPaymentCode studioPaymentCode, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here and not in WriteProperties, so WriteProperties can also
            // add these fields to an object that a caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, studioPaymentCode, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioPaymentCode" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioPaymentCode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioPaymentCode studioPaymentCode, JsonSerializerOptions jsonSerializerOptions)
        {
            // The four required fields are written on every call, in this fixed order.
            writer.WritePropertyName("planType");
            JsonSerializer.Serialize(writer, studioPaymentCode.PlanType, jsonSerializerOptions);
            writer.WritePropertyName("seats");
            JsonSerializer.Serialize(writer, studioPaymentCode.Seats, jsonSerializerOptions);
            writer.WritePropertyName("months");
            JsonSerializer.Serialize(writer, studioPaymentCode.Months, jsonSerializerOptions);
            writer.WritePropertyName("validDays");
            JsonSerializer.Serialize(writer, studioPaymentCode.ValidDays, jsonSerializerOptions);
            // Each optional key is written whenever its Option is set, even if the value it holds
            // is null, and is left out when the Option is unset. This matches how Read builds
            // these Options.
            if (studioPaymentCode.DiscountPctOption.IsSet)
            {
                writer.WritePropertyName("discountPct");
                JsonSerializer.Serialize(writer, studioPaymentCode.DiscountPct, jsonSerializerOptions);
            }
            if (studioPaymentCode.DiscountReasonOption.IsSet)
            {
                writer.WritePropertyName("discountReason");
                JsonSerializer.Serialize(writer, studioPaymentCode.DiscountReason, jsonSerializerOptions);
            }
            if (studioPaymentCode.ProjectsOption.IsSet)
            {
                writer.WritePropertyName("projects");
                JsonSerializer.Serialize(writer, studioPaymentCode.Projects, jsonSerializerOptions);
            }
            if (studioPaymentCode.ProratedOption.IsSet)
            {
                writer.WritePropertyName("prorated");
                JsonSerializer.Serialize(writer, studioPaymentCode.Prorated, jsonSerializerOptions);
            }
        }
    }
}
