#nullable enable
#pragma warning disable CS8618

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Web;
using Microsoft.Extensions.Hosting;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// One point in an item’s audited price history (Phase 2 admin detail; flat array, oldest first).
    /// </summary>
    public class PricePoint : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PricePoint" /> class.
        /// </summary>
        [JsonConstructor]
        public PricePoint(DateTimeOffset at, Talrara.Generated.Model.PriceChange change, string price, string by, string? previous = null)
        {
            // As in PriceIndexRow, values are stored without checks. Previous defaults to null,
            // which matches a create.
            At = at;
            Change = change;
            Price = price;
            By = by;
            Previous = previous;
        }

        /// <summary>
        /// Gets or Sets Change
        /// </summary>
        [JsonPropertyName("change")]
        public PriceChange Change { get; set; }

        /// <summary>
        /// When the change was recorded.
        /// </summary>
        /// <value>When the change was recorded.</value>
        [JsonPropertyName("at")]
        public DateTimeOffset At { get; set; }

        /// <summary>
        /// Price after the change, decimal string.
        /// </summary>
        /// <value>Price after the change, decimal string.</value>
        [JsonPropertyName("price")]
        public string Price { get; set; }

        /// <summary>
        /// Subject of the admin who made the change; resolved to a current name client-side.
        /// </summary>
        /// <value>Subject of the admin who made the change; resolved to a current name client-side.</value>
        [JsonPropertyName("by")]
        public string By { get; set; }

        /// <summary>
        /// Prior price for an update; null for creates.
        /// </summary>
        /// <value>Prior price for an update; null for creates.</value>
        [JsonPropertyName("previous")]
        public string? Previous { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PricePoint {\n");
            sb.Append("  At: ").Append(At).Append("\n");
            sb.Append("  Change: ").Append(Change).Append("\n");
            sb.Append("  Price: ").Append(Price).Append("\n");
            sb.Append("  By: ").Append(By).Append("\n");
            sb.Append("  Previous: ").Append(Previous).Append("\n");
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
            // Price (string) pattern
            Regex regexPrice = new Regex(@"^\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // This pattern accepts non-negative decimal strings: "1200" and "12.50" pass, "-40"
            // fails.
            if (Price != null && !regexPrice.Match(Price).Success)
            {
                yield return new ValidationResult("Invalid value for Price, must match a pattern of " + regexPrice, new[] { "Price" });
            }

            // Previous (string) pattern
            Regex regexPrevious = new Regex(@"^\d+(\.\d+)?$", RegexOptions.CultureInvariant);
            // Null is allowed and means a create; any non-null value must be a decimal string
            // under the same rule as Price.
            if (Previous != null && !regexPrevious.Match(Previous).Success)
            {
                yield return new ValidationResult("Invalid value for Previous, must match a pattern of " + regexPrevious, new[] { "Previous" });
            }
            // All failures are returned together rather than stopping at the first.
            yield break;
        }
    }

    /// <summary>
    /// A <see cref="JsonConverter{PricePoint}"/> for <see cref="PricePoint"/>.
    /// </summary>
    public class PricePointJsonConverter : JsonConverter<PricePoint>
    {
        /// <summary>
        /// The format to use to serialize At.
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a PricePoint from the Json object.
        /// </summary>
        public override PricePoint Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth bookkeeping works the same way as in PriceIndexRowJsonConverter.Read.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<DateTimeOffset?> at = default;
            Option<Talrara.Generated.Model.PriceChange?> change = default;
            Option<string?> price = default;
            Option<string?> by = default;
            Option<string?> previous = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys one level below the start token count, so keys nested inside a change
                // value are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "at":
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "change":
                            // How a change value is read depends on the PriceChange handling in
                            // jsonSerializerOptions.
                            change = new Option<Talrara.Generated.Model.PriceChange?>(JsonSerializer.Deserialize<Talrara.Generated.Model.PriceChange?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "price":
                            price = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "by":
                            by = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "previous":
                            // A JSON null gives a set Option holding null, which is valid for
                            // previous and means a create.
                            previous = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (at.IsSet == false)
                throw new ArgumentException("Property is required for class PricePoint.", nameof(at));

            if (change.IsSet == false)
                throw new ArgumentException("Property is required for class PricePoint.", nameof(change));

            if (price.IsSet == false)
                throw new ArgumentException("Property is required for class PricePoint.", nameof(price));

            if (by.IsSet == false)
                throw new ArgumentException("Property is required for class PricePoint.", nameof(by));

            // Previous must be present in the JSON even though it may be null, so an object with
            // no previous key is rejected.
            if (previous.IsSet == false)
                throw new ArgumentException("Property is required for class PricePoint.", nameof(previous));

            if (at.IsSet && at.Value == null)
                throw new ArgumentNullException(nameof(at), "Property is not nullable for class PricePoint.");

            if (change.IsSet && change.Value == null)
                throw new ArgumentNullException(nameof(change), "Property is not nullable for class PricePoint.");

            if (price.IsSet && price.Value == null)
                throw new ArgumentNullException(nameof(price), "Property is not nullable for class PricePoint.");

            if (by.IsSet && by.Value == null)
                throw new ArgumentNullException(nameof(by), "Property is not nullable for class PricePoint.");

            // There is deliberately no not-nullable check for previous, so a null passes straight
            // through.
            return new PricePoint(at.Value!.Value, change.Value!.Value, price.Value!, by.Value!, previous.Value);
        }

        /// <summary>
        /// Serializes a PricePoint.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PricePoint pricePoint, JsonSerializerOptions jsonSerializerOptions)
        {


            writer.WriteStartObject();

            WriteProperties(writer, pricePoint, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a PricePoint.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PricePoint pricePoint, JsonSerializerOptions jsonSerializerOptions)
        {
            if (pricePoint.Price == null)
                throw new ArgumentNullException(nameof(pricePoint.Price), "Property is required for class PricePoint.");

            if (pricePoint.By == null)
                throw new ArgumentNullException(nameof(pricePoint.By), "Property is required for class PricePoint.");

            // At is written with seven fractional digits and its offset, for example
            // 2024-03-07T09:15:00.0000000+03:00, so the full tick precision and the offset survive
            // a round trip.
            writer.WriteString("at", pricePoint.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // The change value goes through PriceChangeValueConverter rather than ToString, so the
            // written text matches what Read accepts.
            var changeRawValue = PriceChangeValueConverter.ToJsonValue(pricePoint.Change);
            writer.WriteString("change", changeRawValue);
            writer.WriteString("price", pricePoint.Price);
            writer.WriteString("by", pricePoint.By);
            // Previous is always written, as null when empty, because Read requires the key to be
            // present.
            if (pricePoint.Previous != null)
                writer.WriteString("previous", pricePoint.Previous);
            else
                writer.WriteNull("previous");
        }
    }
}
