/*
 * Converts PriceSeed to and from a flat JSON object with the six keys region, materials, labour,
 * plant, source and asOf. Read walks the tokens of one object and keeps only that object's own
 * keys in Option locals. It then requires all six to be present and non-null before calling the
 * PriceSeed constructor. Write opens the object, lets WriteProperties emit the keys and closes it,
 * and WriteProperties can also be called alone to add the same keys to an object that another
 * writer has opened.
 */
using Talrara.Generated.Client;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="PriceSeed" />
    /// </summary>
    public class PriceSeedJsonConverter : JsonConverter<PriceSeed>
    {
        /// <summary>
        /// The format to use to serialize AsOf
        /// </summary>
        public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The PriceSeedJsonConverter constructor.
        /// </summary>
        public PriceSeedJsonConverter() : base()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="PriceSeed"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public override PriceSeed Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's property names sit exactly one level
            // deeper, and its closing token comes back to this depth, which is how the loop tells
            // its own keys and its own end from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must start positioned on the opening token, so a bare string or number at this
            // position is rejected with a JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> region = default;
            Option<int?> materials = default;
            Option<int?> labour = default;
            Option<int?> plant = default;
            Option<string> source = default;
            Option<DateOnly?> asOf = default;

            // Reads until the matching close token. Tokens inside nested objects or arrays under
            // unknown keys pass through without matching any branch, and a key given twice keeps
            // its last value because each case overwrites the local.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names deeper than one level belong to nested values and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which the matching case
                    // then consumes.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "region":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a number, boolean, object or array. A
                            // stored null is rejected by the not-nullable check further down.
                            region = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "materials":
                            // A JSON null becomes a null int?, which is rejected later; otherwise
                            // GetInt32 throws if the token is not a number or does not fit in 32
                            // bits, so both 2147483648 and 1.5 fail here.
                            materials = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "labour":
                            labour = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "plant":
                            plant = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "source":
                            source = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "asOf":
                            // The date is parsed by whatever DateOnly handling the options supply,
                            // and with the built-in handling a JSON null for a non-nullable
                            // DateOnly throws here.
                            asOf = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check, so a missing key is reported first.
            // For example, with no "plant" key and "labour": null, the ArgumentException names
            // plant.
            if (!region.IsSet)
                throw new ArgumentException("Property is required for class PriceSeed.", nameof(region));

            if (!materials.IsSet)
                throw new ArgumentException("Property is required for class PriceSeed.", nameof(materials));

            if (!labour.IsSet)
                throw new ArgumentException("Property is required for class PriceSeed.", nameof(labour));

            if (!plant.IsSet)
                throw new ArgumentException("Property is required for class PriceSeed.", nameof(plant));

            if (!source.IsSet)
                throw new ArgumentException("Property is required for class PriceSeed.", nameof(source));

            if (!asOf.IsSet)
                throw new ArgumentException("Property is required for class PriceSeed.", nameof(asOf));

            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region), "Property is not nullable for class PriceSeed.");

            if (materials.IsSet && materials.Value == null)
                throw new ArgumentNullException(nameof(materials), "Property is not nullable for class PriceSeed.");

            if (labour.IsSet && labour.Value == null)
                throw new ArgumentNullException(nameof(labour), "Property is not nullable for class PriceSeed.");

            if (plant.IsSet && plant.Value == null)
                throw new ArgumentNullException(nameof(plant), "Property is not nullable for class PriceSeed.");

            if (source.IsSet && source.Value == null)
                throw new ArgumentNullException(nameof(source), "Property is not nullable for class PriceSeed.");

            if (asOf.IsSet && asOf.Value == null)
                throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class PriceSeed.");

            // Every Option value is known to be non-null here, so the inner .Value on the nullable
            // ints and the date unwraps them without throwing.
            return new PriceSeed(region.Value!, materials.Value!.Value!, labour.Value!.Value!, plant.Value!.Value!, source.Value!, asOf.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PriceSeed"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceSeed"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PriceSeed priceSeed, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, priceSeed, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PriceSeed"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceSeed"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PriceSeed priceSeed, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both strings are checked before the first key is written, so a null Region or Source
            // throws before any key is written.
            if (priceSeed.Region == null)
                throw new ArgumentNullException(nameof(priceSeed.Region), "Property is required for class PriceSeed.");

            if (priceSeed.Source == null)
                throw new ArgumentNullException(nameof(priceSeed.Source), "Property is required for class PriceSeed.");

            writer.WriteString("region", priceSeed.Region);
            // The three amounts are written as JSON numbers, matching the GetInt32 reads in Read.
            writer.WriteNumber("materials", priceSeed.Materials);
            writer.WriteNumber("labour", priceSeed.Labour);
            writer.WriteNumber("plant", priceSeed.Plant);
            writer.WriteString("source", priceSeed.Source);
            writer.WriteString("asOf", priceSeed.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
