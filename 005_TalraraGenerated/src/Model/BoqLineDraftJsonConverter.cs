/*
 * Converts a BoqLineDraft to and from JSON with System.Text.Json while keeping track of which
 * properties were present, not only their values. Read walks the tokens of one object and stores
 * each known property in an Option local. It then rejects any property that arrived as JSON null
 * and passes all ten Options to the BoqLineDraft constructor. Write opens an object and hands off
 * to WriteProperties, which emits only the properties whose Option is set, so an absent property
 * round-trips as absent rather than as null. EnteredAtFormat alone fixes how the timestamp is
 * printed.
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
    /// A JsonConverter for type <see cref="BoqLineDraft" />
    /// </summary>
    public class BoqLineDraftJsonConverter : JsonConverter<BoqLineDraft>
    {
        /// <summary>
        /// Gets or Sets EnteredAtFormat
        /// </summary>
        public string EnteredAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a BoqLineDraft from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override BoqLineDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The reader is on the value's opening token here. Its depth is the reference for two
            // things: this object's own property names sit one level deeper, and the matching
            // closing token sits at the same level.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start the value, so a string, number or null at this
            // position fails at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                // The empty JsonException is thrown before any token is consumed.
                throw new JsonException();
            }

            // Saved so the loop knows whether to stop at EndObject or at EndArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local keeps its default Option unless its property name is met, so the IsSet
            // checks after the loop can tell an absent property from one sent explicitly. If a
            // name appears twice, the later value overwrites the earlier one.
            Option<string?> code = default;
            Option<string?> desc = default;
            Option<Talrara.Generated.Model.Unit?> unit = default;
            Option<string?> contract = default;
            Option<string?> rate = default;
            Option<string?> nodeId = default;
            Option<List<string>?> nodeIds = default;
            Option<string?> qtyPerInstance = default;
            Option<string?> unitLabel = default;
            Option<DateTimeOffset?> enteredAt = default;

            while (utf8JsonReader.Read())
            {
                // Closing tokens of nested values are deeper and do not stop the loop. For
                // example, for an object read at depth 0, the "nodeIds" array closes at depth 1
                // and reading continues until the final brace at depth 0.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start belong to this draft, so names
                // inside nested values are skipped. If the value began as an array, any object
                // inside it has its names two levels down, so none match and every field stays
                // unset.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // Property names are matched exactly and case-sensitively by the switch below.
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value, so each case reads the value token.
                    utf8JsonReader.Read();

                    // An unknown name falls to default. Its value, even a whole nested object, is
                    // then stepped over token by token by later passes of the loop.
                    switch (propertyName)
                    {
                        case "code":
                            // GetString returns null for a JSON null, which the checks after the
                            // loop turn into an exception. A number or boolean token here makes
                            // GetString throw InvalidOperationException.
                            code = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "desc":
                            desc = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            // Deserialize consumes the whole value and leaves the reader on its
                            // last token, so the loop's next Read continues after it. How the JSON
                            // maps to a Unit depends on the converter found in
                            // jsonSerializerOptions.
                            unit = new Option<Talrara.Generated.Model.Unit?>(JsonSerializer.Deserialize<Talrara.Generated.Model.Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "contract":
                            contract = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rate":
                            rate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nodeId":
                            nodeId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nodeIds":
                            // The list is read the same consuming way. A JSON null yields null,
                            // which is rejected after the loop.
                            nodeIds = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "qtyPerInstance":
                            qtyPerInstance = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unitLabel":
                            unitLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "enteredAt":
                            // The target type is the non-nullable DateTimeOffset, so a JSON null
                            // fails inside this Deserialize call.
                            enteredAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A property that is present but null is rejected here, while an absent one passes.
            // For example, {"code":null} throws here, whereas {} returns a draft with code unset.
            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class BoqLineDraft.");

            if (desc.IsSet && desc.Value == null)
                throw new ArgumentNullException(nameof(desc), "Property is not nullable for class BoqLineDraft.");

            if (unit.IsSet && !unit.Value.HasValue)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class BoqLineDraft.");

            if (contract.IsSet && contract.Value == null)
                throw new ArgumentNullException(nameof(contract), "Property is not nullable for class BoqLineDraft.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class BoqLineDraft.");

            if (nodeId.IsSet && nodeId.Value == null)
                throw new ArgumentNullException(nameof(nodeId), "Property is not nullable for class BoqLineDraft.");

            if (nodeIds.IsSet && nodeIds.Value == null)
                throw new ArgumentNullException(nameof(nodeIds), "Property is not nullable for class BoqLineDraft.");

            if (qtyPerInstance.IsSet && qtyPerInstance.Value == null)
                throw new ArgumentNullException(nameof(qtyPerInstance), "Property is not nullable for class BoqLineDraft.");

            if (unitLabel.IsSet && unitLabel.Value == null)
                throw new ArgumentNullException(nameof(unitLabel), "Property is not nullable for class BoqLineDraft.");

            if (enteredAt.IsSet && !enteredAt.Value.HasValue)
                throw new ArgumentNullException(nameof(enteredAt), "Property is not nullable for class BoqLineDraft.");

            // The arguments follow the constructor's parameter order. Several of them are
            // Option<string?>, so swapping two would still compile but would mix up fields.
            return new BoqLineDraft(code, desc, unit, contract, rate, nodeId, nodeIds, qtyPerInstance, unitLabel, enteredAt);
        }

        /// <summary>
        /// Writes a BoqLineDraft as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="boqLineDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BoqLineDraft boqLineDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties expects an object to be open already, so the start and end tokens
            // are written around it.
            writer.WriteStartObject();

            // WriteProperties is kept separate so callers that open the surrounding object
            // themselves can emit just the properties.
            WriteProperties(writer, boqLineDraft, jsonSerializerOptions);
            // WriteEndObject is reached only if every property was written without an exception.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the properties of a BoqLineDraft.
        /// When writing a dictionary, the owner is responsible for writing StartObject/EndObject.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="boqLineDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BoqLineDraft boqLineDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before the first property is written, so a failure stops
            // WriteProperties before it emits any property.
            if (boqLineDraft.CodeOption.IsSet && boqLineDraft.Code == null)
                throw new ArgumentNullException(nameof(boqLineDraft.Code), "Property is required for class BoqLineDraft.");

            if (boqLineDraft.DescOption.IsSet && boqLineDraft.Desc == null)
                throw new ArgumentNullException(nameof(boqLineDraft.Desc), "Property is required for class BoqLineDraft.");

            if (boqLineDraft.ContractOption.IsSet && boqLineDraft.Contract == null)
                throw new ArgumentNullException(nameof(boqLineDraft.Contract), "Property is required for class BoqLineDraft.");

            if (boqLineDraft.RateOption.IsSet && boqLineDraft.Rate == null)
                throw new ArgumentNullException(nameof(boqLineDraft.Rate), "Property is required for class BoqLineDraft.");

            if (boqLineDraft.NodeIdOption.IsSet && boqLineDraft.NodeId == null)
                throw new ArgumentNullException(nameof(boqLineDraft.NodeId), "Property is required for class BoqLineDraft.");

            if (boqLineDraft.NodeIdsOption.IsSet && boqLineDraft.NodeIds == null)
                throw new ArgumentNullException(nameof(boqLineDraft.NodeIds), "Property is required for class BoqLineDraft.");

            if (boqLineDraft.QtyPerInstanceOption.IsSet && boqLineDraft.QtyPerInstance == null)
                throw new ArgumentNullException(nameof(boqLineDraft.QtyPerInstance), "Property is required for class BoqLineDraft.");

            if (boqLineDraft.UnitLabelOption.IsSet && boqLineDraft.UnitLabel == null)
                throw new ArgumentNullException(nameof(boqLineDraft.UnitLabel), "Property is required for class BoqLineDraft.");

            // Only set Options are written, in a fixed order. An unset property is left out rather
            // than written as null.
            if (boqLineDraft.CodeOption.IsSet)
                writer.WriteString("code", boqLineDraft.Code);

            if (boqLineDraft.DescOption.IsSet)
                writer.WriteString("desc", boqLineDraft.Desc);

            if (boqLineDraft.UnitOption.IsSet)
            {
                // Unit is written as the string returned by UnitValueConverter.ToJsonValue, not
                // through the serializer options.
                var unitRawValue = UnitValueConverter.ToJsonValue(boqLineDraft.Unit!.Value);
                writer.WriteString("unit", unitRawValue);
            }

            if (boqLineDraft.ContractOption.IsSet)
                writer.WriteString("contract", boqLineDraft.Contract);

            if (boqLineDraft.RateOption.IsSet)
                writer.WriteString("rate", boqLineDraft.Rate!);

            if (boqLineDraft.NodeIdOption.IsSet)
                writer.WriteString("nodeId", boqLineDraft.NodeId);

            if (boqLineDraft.NodeIdsOption.IsSet)
            {
                writer.WritePropertyName("nodeIds");
                // The list goes through the serializer with the caller's options, so encoder and
                // other settings apply to its items.
                JsonSerializer.Serialize(writer, boqLineDraft.NodeIds, jsonSerializerOptions);
            }

            if (boqLineDraft.QtyPerInstanceOption.IsSet)
                writer.WriteString("qtyPerInstance", boqLineDraft.QtyPerInstance!);

            if (boqLineDraft.UnitLabelOption.IsSet)
                writer.WriteString("unitLabel", boqLineDraft.UnitLabel);

            // The timestamp is formatted with EnteredAtFormat under the invariant culture. The
            // quoted separators stay literal, the seven fraction digits keep full 100-nanosecond
            // precision, and K appends the offset, such as +00:00 or +02:00.
            if (boqLineDraft.EnteredAtOption.IsSet)
                writer.WriteString("enteredAt", boqLineDraft.EnteredAtOption.Value!.Value.ToString(EnteredAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
