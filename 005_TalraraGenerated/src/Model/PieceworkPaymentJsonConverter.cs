/*
 * Converts PieceworkPayment to and from JSON. Read scans one object's direct members into Options,
 * then requires all ten properties to be present and all but costLineId to be non-null before
 * calling the constructor; costLineId must appear but may be null. WriteProperties mirrors this:
 * it refuses null required members, formats paidOn with PaidOnFormat and hands the sheetIds list
 * to the serializer. It also writes costLineId as an explicit null when it is null, so successful
 * output carries every key Read demands. Write wraps those members in the object's braces.
 */
#pragma warning disable CS8618
#nullable enable

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using CompilerServices = System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JSON converter for <see cref="PieceworkPayment"/>.
    /// </summary>
    public class PieceworkPaymentJsonConverter : JsonConverter<PieceworkPayment>
    {
        /// <summary>
        /// Get the DateTimeFormat to be used for (De)serializing PaidOn
        /// </summary>
        public string PaidOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Constructs a new instance of <see cref="PieceworkPaymentJsonConverter"/>.
        /// </summary>
        public PieceworkPaymentJsonConverter() { }

        /// <summary>
        /// Deserializes json to <see cref="PieceworkPayment"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override PieceworkPayment Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used to detect the matching close and to admit only
            // direct members of this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be entered on an opening token; any scalar value throws JsonException at
            // once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            // Options start unset, and IsSet becomes true only when the matching name is read,
            // which lets the checks below separate an absent key from a null one.
            Option<string?> id = default;
            Option<string?> measuredQty = default;
            Option<string?> priorQty = default;
            Option<string?> periodQty = default;
            Option<string?> gross = default;
            Option<string?> retention = default;
            Option<string?> net = default;
            Option<DateOnly?> paidOn = default;
            Option<List<string>?> sheetIds = default;
            Option<string?> costLineId = default;

            while (utf8JsonReader.Read())
            {
                // Nested objects close at a greater depth, so only the brace that matches the
                // opening one ends the scan.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names one level down are this object's members; deeper names, such as keys
                // inside nested values, are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value before the switch reads it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // String members go through GetString, which yields null for a JSON
                            // null and throws for numbers and other non-string tokens, so amounts
                            // such as gross must arrive quoted.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "measuredQty":
                            measuredQty = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "priorQty":
                            priorQty = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "periodQty":
                            periodQty = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "gross":
                            gross = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "retention":
                            retention = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "net":
                            net = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "paidOn":
                            // paidOn is parsed by the serializer's own DateOnly handling with the
                            // supplied options, not by PaidOnFormat, which only Write uses.
                            // Deserialize leaves the reader on the value's last token, so the loop
                            // carries on at the next member.
                            paidOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "sheetIds":
                            // The whole array is consumed here, so its string elements never reach
                            // the property-name test; a JSON null yields a null list, which is
                            // rejected after the loop.
                            sheetIds = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "costLineId":
                            // costLineId is stored like the other strings, but no nullability
                            // check follows for it, so null is allowed.
                            costLineId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unrecognised members are skipped; any nested content they carry is
                        // deeper than the accepted level and passes through the loop unused.
                        default:
                            break;
                    }
                }
            }

            // Missing keys are reported before null values. A payload lacking net and also
            // carrying "id": null throws ArgumentException for net, not ArgumentNullException for
            // id.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(id));

            if (!measuredQty.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(measuredQty));

            if (!priorQty.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(priorQty));

            if (!periodQty.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(periodQty));

            if (!gross.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(gross));

            if (!retention.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(retention));

            if (!net.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(net));

            if (!paidOn.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(paidOn));

            if (!sheetIds.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(sheetIds));

            // costLineId must be present even though its value can be null, so an object without
            // the key fails while "costLineId": null is accepted.
            if (!costLineId.IsSet)
                throw new ArgumentException("Property is required for class PieceworkPayment.", nameof(costLineId));

            // Each required non-nullable member sent as JSON null ends here with an
            // ArgumentNullException naming it.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class PieceworkPayment.");

            if (measuredQty.IsSet && measuredQty.Value == null)
                throw new ArgumentNullException(nameof(measuredQty), "Property is not nullable for class PieceworkPayment.");

            if (priorQty.IsSet && priorQty.Value == null)
                throw new ArgumentNullException(nameof(priorQty), "Property is not nullable for class PieceworkPayment.");

            if (periodQty.IsSet && periodQty.Value == null)
                throw new ArgumentNullException(nameof(periodQty), "Property is not nullable for class PieceworkPayment.");

            if (gross.IsSet && gross.Value == null)
                throw new ArgumentNullException(nameof(gross), "Property is not nullable for class PieceworkPayment.");

            if (retention.IsSet && retention.Value == null)
                throw new ArgumentNullException(nameof(retention), "Property is not nullable for class PieceworkPayment.");

            if (net.IsSet && net.Value == null)
                throw new ArgumentNullException(nameof(net), "Property is not nullable for class PieceworkPayment.");

            if (paidOn.IsSet && paidOn.Value == null)
                throw new ArgumentNullException(nameof(paidOn), "Property is not nullable for class PieceworkPayment.");

            if (sheetIds.IsSet && sheetIds.Value == null)
                throw new ArgumentNullException(nameof(sheetIds), "Property is not nullable for class PieceworkPayment.");

            // paidOn needs two unwraps, first the Option and then the nullable DateOnly;
            // costLineId is passed as is, possibly null.
            return new PieceworkPayment(id.Value!, measuredQty.Value!, priorQty.Value!, periodQty.Value!, gross.Value!, retention.Value!, net.Value!, paidOn.Value!.Value!, sheetIds.Value!, costLineId.Value);
        }

        /// <summary>
        /// Serializes a <see cref="PieceworkPayment"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pieceworkPayment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PieceworkPayment pieceworkPayment, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces and WriteProperties the members, so WriteProperties can
            // also write these members into an object the caller has opened.
            writer.WriteStartObject();

            WriteProperties(writer, pieceworkPayment, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="PieceworkPayment"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pieceworkPayment"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, PieceworkPayment pieceworkPayment, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every reference-type required member is checked before anything is written. PaidOn
            // is a value type and needs no check, and CostLineId may be null.
            if (pieceworkPayment.Id == null)
                throw new ArgumentNullException(nameof(pieceworkPayment.Id), "Property is required for class PieceworkPayment.");

            if (pieceworkPayment.MeasuredQty == null)
                throw new ArgumentNullException(nameof(pieceworkPayment.MeasuredQty), "Property is required for class PieceworkPayment.");

            if (pieceworkPayment.PriorQty == null)
                throw new ArgumentNullException(nameof(pieceworkPayment.PriorQty), "Property is required for class PieceworkPayment.");

            if (pieceworkPayment.PeriodQty == null)
                throw new ArgumentNullException(nameof(pieceworkPayment.PeriodQty), "Property is required for class PieceworkPayment.");

            if (pieceworkPayment.Gross == null)
                throw new ArgumentNullException(nameof(pieceworkPayment.Gross), "Property is required for class PieceworkPayment.");

            if (pieceworkPayment.Retention == null)
                throw new ArgumentNullException(nameof(pieceworkPayment.Retention), "Property is required for class PieceworkPayment.");

            if (pieceworkPayment.Net == null)
                throw new ArgumentNullException(nameof(pieceworkPayment.Net), "Property is required for class PieceworkPayment.");

            if (pieceworkPayment.SheetIds == null)
                throw new ArgumentNullException(nameof(pieceworkPayment.SheetIds), "Property is required for class PieceworkPayment.");

            // Amounts and quantities go out as JSON strings, the same form Read requires through
            // GetString.
            writer.WriteString("id", pieceworkPayment.Id!);
            writer.WriteString("measuredQty", pieceworkPayment.MeasuredQty!);
            writer.WriteString("priorQty", pieceworkPayment.PriorQty!);
            writer.WriteString("periodQty", pieceworkPayment.PeriodQty!);
            writer.WriteString("gross", pieceworkPayment.Gross!);
            writer.WriteString("retention", pieceworkPayment.Retention!);
            writer.WriteString("net", pieceworkPayment.Net!);
            // PaidOnFormat quotes the hyphens so they are literal, and InvariantCulture keeps the
            // digits and calendar fixed whatever the thread culture is. The result is the year, a
            // two-digit month and a two-digit day joined by hyphens.
            writer.WriteString("paidOn", pieceworkPayment.PaidOn.ToString(PaidOnFormat, CultureInfo.InvariantCulture));
            // The name is written first, and the serializer then writes the array as its value,
            // applying the supplied options to it.
            writer.WritePropertyName("sheetIds");
            JsonSerializer.Serialize(writer, pieceworkPayment.SheetIds, jsonSerializerOptions);
            // A null CostLineId is written as an explicit null rather than left out, because Read
            // throws when the key is absent.
            if (pieceworkPayment.CostLineId != null)
                writer.WriteString("costLineId", pieceworkPayment.CostLineId);
            else
                writer.WriteNull("costLineId");
        }
    }
}
