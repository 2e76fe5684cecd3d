/*
 * Converts PriceDraft to and from a JSON object with System.Text.Json. Each known property is read
 * into an Option, so a property left out of the JSON stays distinguishable from one sent with a
 * value. Read walks the tokens of one object, fills ten Option locals, rejects explicit nulls for
 * properties that may not be null, and hands the Options to the PriceDraft constructor. Write
 * opens the object and defers to WriteProperties, which rejects set-but-null strings and then
 * writes only the properties whose Option is set. Spec is read and written through the serializer
 * options; Unit is read through them but written via UnitValueConverter; the date and tier are
 * formatted here.
 */
#pragma warning disable 1591

namespace Talrara.Generated.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    using Talrara.Generated.Client;
    using Talrara.Generated.Model;

    /// <summary>
    /// A converter for <seealso cref="PriceDraft"/>
    /// </summary>
    public class PriceDraftJsonConverter : JsonConverter<PriceDraft>
    {
        /// <summary>
        /// Pattern used only when writing effectiveOn: a four-digit year, a two-digit month and a
        /// two-digit day, with the hyphens quoted so they are copied literally. Reading does not
        /// use it and relies on the DateOnly handling of the serializer options instead.
        /// </summary>
        public string EffectiveOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <seealso cref="PriceDraft"/>
        /// </summary>
        public override PriceDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks this object's level. Its own property names sit
            // exactly one level deeper, and the loop ends only at the closing token back at this
            // depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an object or array start, such as a bare string or number, is rejected
            // before any further token is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<string> item = default;
            Option<Spec?> spec = default;
            Option<Unit?> unit = default;
            Option<string> price = default;
            Option<string?> supplier = default;
            Option<PriceDraft.TierEnum?> tier = default;
            Option<string> region = default;
            Option<DateOnly?> effectiveOn = default;
            Option<string> priceUnit = default;
            Option<string> bagKg = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: when the object opens at depth 0, "item" is read at depth 1 and
                // handled, while a property inside a nested object at depth 2 fails this test and
                // is stepped over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which each case then reads.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "item":
                            // GetString returns null for a JSON null token, so an explicit null is
                            // stored as a set Option holding null and is caught by the checks
                            // after the loop.
                            item = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "spec":
                            // Deserializing through the serializer advances the reader to the end
                            // of the nested value, so the outer loop resumes after it.
                            spec = new Option<Spec?>(JsonSerializer.Deserialize<Spec>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "unit":
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "price":
                            price = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "supplier":
                            supplier = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "tier":
                            string? tierRawValue = utf8JsonReader.GetString();
                            // A JSON null for tier continues the loop without setting the Option,
                            // so the draft looks as if tier were absent rather than failing.
                            if (tierRawValue == null)
                                continue;
                            
                            // If the lookup yields null for the string, a JsonException is thrown,
                            // so a tier name it cannot map stops the whole read.
                            PriceDraft.TierEnum? tierRawValueEnum = PriceDraft.TierEnumFromStringOrDefault(tierRawValue);
                            if (tierRawValueEnum == null)
                                throw new JsonException();

                            tier = new Option<PriceDraft.TierEnum?>(tierRawValueEnum);
                            break;
                        case "region":
                            region = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "effectiveOn":
                            // Reads a non-nullable DateOnly through the serializer options, then
                            // wraps it as nullable to fit the Option type.
                            effectiveOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "priceUnit":
                            priceUnit = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "bagKg":
                            bagKg = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Names not listed here are ignored; if their value is an object or array,
                        // its inner tokens are passed over by the loop's depth test.
                        default:
                            break;
                    }
                }
            }

            // These checks apply only to properties that appeared in the JSON; absent properties
            // stay unset and pass. Supplier has no check, so an explicit null for it is kept.
            if (item.IsSet && item.Value == null)
                throw new ArgumentNullException(nameof(item), "Property is not nullable for class PriceDraft.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class PriceDraft.");

            if (price.IsSet && price.Value == null)
                throw new ArgumentNullException(nameof(price), "Property is not nullable for class PriceDraft.");

            if (tier.IsSet && tier.Value == null)
                throw new ArgumentNullException(nameof(tier), "Property is not nullable for class PriceDraft.");

            if (region.IsSet && region.Value == null)
                throw new ArgumentNullException(nameof(region), "Property is not nullable for class PriceDraft.");

            if (effectiveOn.IsSet && effectiveOn.Value == null)
                throw new ArgumentNullException(nameof(effectiveOn), "Property is not nullable for class PriceDraft.");

            if (priceUnit.IsSet && priceUnit.Value == null)
                throw new ArgumentNullException(nameof(priceUnit), "Property is not nullable for class PriceDraft.");

            if (bagKg.IsSet && bagKg.Value == null)
                throw new ArgumentNullException(nameof(bagKg), "Property is not nullable for class PriceDraft.");
            
            // The Options themselves are passed on, so the new PriceDraft still knows which
            // properties were present in the JSON.
            return new PriceDraft(item, spec, unit, price, supplier, tier, region, effectiveOn, priceUnit, bagKg);
        }

        /// <summary>
        /// Serializes a <seealso cref="PriceDraft"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PriceDraft priceDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            // WriteProperties emits only the members, so the braces are written here around them.
            WriteProperties(writer, priceDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <seealso cref="PriceDraft"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PriceDraft priceDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // A string property marked as set but holding null fails here, before any member is
            // written.
            if (priceDraft.ItemOption.IsSet && priceDraft.Item == null)
                throw new ArgumentNullException(nameof(priceDraft.Item), "Property is required for class PriceDraft.");

            if (priceDraft.PriceOption.IsSet && priceDraft.Price == null)
                throw new ArgumentNullException(nameof(priceDraft.Price), "Property is required for class PriceDraft.");

            if (priceDraft.RegionOption.IsSet && priceDraft.Region == null)
                throw new ArgumentNullException(nameof(priceDraft.Region), "Property is required for class PriceDraft.");

            if (priceDraft.PriceUnitOption.IsSet && priceDraft.PriceUnit == null)
                throw new ArgumentNullException(nameof(priceDraft.PriceUnit), "Property is required for class PriceDraft.");

            if (priceDraft.BagKgOption.IsSet && priceDraft.BagKg == null)
                throw new ArgumentNullException(nameof(priceDraft.BagKg), "Property is required for class PriceDraft.");

            // Each member below is written only when its Option is set, so properties that were
            // absent on read are also absent on write.
            if (priceDraft.ItemOption.IsSet)
                writer.WriteString("item", priceDraft.Item);

            if (priceDraft.SpecOption.IsSet)
            {
                // Unlike the checked string members, spec and supplier may be set to null and are
                // then written as an explicit JSON null.
                if (priceDraft.SpecOption.Value != null)
                {
                    writer.WritePropertyName("spec");
                    JsonSerializer.Serialize(writer, priceDraft.Spec, jsonSerializerOptions);
                }
                else
                {
                    writer.WriteNull("spec");
                }
            }

            if (priceDraft.UnitOption.IsSet)
            {
                // The Unit value is mapped to its JSON string by UnitValueConverter rather than
                // written as a number.
                string unitRawValue = UnitValueConverter.ToJsonValue(priceDraft.Unit!.Value)!;
                writer.WriteString("unit", unitRawValue);
            }

            if (priceDraft.PriceOption.IsSet)
                writer.WriteString("price", priceDraft.Price);

            if (priceDraft.SupplierOption.IsSet)
            {
                if (priceDraft.SupplierOption.Value != null)
                    writer.WriteString("supplier", priceDraft.Supplier);
                else
                    writer.WriteNull("supplier");
            }

            if (priceDraft.TierOption.IsSet)
            {
                // The tier enum is written as the string TierEnumToJsonValue returns for it.
                string tierRawValue = PriceDraft.TierEnumToJsonValue(priceDraft.TierOption.Value!.Value)!;
                writer.WriteString("tier", tierRawValue);
            }

            if (priceDraft.RegionOption.IsSet)
                writer.WriteString("region", priceDraft.Region);

            // InvariantCulture keeps the digits and calendar fixed whatever the current culture,
            // so the output follows EffectiveOnFormat.
            if (priceDraft.EffectiveOnOption.IsSet)
                writer.WriteString("effectiveOn", ((DateOnly)priceDraft.EffectiveOnOption.Value!).ToString(EffectiveOnFormat, System.Globalization.CultureInfo.InvariantCulture));

            if (priceDraft.PriceUnitOption.IsSet)
                writer.WriteString("priceUnit", priceDraft.PriceUnit);

            if (priceDraft.BagKgOption.IsSet)
                writer.WriteString("bagKg", priceDraft.BagKg);
        }
    }
}
