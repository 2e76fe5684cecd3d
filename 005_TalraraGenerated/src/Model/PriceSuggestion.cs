/*
 * Holds a price suggestion with an item, unit, price unit, source, spec, last price and optional
 * region, together with the JSON converter that reads and writes it. The source is an enum whose
 * wire form is one of the words mine, platform or catalogue, and three static helpers map between
 * the two forms for the converter. Region's presence is tracked in RegionOption, so Read can tell
 * an absent key from a supplied one and Write can leave the key out when it was never set.
 * Validation only checks that a non-null LastPrice is a whole number written in digits.
 */
using Talrara.Generated.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PriceSuggestion
    /// </summary>
    public class PriceSuggestion : IValidatableObject
    {
        /// <summary>
        /// Defines Source
        /// </summary>
        public enum SourceEnum
        {
            /// <summary>
            /// Enum MineEnum for mine
            /// </summary>
            Mine = 1,

            /// <summary>
            /// Enum PlatformEnum for platform
            /// </summary>
            Platform = 2,

            /// <summary>
            /// Enum CatalogueEnum for catalogue
            /// </summary>
            Catalogue = 3
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="SourceEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static SourceEnum SourceEnumFromString(string value)
        {
            // Matching uses string.Equals, which is ordinal and case-sensitive, so "Mine" or "
            // mine" fall through to the exception. A null value throws NullReferenceException on
            // the Equals call itself.
            if (value.Equals("mine"))
                return SourceEnum.Mine;

            if (value.Equals("platform"))
                return SourceEnum.Platform;

            if (value.Equals("catalogue"))
                return SourceEnum.Catalogue;

            throw new NotImplementedException($"Could not convert value to type SourceEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="SourceEnum?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="SourceEnum"/></returns>
        public static SourceEnum? SourceEnumFromStringOrDefault(string value)
        {
            // Uses the same mapping as SourceEnumFromString but returns null for an unknown word
            // instead of throwing. The converter's Read uses this form and turns the null into a
            // JsonException.
            if (value.Equals("mine"))
                return SourceEnum.Mine;

            if (value.Equals("platform"))
                return SourceEnum.Platform;

            if (value.Equals("catalogue"))
                return SourceEnum.Catalogue;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="SourceEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="string"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string SourceEnumToJsonValue(SourceEnum value)
        {
            // The members are numbered 1 to 3 and none is 0, so a default or cast value outside
            // that range, such as (SourceEnum)0, reaches the exception below.
            if (value == SourceEnum.Mine)
                return "mine";

            if (value == SourceEnum.Platform)
                return "platform";

            if (value == SourceEnum.Catalogue)
                return "catalogue";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Gets or Sets Source
        /// </summary>
        [JsonPropertyName("source")]
        public SourceEnum Source { get; set; }

        /// <summary>
        /// Gets or Sets Item
        /// </summary>
        [JsonPropertyName("item")]
        public string Item { get; set; }

        /// <summary>
        /// Gets or Sets PriceUnit
        /// </summary>
        [JsonPropertyName("priceUnit")]
        public string PriceUnit { get; set; }

        /// <summary>
        /// Gets or Sets Spec
        /// </summary>
        [JsonPropertyName("spec")]
        public Spec Spec { get; set; }

        /// <summary>
        /// Gets or Sets LastPrice
        /// </summary>
        [JsonPropertyName("lastPrice")]
        public string LastPrice { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PriceSuggestion" /> class.
        /// </summary>
        [JsonConstructor]
        public PriceSuggestion(string item, Unit unit, string priceUnit, SourceEnum source, Spec? spec = default, string? lastPrice = default, Option<string> region = default)
        {
            // Spec and LastPrice may be null here and are stored as given; the converter writes
            // them back as JSON nulls.
            Item = item;
            Unit = unit;
            PriceUnit = priceUnit;
            Source = source;
            Spec = spec;
            LastPrice = lastPrice;
            // The Option is stored whole rather than its value, so the object keeps whether a
            // region was supplied, and the converter checks IsSet to decide whether to write the
            // key.
            RegionOption = region;
        }

        /// <summary>
        /// Gets or Sets Unit
        /// </summary>
        [JsonPropertyName("unit")]
        public Unit Unit { get; set; }

        /// <summary>
        /// Used to track the state of Region
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RegionOption { get; private set; }

        /// <summary>
        /// Gets or Sets Region
        /// </summary>
        [JsonPropertyName("region")]
        public string Region { get { return this.RegionOption.Value; } set { this.RegionOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PriceSuggestion {\n");
            // A null Spec or LastPrice appends nothing, leaving its label with an empty value.
            // Source prints as the member name, such as Mine, and not as the wire word mine.
            sb.Append("  Item: ").Append(Item).Append("\n");
            sb.Append("  Unit: ").Append(Unit).Append("\n");
            sb.Append("  PriceUnit: ").Append(PriceUnit).Append("\n");
            sb.Append("  Source: ").Append(Source).Append("\n");
            sb.Append("  Spec: ").Append(Spec).Append("\n");
            sb.Append("  LastPrice: ").Append(LastPrice).Append("\n");
            sb.Append("  Region: ").Append(Region).Append("\n");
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
            // LastPrice (string) pattern
            if (LastPrice != null)
            {
                // The pattern accepts an optional leading minus followed by one or more digits:
                // "-40" and "1250" pass, while "12.50", "1,250", "+5" and the empty string fail.
                // Without RegexOptions.ECMAScript, \d also matches digits from other Unicode
                // scripts.
                Regex regexLastPrice = new Regex(@"^-?\d+$", RegexOptions.CultureInvariant);
                if (LastPrice != null && !regexLastPrice.Match(this.LastPrice).Success)
                {
                    // The member name LastPrice lets validators attach the message to that
                    // property, and the Regex's ToString puts the pattern text into the message.
                    yield return new ValidationResult("Invalid value for LastPrice, must match a pattern of " + regexLastPrice, new[] { "LastPrice" });
                }
            }

            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PriceSuggestion" />
    /// </summary>
    public class PriceSuggestionJsonConverter : JsonConverter<PriceSuggestion>
    {
        /// <summary>
        /// The PriceSuggestionJsonConverter constructor.
        /// </summary>
        public PriceSuggestionJsonConverter() : base()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="PriceSuggestion"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public override PriceSuggestion Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names are read only one level below this depth, so keys inside the nested
            // spec object are not mistaken for top-level keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> item = default;
            Option<Unit?> unit = default;
            Option<string> priceUnit = default;
            Option<PriceSuggestion.SourceEnum?> source = default;
            Option<Spec?> spec = default;
            Option<string?> lastPrice = default;
            Option<string> region = default;

            // Unknown keys are skipped, and a repeated key keeps its last value.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "item":
                            item = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            // Unit is read through the serializer with the caller's options, so
                            // whatever handling is registered for Unit applies. A JSON null leaves
                            // a null value that the not-nullable check below rejects.
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "priceUnit":
                            priceUnit = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "source":
                            // With "source": null the raw value is null, and the break leaves
                            // source unset, so the error is the 'required' ArgumentException below
                            // rather than the not-nullable one. "source": "shop" parses to null
                            // and throws JsonException, and a number token makes GetString throw
                            // InvalidOperationException.
                            string? sourceRawValue = utf8JsonReader.GetString();
                            if (sourceRawValue == null)
                                break;
                            PriceSuggestion.SourceEnum? sourceRawValueParsed = PriceSuggestion.SourceEnumFromStringOrDefault(sourceRawValue);
                            if (sourceRawValueParsed == null)
                                throw new JsonException();
                            source = new Option<PriceSuggestion.SourceEnum?>(sourceRawValueParsed);
                            break;
                        case "spec":
                            // Spec is handed to the serializer, so its registered handling reads
                            // the nested object and leaves the reader on that object's closing
                            // token for the loop to continue.
                            spec = new Option<Spec?>(JsonSerializer.Deserialize<Spec>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastPrice":
                            // A JSON null is kept as a null string. Unlike most keys, lastPrice
                            // and spec have no not-null check below, so an explicit null for
                            // either is accepted.
                            lastPrice = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "region":
                            region = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Item, unit, priceUnit, source, spec and lastPrice must all appear; region is the
            // only key that may be absent.
            if (!item.IsSet)
                throw new ArgumentException("Property is required for class PriceSuggestion.", nameof(item));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class PriceSuggestion.", nameof(unit));

            if (!priceUnit.IsSet)
                throw new ArgumentException("Property is required for class PriceSuggestion.", nameof(priceUnit));

            if (!source.IsSet)
                throw new ArgumentException("Property is required for class PriceSuggestion.", nameof(source));

            if (!spec.IsSet)
                throw new ArgumentException("Property is required for class PriceSuggestion.", nameof(spec));

            if (!lastPrice.IsSet)
                throw new ArgumentException("Property is required for class PriceSuggestion.", nameof(lastPrice));

            if (item.IsSet && item.Value == null)
                throw new ArgumentNullException(nameof(item), "Property is not nullable for class PriceSuggestion.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class PriceSuggestion.");

            if (priceUnit.IsSet && priceUnit.Value == null)
                throw new ArgumentNullException(nameof(priceUnit), "Property is not nullable for class PriceSuggestion.");

            if (source.IsSet && source.Value == null)
                throw new ArgumentNullException(nameof(source), "Property is not nullable for class PriceSuggestion.");

            // Region is optional, but when its key is present the value must not be null.
            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region), "Property is not nullable for class PriceSuggestion.");

            // Region is passed as the Option itself so the new object keeps the difference between
            // an absent key and a read value, and spec and lastPrice may be null here.
            return new PriceSuggestion(item.Value!, unit.Value!.Value!, priceUnit.Value!, source.Value!.Value!, spec.Value!, lastPrice.Value!, region);
        }

        /// <summary>
        /// Serializes a <see cref="PriceSuggestion"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceSuggestion"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PriceSuggestion priceSuggestion, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, priceSuggestion, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PriceSuggestion"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="priceSuggestion"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PriceSuggestion priceSuggestion, JsonSerializerOptions jsonSerializerOptions)
        {
            if (priceSuggestion.Item == null)
                throw new ArgumentNullException(nameof(priceSuggestion.Item), "Property is required for class PriceSuggestion.");

            if (priceSuggestion.PriceUnit == null)
                throw new ArgumentNullException(nameof(priceSuggestion.PriceUnit), "Property is required for class PriceSuggestion.");

            // These checks run before anything is written, and region must be non-null only when
            // it was set.
            if (priceSuggestion.RegionOption.IsSet && priceSuggestion.Region == null)
                throw new ArgumentNullException(nameof(priceSuggestion.Region), "Property is required for class PriceSuggestion.");

            writer.WriteString("item", priceSuggestion.Item);

            // Unit's wire string comes from UnitValueConverter rather than from the serializer
            // options used in Read.
            string unitRawValue = UnitValueConverter.ToJsonValue(priceSuggestion.Unit);
            writer.WriteString("unit", unitRawValue);
            writer.WriteString("priceUnit", priceSuggestion.PriceUnit);

            // Source is not checked up front, so a value outside the three members makes
            // SourceEnumToJsonValue throw after item, unit and priceUnit have been written.
            var sourceRawValue = PriceSuggestion.SourceEnumToJsonValue(priceSuggestion.Source);
            writer.WriteString("source", sourceRawValue);
            // Spec and lastPrice are always written, as null when empty, because Read requires
            // both keys to be present. Leaving them out would make reading the output fail with
            // ArgumentException.
            if (priceSuggestion.Spec != null)
            {
                writer.WritePropertyName("spec");
                JsonSerializer.Serialize(writer, priceSuggestion.Spec, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("spec");
            }
            if (priceSuggestion.LastPrice != null)
                writer.WriteString("lastPrice", priceSuggestion.LastPrice);
            else
                writer.WriteNull("lastPrice");

            // An unset region is left out entirely, which Read accepts because region is optional.
            if (priceSuggestion.RegionOption.IsSet)
                writer.WriteString("region", priceSuggestion.Region);
        }
    }
}
