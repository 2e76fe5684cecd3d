/*
 * Converts a BoqLinePatch to and from JSON and keeps the difference between a property left out of
 * the patch and one sent with a value. Read collects the nine known properties of one object into
 * Option locals, rejects any that arrived as JSON null, and passes them to the BoqLinePatch
 * constructor in its parameter order. Write wraps WriteProperties in an object, and
 * WriteProperties emits only set Options. For example, a patch with only Rate assigned serializes
 * as an object holding just "rate". Neither direction runs the length and pattern checks of
 * BoqLinePatch.Validate, such as the rule that Rate has one to twelve digits.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A JsonConverter for type <see cref="BoqLinePatch" />
    /// </summary>
    public class BoqLinePatchJsonConverter : JsonConverter<BoqLinePatch>
    {
        /// <summary>
        /// Gets or Sets EnteredAtFormat
        /// </summary>
        public string EnteredAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a BoqLinePatch from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override BoqLinePatch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token decides both which property names belong to this
            // patch (one level deeper) and which closing token ends the loop (same level).
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or an array at the start is rejected before any token
            // is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // The opening token type is kept so the loop stops on the matching closing token type.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default unless its name is read, so IsSet later marks
            // exactly the fields the patch carries. With a repeated name, the last value wins.
            Option<string?> desc = default;
            Option<Talrara.Generated.Model.Unit?> unit = default;
            Option<string?> contract = default;
            Option<string?> rate = default;
            Option<string?> qtyPerInstance = default;
            Option<List<string>?> nodeIds = default;
            Option<bool?> perInstance = default;
            Option<string?> unitLabel = default;
            Option<DateTimeOffset?> enteredAt = default;

            // Each pass reads one token. Values of unknown or nested properties are walked through
            // here without being interpreted.
            while (utf8JsonReader.Read())
            {
                // Nested objects close at deeper levels and do not end the loop; only the brace at
                // the starting depth does.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // If the value began as an array, property names inside its objects are at least
                // two levels down, so none match and the result has no field set.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value token before the switch reads it.
                    utf8JsonReader.Read();

                    // Names are compared case-sensitively, so "Desc" falls to default and is
                    // ignored.
                    switch (propertyName)
                    {
                        case "desc":
                            // GetString yields null for a JSON null, which is rejected after the
                            // loop. For non-string tokens such as numbers it throws
                            // InvalidOperationException.
                            desc = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            // The serializer consumes the full value using whatever Unit converter
                            // the options supply, and leaves the reader on its last token.
                            unit = new Option<Talrara.Generated.Model.Unit?>(JsonSerializer.Deserialize<Talrara.Generated.Model.Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "contract":
                            contract = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rate":
                            rate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "qtyPerInstance":
                            qtyPerInstance = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nodeIds":
                            // The whole array is consumed here. A JSON null becomes null and is
                            // refused after the loop.
                            nodeIds = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "perInstance":
                            // A JSON null is stored as a null bool?, which is rejected after the
                            // loop. Any other token goes to GetBoolean, which throws unless it is
                            // true or false; for example, "perInstance":"yes" fails here.
                            perInstance = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "unitLabel":
                            unitLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "enteredAt":
                            // The target type is the non-nullable DateTimeOffset, so a JSON null
                            // throws inside this call.
                            enteredAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // An explicit null is refused for every property, while absence is allowed. For
            // example, {"desc":null} throws here, whereas {} gives an empty patch.
            if (desc.IsSet && desc.Value == null)
                throw new ArgumentNullException(nameof(desc), "Property is not nullable for class BoqLinePatch.");

            if (unit.IsSet && !unit.Value.HasValue)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class BoqLinePatch.");

            if (contract.IsSet && contract.Value == null)
                throw new ArgumentNullException(nameof(contract), "Property is not nullable for class BoqLinePatch.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class BoqLinePatch.");

            if (qtyPerInstance.IsSet && qtyPerInstance.Value == null)
                throw new ArgumentNullException(nameof(qtyPerInstance), "Property is not nullable for class BoqLinePatch.");

            if (nodeIds.IsSet && nodeIds.Value == null)
                throw new ArgumentNullException(nameof(nodeIds), "Property is not nullable for class BoqLinePatch.");

            if (perInstance.IsSet && perInstance.Value == null)
                throw new ArgumentNullException(nameof(perInstance), "Property is not nullable for class BoqLinePatch.");

            if (unitLabel.IsSet && unitLabel.Value == null)
                throw new ArgumentNullException(nameof(unitLabel), "Property is not nullable for class BoqLinePatch.");

            if (enteredAt.IsSet && !enteredAt.Value.HasValue)
                throw new ArgumentNullException(nameof(enteredAt), "Property is not nullable for class BoqLinePatch.");

            // The argument order must match the constructor: desc, unit, contract, rate,
            // qtyPerInstance, nodeIds, perInstance, unitLabel, enteredAt. The string Options would
            // accept a swap without a compile error.
            return new BoqLinePatch(desc, unit, contract, rate, qtyPerInstance, nodeIds, perInstance, unitLabel, enteredAt);
        }

        /// <summary>
        /// Writes a BoqLinePatch as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="boqLinePatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BoqLinePatch boqLinePatch, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties assumes its caller has already opened the object.
            WriteProperties(writer, boqLinePatch, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the properties of a BoqLinePatch.
        /// When writing a dictionary, the owner is responsible for writing StartObject/EndObject.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="boqLinePatch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BoqLinePatch boqLinePatch, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every null check runs before any property is emitted, so an exception leaves no
            // property of this patch half written.
            if (boqLinePatch.DescOption.IsSet && boqLinePatch.Desc == null)
                throw new ArgumentNullException(nameof(boqLinePatch.Desc), "Property is required for class BoqLinePatch.");

            if (boqLinePatch.ContractOption.IsSet && boqLinePatch.Contract == null)
                throw new ArgumentNullException(nameof(boqLinePatch.Contract), "Property is required for class BoqLinePatch.");

            if (boqLinePatch.RateOption.IsSet && boqLinePatch.Rate == null)
                throw new ArgumentNullException(nameof(boqLinePatch.Rate), "Property is required for class BoqLinePatch.");

            if (boqLinePatch.QtyPerInstanceOption.IsSet && boqLinePatch.QtyPerInstance == null)
                throw new ArgumentNullException(nameof(boqLinePatch.QtyPerInstance), "Property is required for class BoqLinePatch.");

            if (boqLinePatch.NodeIdsOption.IsSet && boqLinePatch.NodeIds == null)
                throw new ArgumentNullException(nameof(boqLinePatch.NodeIds), "Property is required for class BoqLinePatch.");

            if (boqLinePatch.UnitLabelOption.IsSet && boqLinePatch.UnitLabel == null)
                throw new ArgumentNullException(nameof(boqLinePatch.UnitLabel), "Property is required for class BoqLinePatch.");

            // Unset properties are omitted rather than written as null, which keeps the patch
            // limited to the fields it changes.
            if (boqLinePatch.DescOption.IsSet)
                writer.WriteString("desc", boqLinePatch.Desc);

            if (boqLinePatch.UnitOption.IsSet)
            {
                // Unit is written as the string produced by UnitValueConverter.ToJsonValue.
                var unitRawValue = UnitValueConverter.ToJsonValue(boqLinePatch.Unit!.Value);
                writer.WriteString("unit", unitRawValue);
            }

            if (boqLinePatch.ContractOption.IsSet)
                writer.WriteString("contract", boqLinePatch.Contract);

            if (boqLinePatch.RateOption.IsSet)
                writer.WriteString("rate", boqLinePatch.Rate!);

            if (boqLinePatch.QtyPerInstanceOption.IsSet)
                writer.WriteString("qtyPerInstance", boqLinePatch.QtyPerInstance!);

            if (boqLinePatch.NodeIdsOption.IsSet)
            {
                writer.WritePropertyName("nodeIds");
                // The list is serialized with the caller's options.
                JsonSerializer.Serialize(writer, boqLinePatch.NodeIds, jsonSerializerOptions);
            }

            // PerInstance is written as a JSON true or false literal, not as a string.
            if (boqLinePatch.PerInstanceOption.IsSet)
                writer.WriteBoolean("perInstance", boqLinePatch.PerInstanceOption.Value!.Value);

            if (boqLinePatch.UnitLabelOption.IsSet)
                writer.WriteString("unitLabel", boqLinePatch.UnitLabel);

            // The timestamp uses EnteredAtFormat under the invariant culture: literal separators,
            // seven fraction digits and an offset from K such as +00:00.
            if (boqLinePatch.EnteredAtOption.IsSet)
                writer.WriteString("enteredAt", boqLinePatch.EnteredAtOption.Value!.Value.ToString(EnteredAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
