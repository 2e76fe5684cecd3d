/*
 * Converts a billing overview between JSON and the BillingOverview model, reading with a token
 * loop and writing with Utf8JsonWriter. Read walks the direct members of the starting object and
 * keeps each recognised member in an Option, so "absent" and "present but null" stay distinct. It
 * then enforces which members are required and which may not be null before calling the
 * constructor. Write opens and closes the object and hands the members to WriteProperties, which
 * repeats the null rules and emits optional members only when their Option is set, so a read
 * followed by a write keeps absent members absent.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BillingOverview" />
    /// </summary>
    public class BillingOverviewJsonConverter : JsonConverter<BillingOverview>
    {
        /// <summary>
        /// Deserializes json to <see cref="BillingOverview" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override BillingOverview Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth identifies both the matching end token and the direct members:
            // for an object opened at depth 0, its property names sit at depth 1 and its closing
            // brace is back at depth 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other token at the value position, such as a string or a null, is rejected with
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;


            // Every member starts as a default Option, which the checks after the loop treat as
            // not present; a member seen twice keeps the last value read.
            Option<SeatCounts> seats = default;
            Option<bool?> gatewayAvailable = default;
            Option<bool?> planLocked = default;
            Option<Subscription?> subscription = default;
            Option<ProjectAllowance?> projects = default;
            Option<List<ProjectOption>?> projectOptions = default;
            Option<OfficePrices?> prices = default;
            Option<BillingPriceVisibility?> priceVisibility = default;
            Option<ProratedOffer?> prorated = default;

            // Read advances one token at a time; if the input ends before the matching end token,
            // the loop exits and the required checks below decide the outcome.
            while (utf8JsonReader.Read())
            {
                // Only the end token at the starting depth stops the loop; closing tokens of
                // nested values are deeper and pass through.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names more than one level below the start belong to nested values and
                // are ignored here, which is how the contents of unrecognised members are skipped
                // token by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to the first token of its value, where each
                    // case below expects the reader to be positioned.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "seats":
                            // JsonSerializer.Deserialize consumes the whole nested value and
                            // leaves the reader on its last token, so the loop's next Read lands
                            // on the following member.
                            seats = new Option<SeatCounts>(JsonSerializer.Deserialize<SeatCounts>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "gatewayAvailable":
                            // A JSON null is kept as a set Option holding null, which the
                            // not-nullable check below then rejects; a string or number here makes
                            // GetBoolean throw InvalidOperationException.
                            gatewayAvailable = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "planLocked":
                            planLocked = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "subscription":
                            // Subscription is required but may be null: it has a presence check
                            // below and no not-nullable check.
                            subscription = new Option<Subscription?>(JsonSerializer.Deserialize<Subscription?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projects":
                            projects = new Option<ProjectAllowance?>(JsonSerializer.Deserialize<ProjectAllowance?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "projectOptions":
                            projectOptions = new Option<List<ProjectOption>?>(JsonSerializer.Deserialize<List<ProjectOption>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "prices":
                            prices = new Option<OfficePrices?>(JsonSerializer.Deserialize<OfficePrices?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "priceVisibility":
                            priceVisibility = new Option<BillingPriceVisibility?>(JsonSerializer.Deserialize<BillingPriceVisibility?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "prorated":
                            prorated = new Option<ProratedOffer?>(JsonSerializer.Deserialize<ProratedOffer?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unrecognised members are accepted and dropped.
                        default:
                            break;
                    }
                }
            }

            // A missing required member raises ArgumentException naming the local variable, not
            // JsonException.
            if (!seats.IsSet)
                throw new ArgumentException("Property is required for class BillingOverview.", nameof(seats));

            if (!gatewayAvailable.IsSet)
                throw new ArgumentException("Property is required for class BillingOverview.", nameof(gatewayAvailable));

            if (!planLocked.IsSet)
                throw new ArgumentException("Property is required for class BillingOverview.", nameof(planLocked));

            if (!subscription.IsSet)
                throw new ArgumentException("Property is required for class BillingOverview.", nameof(subscription));

            // Presence and nullability are checked separately: for example "planLocked": null
            // passes the presence check above and fails here with ArgumentNullException.
            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class BillingOverview.");

            if (gatewayAvailable.IsSet && gatewayAvailable.Value == null)
                throw new ArgumentNullException(nameof(gatewayAvailable), "Property is not nullable for class BillingOverview.");

            if (planLocked.IsSet && planLocked.Value == null)
                throw new ArgumentNullException(nameof(planLocked), "Property is not nullable for class BillingOverview.");

            // Optional members may be absent, but when present they must not be null.
            if (projects.IsSet && projects.Value == null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class BillingOverview.");

            if (projectOptions.IsSet && projectOptions.Value == null)
                throw new ArgumentNullException(nameof(projectOptions), "Property is not nullable for class BillingOverview.");

            if (prices.IsSet && prices.Value == null)
                throw new ArgumentNullException(nameof(prices), "Property is not nullable for class BillingOverview.");

            if (priceVisibility.IsSet && priceVisibility.Value == null)
                throw new ArgumentNullException(nameof(priceVisibility), "Property is not nullable for class BillingOverview.");

            if (prorated.IsSet && prorated.Value == null)
                throw new ArgumentNullException(nameof(prorated), "Property is not nullable for class BillingOverview.");

            // The four required members are unwrapped to plain values, while the optional ones are
            // handed over as their Option wrappers so the model still knows whether each was
            // present.
            return new BillingOverview(seats.Value!, gatewayAvailable.Value!.Value!, planLocked.Value!.Value!, subscription.Value!, projects, projectOptions, prices, priceVisibility, prorated);
        }

        /// <summary>
        /// Serializes a <see cref="BillingOverview" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="billingOverview"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer, 
            BillingOverview billingOverview, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write produces a complete object; WriteProperties on its own writes only the
            // members, for use inside an object the caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, billingOverview, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="BillingOverview" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="billingOverview"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer, 
            BillingOverview billingOverview, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks mirror the read rules, so a model that could not have been read in is
            // refused before any member is written.
            if (billingOverview.Seats == null)
                throw new ArgumentNullException(nameof(billingOverview.Seats), "Property is required for class BillingOverview.");

            if (billingOverview.ProjectsOption.IsSet && billingOverview.Projects == null)
                throw new ArgumentNullException(nameof(billingOverview.Projects), "Property is required for class BillingOverview.");

            if (billingOverview.ProjectOptionsOption.IsSet && billingOverview.ProjectOptions == null)
                throw new ArgumentNullException(nameof(billingOverview.ProjectOptions), "Property is required for class BillingOverview.");

            if (billingOverview.PricesOption.IsSet && billingOverview.Prices == null)
                throw new ArgumentNullException(nameof(billingOverview.Prices), "Property is required for class BillingOverview.");

            if (billingOverview.PriceVisibilityOption.IsSet && billingOverview.PriceVisibility == null)
                throw new ArgumentNullException(nameof(billingOverview.PriceVisibility), "Property is required for class BillingOverview.");

            if (billingOverview.ProratedOption.IsSet && billingOverview.Prorated == null)
                throw new ArgumentNullException(nameof(billingOverview.Prorated), "Property is required for class BillingOverview.");

            // Members are written in a fixed order regardless of input order; nested models go
            // through JsonSerializer with the same options, so any converters registered there
            // apply.
            writer.WritePropertyName("seats");
            JsonSerializer.Serialize(writer, billingOverview.Seats, jsonSerializerOptions);
            // GatewayAvailable and PlanLocked are written with WriteBoolean, so the model holds
            // them as plain bool values that always produce true or false.
            writer.WriteBoolean("gatewayAvailable", billingOverview.GatewayAvailable);

            writer.WriteBoolean("planLocked", billingOverview.PlanLocked);

            // A null subscription is written as an explicit JSON null rather than omitted,
            // matching the read rule that the member must be present.
            if (billingOverview.Subscription != null)
            {
                writer.WritePropertyName("subscription");
                JsonSerializer.Serialize(writer, billingOverview.Subscription, jsonSerializerOptions);
            }
            else
                writer.WriteNull("subscription");
            // Each optional member is written only when its Option is set; an unset one is left
            // out entirely, so an object read without "projects" is written back without it.
            if (billingOverview.ProjectsOption.IsSet)
            {
                writer.WritePropertyName("projects");
                JsonSerializer.Serialize(writer, billingOverview.Projects, jsonSerializerOptions);
            }

            if (billingOverview.ProjectOptionsOption.IsSet)
            {
                writer.WritePropertyName("projectOptions");
                JsonSerializer.Serialize(writer, billingOverview.ProjectOptions, jsonSerializerOptions);
            }

            if (billingOverview.PricesOption.IsSet)
            {
                writer.WritePropertyName("prices");
                JsonSerializer.Serialize(writer, billingOverview.Prices, jsonSerializerOptions);
            }

            if (billingOverview.PriceVisibilityOption.IsSet)
            {
                writer.WritePropertyName("priceVisibility");
                JsonSerializer.Serialize(writer, billingOverview.PriceVisibility, jsonSerializerOptions);
            }

            if (billingOverview.ProratedOption.IsSet)
            {
                writer.WritePropertyName("prorated");
                JsonSerializer.Serialize(writer, billingOverview.Prorated, jsonSerializerOptions);
            }
        }
    }
}
