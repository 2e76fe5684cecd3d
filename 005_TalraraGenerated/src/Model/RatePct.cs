/*
 * Holds three double values for waste, overhead and profit, and converts them to and from JSON.
 * Read requires all three keys, each with a numeric value, and rejects a missing key with
 * ArgumentException and a null with ArgumentNullException. Write emits the three numbers inside an
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// RatePct
    /// </summary>
    public class RatePct : IValidatableObject
    {
        /// <summary>
        /// All three values are stored exactly as given; nothing here scales them or checks their
        /// range.
        /// </summary>
        [JsonConstructor]
        public RatePct(double wastePct, double overheadPct, double profitPct)
        {
            WastePct = wastePct;
            OverheadPct = overheadPct;
            ProfitPct = profitPct;
        }

        /// <summary>
        /// Gets or Sets WastePct
        /// </summary>
        [JsonPropertyName("wastePct")]
        public double WastePct { get; set; }

        /// <summary>
        /// Gets or Sets OverheadPct
        /// </summary>
        [JsonPropertyName("overheadPct")]
        public double OverheadPct { get; set; }

        /// <summary>
        /// Gets or Sets ProfitPct
        /// </summary>
        [JsonPropertyName("profitPct")]
        public double ProfitPct { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder formats each double with the current culture, so the decimal separator
            // can vary between machines.
            StringBuilder sb = new StringBuilder();
            sb.Append("class RatePct {\n");
            sb.Append("  WastePct: ").Append(WastePct).Append("\n");
            sb.Append("  OverheadPct: ").Append(OverheadPct).Append("\n");
            sb.Append("  ProfitPct: ").Append(ProfitPct).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// There are no constraints, so validation yields no results.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="RatePct" />
    /// </summary>
    public class RatePctJsonConverter : JsonConverter<RatePct>
    {
        /// <summary>
        /// The method to deserialize JSON to <see cref="RatePct" />
        /// </summary>
        public override RatePct Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Top-level keys sit one level below this depth; deeper names are skipped by the depth
            // test further on.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Nullable doubles let a JSON null be kept and reported separately from an absent key.
            Option<double?> wastePct = default;
            Option<double?> overheadPct = default;
            Option<double?> profitPct = default;

            while (utf8JsonReader.Read())
            {
                // Only the closing token at the starting depth ends the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token for the switch. An unknown key's nested tokens
                    // are walked by later loop passes.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "wastePct":
                            // A JSON null is stored as null and rejected below. GetDouble throws
                            // for a token that is not a number.
                            wastePct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "overheadPct":
                            overheadPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "profitPct":
                            profitPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Each key must appear: for example, a body with only wastePct and profitPct throws
            // ArgumentException naming overheadPct.
            if (!wastePct.IsSet)
                throw new ArgumentException("Property is required for class RatePct.", nameof(wastePct));

            if (!overheadPct.IsSet)
                throw new ArgumentException("Property is required for class RatePct.", nameof(overheadPct));

            if (!profitPct.IsSet)
                throw new ArgumentException("Property is required for class RatePct.", nameof(profitPct));

            // An explicit null on any key throws ArgumentNullException.
            if (wastePct.IsSet && wastePct.Value == null)
                throw new ArgumentNullException(nameof(wastePct), "Property is not nullable for class RatePct.");

            if (overheadPct.IsSet && overheadPct.Value == null)
                throw new ArgumentNullException(nameof(overheadPct), "Property is not nullable for class RatePct.");

            if (profitPct.IsSet && profitPct.Value == null)
                throw new ArgumentNullException(nameof(profitPct), "Property is not nullable for class RatePct.");

            // The checks above guarantee that each Option is set and holds a number, which backs
            // the null-forgiving unwraps.
            return new RatePct(wastePct.Value!.Value, overheadPct.Value!.Value, profitPct.Value!.Value);
        }

        /// <summary>
        /// The method to serialize from <see cref="RatePct" /> to JSON
        /// </summary>
        public override void Write(Utf8JsonWriter writer, RatePct ratePct, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits only the pairs, so it depends on this object being opened
            // first.
            writer.WriteStartObject();

            WriteProperties(writer, ratePct, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method to serialize from <see cref="RatePct" /> to JSON
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, RatePct ratePct, JsonSerializerOptions jsonSerializerOptions)
        {
            // The values are doubles and cannot be null, so no check precedes the writes.
            writer.WriteNumber("wastePct", ratePct.WastePct);

            writer.WriteNumber("overheadPct", ratePct.OverheadPct);

            writer.WriteNumber("profitPct", ratePct.ProfitPct);
        }
    }
}
