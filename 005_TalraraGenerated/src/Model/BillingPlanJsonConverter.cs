/*
 * Converts a billing plan between JSON and the BillingPlan model. Read scans the direct members of
 * the starting object into Option holders and parses currency through BillingPlan's string
 * mapping. It then requires seven members, forbids null for all eight, and passes price on as an
 * Option so that its absence survives. Write opens the object and hands the members to
 * WriteProperties, which checks the reference members, writes plan type and currency as their JSON
 * strings and the counts as numbers, and includes price only when it was set. The range limits in
 * BillingPlan's Validate are applied in neither direction.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BillingPlan" />
    /// </summary>
    public class BillingPlanJsonConverter : JsonConverter<BillingPlan>
    {
        /// <summary>
        /// Deserializes json to <see cref="BillingPlan" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override BillingPlan Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Uses the same depth scheme as BillingOverviewJsonConverter: direct member names sit
            // one level below this depth, and the matching end token sits at it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;


            // Value types are held as nullable inside the Option so that a JSON null can be
            // recorded and later rejected with the not-nullable message.
            Option<PlanType?> planType = default;
            Option<string?> label = default;
            Option<BillingPlan.CurrencyEnum?> currency = default;
            Option<int?> minSeats = default;
            Option<int?> maxSeats = default;
            Option<List<BillingPlan.PeriodsEnum>?> periods = default;
            Option<int?> graceDays = default;
            Option<string?> price = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Deeper property names belong to nested values, such as the contents of an
                // unknown member, and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "planType":
                            // Plan type goes through JsonSerializer with the caller's options, so
                            // the JSON form it accepts depends on converters registered there,
                            // while Write always emits a string from PlanTypeValueConverter.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "label":
                            // GetString returns null for a JSON null, which the not-nullable check
                            // later rejects; a number or other non-string token makes it throw
                            // InvalidOperationException.
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "currency":
                            // A JSON null here reaches continue, which resumes the outer while
                            // loop without setting currency, so the caller gets the "required"
                            // ArgumentException rather than the not-nullable one.
                            string? currencyRawValue = utf8JsonReader.GetString();
                            if (currencyRawValue == null)
                                continue;

                            // The lookup compares exactly and case-sensitively, and "IQD" is the
                            // only value it accepts, so "iqd" or "USD" ends in JsonException.
                            BillingPlan.CurrencyEnum? currencyParsedValue = BillingPlan.CurrencyEnumFromStringOrDefault(currencyRawValue);
                            if (currencyParsedValue == null)
                                throw new JsonException();

                            currency = new Option<BillingPlan.CurrencyEnum?>(currencyParsedValue.Value);
                            break;
                        case "minSeats":
                            // GetInt32 throws FormatException when the number does not fit in an
                            // int or has a fraction, for example 3000000000 or 2.5.
                            minSeats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "maxSeats":
                            maxSeats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "periods":
                            // The list and its elements are read through JsonSerializer, so the
                            // accepted form of each period depends on the options; an empty array
                            // is accepted and yields an empty list.
                            periods = new Option<List<BillingPlan.PeriodsEnum>?>(JsonSerializer.Deserialize<List<BillingPlan.PeriodsEnum>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "graceDays":
                            graceDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "price":
                            // Price is read only as a string, so a JSON number such as 599000
                            // makes GetString throw; its digit pattern is checked only by
                            // BillingPlan's Validate.
                            price = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Seven of the eight members are required; price is the only one that may be absent.
            if (!planType.IsSet)
                throw new ArgumentException("Property is required for class BillingPlan.", nameof(planType));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class BillingPlan.", nameof(label));

            if (!currency.IsSet)
                throw new ArgumentException("Property is required for class BillingPlan.", nameof(currency));

            if (!minSeats.IsSet)
                throw new ArgumentException("Property is required for class BillingPlan.", nameof(minSeats));

            if (!maxSeats.IsSet)
                throw new ArgumentException("Property is required for class BillingPlan.", nameof(maxSeats));

            if (!periods.IsSet)
                throw new ArgumentException("Property is required for class BillingPlan.", nameof(periods));

            if (!graceDays.IsSet)
                throw new ArgumentException("Property is required for class BillingPlan.", nameof(graceDays));

            // Every member, including the optional price, refuses an explicit JSON null.
            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class BillingPlan.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class BillingPlan.");

            if (currency.IsSet && currency.Value == null)
                throw new ArgumentNullException(nameof(currency), "Property is not nullable for class BillingPlan.");

            if (minSeats.IsSet && minSeats.Value == null)
                throw new ArgumentNullException(nameof(minSeats), "Property is not nullable for class BillingPlan.");

            if (maxSeats.IsSet && maxSeats.Value == null)
                throw new ArgumentNullException(nameof(maxSeats), "Property is not nullable for class BillingPlan.");

            if (periods.IsSet && periods.Value == null)
                throw new ArgumentNullException(nameof(periods), "Property is not nullable for class BillingPlan.");

            if (graceDays.IsSet && graceDays.Value == null)
                throw new ArgumentNullException(nameof(graceDays), "Property is not nullable for class BillingPlan.");

            if (price.IsSet && price.Value == null)
                throw new ArgumentNullException(nameof(price), "Property is not nullable for class BillingPlan.");

            // Unwraps both the Option and the nullable for value-type members; price is passed as
            // its Option so the model records whether it was present.
            return new BillingPlan(planType.Value!.Value!, label.Value!, currency.Value!.Value!, minSeats.Value!.Value!, maxSeats.Value!.Value!, periods.Value!, graceDays.Value!.Value!, price);
        }

        /// <summary>
        /// Serializes a <see cref="BillingPlan" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="billingPlan"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer, 
            BillingPlan billingPlan, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write frames the object and WriteProperties writes the members, so WriteProperties
            // can also fill an object the caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, billingPlan, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="BillingPlan" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="billingPlan"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer, 
            BillingPlan billingPlan, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the reference-typed members can be null on the model; the enums and counts
            // always hold a value and are written unconditionally.
            if (billingPlan.Label == null)
                throw new ArgumentNullException(nameof(billingPlan.Label), "Property is required for class BillingPlan.");

            if (billingPlan.Periods == null)
                throw new ArgumentNullException(nameof(billingPlan.Periods), "Property is required for class BillingPlan.");

            // Assigning null through the Price setter still leaves PriceOption set, so such a
            // model is refused here.
            if (billingPlan.PriceOption.IsSet && billingPlan.Price == null)
                throw new ArgumentNullException(nameof(billingPlan.Price), "Property is required for class BillingPlan.");

            // Plan type and currency are written as strings through their mappings;
            // CurrencyEnumToJsonValue throws NotImplementedException for any value other than IQD,
            // such as an integer cast to the enum.
            string planTypeRawValue = PlanTypeValueConverter.ToJsonValue(billingPlan.PlanType);
            writer.WriteString("planType", planTypeRawValue);
            writer.WriteString("label", billingPlan.Label);

            var currencyRawValue = BillingPlan.CurrencyEnumToJsonValue(billingPlan.Currency);
            writer.WriteString("currency", currencyRawValue);
            // Counts are written as JSON numbers without range checks, so a MinSeats of 0 is
            // written even though Validate reports it.
            writer.WriteNumber("minSeats", billingPlan.MinSeats);

            writer.WriteNumber("maxSeats", billingPlan.MaxSeats);
            // Periods are written through JsonSerializer with the same options Read uses, so for
            // any given options both directions use the same form.
            writer.WritePropertyName("periods");
            JsonSerializer.Serialize(writer, billingPlan.Periods, jsonSerializerOptions);

            writer.WriteNumber("graceDays", billingPlan.GraceDays);

            // Price is emitted only when set, as a JSON string such as "599000"; when it is unset
            // the member is omitted.
            if (billingPlan.PriceOption.IsSet)
                if (billingPlan.Price != null)
                    writer.WriteString("price", billingPlan.Price);
        }
    }
}
