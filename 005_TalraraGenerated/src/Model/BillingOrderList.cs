using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Security.Authentication;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Channels;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Web;
using Polly;
using Polly.Extensions.Http;
using Talrara.Generated.Model;
using Talrara.Generated.Client;

#pragma warning disable CS8618

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A list of billing orders.
    /// </summary>
    public class BillingOrderList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BillingOrderList" /> class.
        /// </summary>
        [JsonConstructor]
        public BillingOrderList(List<BillingOrder> orders)
        {
            // The list is stored as given, with no copy and no null check; Write throws later if
            // it is null.
            Orders = orders;
        }
        /// <summary>
        /// Gets or Sets Orders
        /// </summary>
        [JsonPropertyName("orders")]
        public List<BillingOrder> Orders { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class BillingOrderList {\n");
            sb.Append("  Orders: ").Append(Orders).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Nothing is checked here, so the orders list and its items are not validated through
            // this object.
            yield break;
        }
    }

    /// <summary>
    /// A custom JsonConverter for the <see cref="BillingOrderList"/> class
    /// </summary>
    public class BillingOrderListJsonConverter : JsonConverter<BillingOrderList>
    {
        /// <summary>
        /// Returns a BillingOrderList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader">The Json reader</param>
        /// <param name="typeToConvert">The type to convert</param>
        /// <param name="jsonSerializerOptions">The serializer options</param>
        /// <returns>A BillingOrderList</returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override BillingOrderList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth keeps the loop on direct children, so keys inside each order are
            // not taken for list keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A starting array is also accepted; in that case properties appear only at depth plus
            // one, which the array's direct elements never are.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<BillingOrder>?> orders = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only the top-level "orders" key is read; any other key is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "orders":
                            // Each element goes through the registered converters in the options,
                            // so an order with a missing required field aborts the whole list.
                            orders = new Option<List<BillingOrder>?>(JsonSerializer.Deserialize<List<BillingOrder>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // The key is required; an empty array is accepted and gives an empty list.
            if (!orders.IsSet)
                throw new ArgumentException("Property is required for class BillingOrderList.", nameof(orders));

            // An explicit "orders": null is rejected rather than producing a list with a null
            // Orders.
            if (orders.IsSet && orders.Value == null)
                throw new ArgumentNullException(nameof(orders), "Property is not nullable for class BillingOrderList.");

            return new BillingOrderList(orders.Value!);
        }

        /// <summary>
        /// Serializes a BillingOrderList
        /// </summary>
        /// <param name="writer">The Json writer</param>
        /// <param name="billingOrderList">The instance to serialize</param>
        /// <param name="jsonSerializerOptions">The jsonSerializerOptions</param>
        public override void Write(Utf8JsonWriter writer, BillingOrderList billingOrderList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, billingOrderList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of BillingOrderList
        /// </summary>
        /// <param name="writer">The Json writer</param>
        /// <param name="billingOrderList">The instance to serialize</param>
        /// <param name="jsonSerializerOptions">The jsonSerializerOptions</param>
        public void WriteProperties(Utf8JsonWriter writer, BillingOrderList billingOrderList, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null Orders cannot be written because Read never accepts one.
            if (billingOrderList.Orders == null)
                throw new ArgumentNullException(nameof(billingOrderList.Orders), "Property is required for class BillingOrderList.");

            writer.WritePropertyName("orders");
            // An empty list is written as [] and never left out.
            JsonSerializer.Serialize(writer, billingOrderList.Orders, jsonSerializerOptions);
        }
    }
}
