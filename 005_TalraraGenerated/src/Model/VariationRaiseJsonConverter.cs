/*
 * Converts VariationRaise to and from JSON with System.Text.Json. Read scans the reader for nine
 * known properties, each held in an Option so that "not sent" differs from "sent as null", and
 * skips any other name. Only kind and itemCode are mandatory; the other seven are passed to the
 * constructor as unset Options when they did not appear. Write opens an object and hands off to
 * WriteProperties, which always emits kind and itemCode and emits each optional property only when
 * its Option on the model is set. qty and newRate are read and written as strings, so quantities
 * and rates travel as text.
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
    /// A Json converter for type <see cref="VariationRaise" />
    /// </summary>
    public class VariationRaiseJsonConverter : JsonConverter<VariationRaise>
    {
        /// <summary>
        /// Deserializes json to <see cref="VariationRaise" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override VariationRaise Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the depth of the opening token; the loop below ends at the end token on this
            // same depth, not at the first end token of a nested value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Array input also passes this check, but no property name ever sits one level below
            // an array, so nothing is read and the kind check throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at default until its property is read; later steps rely on IsSet
            // to know whether the property appeared.
            Option<VariationKind?> kind = default;
            Option<string?> itemCode = default;
            Option<VariationReason?> reason = default;
            Option<string?> justification = default;
            Option<string?> qty = default;
            Option<string?> newRate = default;
            Option<VariationNewItem?> newItem = default;
            Option<DateOnly?> orderedOn = default;
            Option<string?> groupRef = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly inside this object match: for an object opened at depth 2,
                // its names are at depth 3.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Steps onto the value; each case below consumes that value completely,
                    // leaving the reader ready for the next property.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            // kind and reason are deserialized through the supplied options, so
                            // their accepted spellings depend on the converters registered there.
                            kind = new Option<VariationKind?>(JsonSerializer.Deserialize<VariationKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "itemCode":
                            itemCode = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "reason":
                            reason = new Option<VariationReason?>(JsonSerializer.Deserialize<VariationReason?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "justification":
                            justification = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "qty":
                            qty = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "newRate":
                            newRate = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "newItem":
                            // newItem is a nested object, read whole by the serializer with the
                            // same options.
                            newItem = new Option<VariationNewItem?>(JsonSerializer.Deserialize<VariationNewItem?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "orderedOn":
                            // orderedOn holds a date without a time of day.
                            orderedOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "groupRef":
                            groupRef = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip passes over the full unknown value, nested content included, so
                            // it is not mistaken for one of this object's properties.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // A missing kind raises ArgumentException; "{}" fails here first, before itemCode is
            // checked.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class VariationRaise.", nameof(kind));

            // kind is a nullable value type, so after this null check the constructor call can
            // unwrap it with .Value.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class VariationRaise.");

            if (!itemCode.IsSet)
                throw new ArgumentException("Property is required for class VariationRaise.", nameof(itemCode));

            // itemCode must be present and non-null; an explicit null raises ArgumentNullException
            // rather than ArgumentException.
            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class VariationRaise.");

            // Each optional value is forwarded only when it appeared, so a property sent as null
            // arrives set with a null value, while an absent one stays unset.
            VariationRaise result = new VariationRaise(kind.Value!.Value, itemCode.Value!, reason.IsSet ? new Option<VariationReason?>(reason.Value!) : default, justification.IsSet ? new Option<string?>(justification.Value!) : default, qty.IsSet ? new Option<string?>(qty.Value!) : default, newRate.IsSet ? new Option<string?>(newRate.Value!) : default, newItem.IsSet ? new Option<VariationNewItem?>(newItem.Value!) : default, orderedOn.IsSet ? new Option<DateOnly?>(orderedOn.Value!) : default, groupRef.IsSet ? new Option<string?>(groupRef.Value!) : default);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="VariationRaise" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationRaise"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, VariationRaise variationRaise, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write and WriteProperties are split so that the properties can be emitted into an
            // object the caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, variationRaise, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="VariationRaise" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationRaise"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, VariationRaise variationRaise, JsonSerializerOptions jsonSerializerOptions)
        {
            // kind and itemCode are always written, with no Option check.
            writer.WritePropertyName("kind");
            JsonSerializer.Serialize(writer, variationRaise.Kind, jsonSerializerOptions);
            writer.WritePropertyName("itemCode");
            JsonSerializer.Serialize(writer, variationRaise.ItemCode, jsonSerializerOptions);
            // Each optional property follows the same rule: written when its Option is set, even
            // if the value is null, and skipped otherwise.
            if (variationRaise.ReasonOption.IsSet)
            {
                writer.WritePropertyName("reason");
                JsonSerializer.Serialize(writer, variationRaise.Reason, jsonSerializerOptions);
            }
            if (variationRaise.JustificationOption.IsSet)
            {
                writer.WritePropertyName("justification");
                JsonSerializer.Serialize(writer, variationRaise.Justification, jsonSerializerOptions);
            }
            if (variationRaise.QtyOption.IsSet)
            {
                writer.WritePropertyName("qty");
                JsonSerializer.Serialize(writer, variationRaise.Qty, jsonSerializerOptions);
            }
            if (variationRaise.NewRateOption.IsSet)
            {
                writer.WritePropertyName("newRate");
                JsonSerializer.Serialize(writer, variationRaise.NewRate, jsonSerializerOptions);
            }
            if (variationRaise.NewItemOption.IsSet)
            {
                writer.WritePropertyName("newItem");
                JsonSerializer.Serialize(writer, variationRaise.NewItem, jsonSerializerOptions);
            }
            if (variationRaise.OrderedOnOption.IsSet)
            {
                writer.WritePropertyName("orderedOn");
                JsonSerializer.Serialize(writer, variationRaise.OrderedOn, jsonSerializerOptions);
            }
            // groupRef is the last optional property; the object is closed by Write after this
            // returns.
            if (variationRaise.GroupRefOption.IsSet)
            {
                writer.WritePropertyName("groupRef");
                JsonSerializer.Serialize(writer, variationRaise.GroupRef, jsonSerializerOptions);
            }
        }
    }
}
