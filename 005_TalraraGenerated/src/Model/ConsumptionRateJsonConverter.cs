/*
 * Converts ConsumptionRate to and from JSON. Read scans the members of one object into Option
 * holders and requires all twelve keys to be present. It then rejects null for the nine
 * non-nullable ones before building the object through its constructor. Write opens an object and
 * calls WriteProperties, which refuses null in any of the six required strings and then writes
 * members in a fixed order. It always emits id, boqLineId and itemCode, as explicit nulls when
 * they are null, so its output passes Read's presence checks. Neither path applies the Rate
 * pattern from ConsumptionRate's Validate.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

    /// <summary>
    /// A Json converter for type <see cref="ConsumptionRate" />
    /// </summary>
    public class ConsumptionRateJsonConverter : JsonConverter<ConsumptionRate>
    {
        /// <summary>
        /// Returns a ConsumptionRate from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ConsumptionRate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Only the matching closing token at this depth ends the
            // loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A starting token that is neither an object nor an array fails with JsonException at
            // once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every holder starts unset, and an Option is assigned only when its key is met. IsSet
            // can therefore later tell a missing key from one sent as null.
            Option<string?> materialKey = default;
            Option<string?> label = default;
            Option<string?> perUnit = default;
            Option<string?> materialUnit = default;
            Option<string?> rate = default;
            Option<string?> sourceRef = default;
            Option<bool?> verified = default;
            Option<CpRateOrigin?> origin = default;
            Option<bool?> editable = default;
            Option<string?> id = default;
            Option<string?> boqLineId = default;
            Option<string?> itemCode = default;

            // Read returns false at the end of input, which also ends the loop if no closing token
            // is found.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys nested deeper than one level are ignored. The Read after GetString moves
                // the reader from the key onto its value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "materialKey":
                            // The ! only silences the compiler. A JSON null is stored as null and
                            // rejected by the non-nullable check below, while a number or boolean
                            // token makes GetString throw.
                            materialKey = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "label":
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "perUnit":
                            perUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "materialUnit":
                            materialUnit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rate":
                            // Rate stays text and is not checked against the numeric pattern here,
                            // so "1.5e3" is read even though Validate rejects it. Under that
                            // pattern "-3" and "12.50" match, while ".5" and "1." do not.
                            rate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "sourceRef":
                            sourceRef = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "verified":
                            // Null becomes an Option holding null so the check below can report
                            // it. A string such as "true" makes GetBoolean throw.
                            verified = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "origin":
                            // The serializer parses this with the caller's options, which decide
                            // how the origin text maps. A JSON null yields a set Option with a
                            // null value.
                            origin = new Option<CpRateOrigin?>(JsonSerializer.Deserialize<CpRateOrigin?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "editable":
                            editable = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "id":
                            // These three may hold null, but their keys are still required below.
                            id = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "boqLineId":
                            boqLineId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "itemCode":
                            itemCode = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown keys are ignored. If their value is an object or array, the
                        // depth test steps over its inner tokens.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check. A payload that omits itemCode and
            // sends label as null therefore fails on itemCode.
            if (materialKey.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(materialKey));

            if (label.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(label));

            if (perUnit.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(perUnit));

            if (materialUnit.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(materialUnit));

            if (rate.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(rate));

            if (sourceRef.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(sourceRef));

            if (verified.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(verified));

            if (origin.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(origin));

            if (editable.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(editable));

            // The constructor gives id, boqLineId and itemCode defaults, but Read still demands
            // the keys. A payload that omits id throws ArgumentException, while an explicit "id":
            // null is accepted.
            if (id.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(id));

            if (boqLineId.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(boqLineId));

            if (itemCode.IsSet == false)
                throw new ArgumentException("Property is required for class ConsumptionRate.", nameof(itemCode));

            // A null in a required string throws ArgumentNullException naming the field.
            if (materialKey.IsSet && materialKey.Value == null)
                throw new ArgumentNullException(nameof(materialKey), "Property is not nullable for class ConsumptionRate.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class ConsumptionRate.");

            if (perUnit.IsSet && perUnit.Value == null)
                throw new ArgumentNullException(nameof(perUnit), "Property is not nullable for class ConsumptionRate.");

            if (materialUnit.IsSet && materialUnit.Value == null)
                throw new ArgumentNullException(nameof(materialUnit), "Property is not nullable for class ConsumptionRate.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class ConsumptionRate.");

            if (sourceRef.IsSet && sourceRef.Value == null)
                throw new ArgumentNullException(nameof(sourceRef), "Property is not nullable for class ConsumptionRate.");

            // Verified, origin and editable arrive as nullable values, so a null from the token or
            // the serializer is rejected here.
            if (verified.IsSet)
                if (verified.Value == null)
                    throw new ArgumentNullException(nameof(verified), "Property is not nullable for class ConsumptionRate.");

            if (origin.IsSet)
                if (origin.Value == null)
                    throw new ArgumentNullException(nameof(origin), "Property is not nullable for class ConsumptionRate.");

            if (editable.IsSet)
                if (editable.Value == null)
                    throw new ArgumentNullException(nameof(editable), "Property is not nullable for class ConsumptionRate.");

            // Every non-nullable value has been checked, so ! and .Value cannot meet null here.
            // Id, boqLineId and itemCode pass through as read.
            return new ConsumptionRate(materialKey.Value!, label.Value!, perUnit.Value!, materialUnit.Value!, rate.Value!, sourceRef.Value!, verified.Value.Value, origin.Value.Value, editable.Value.Value, id.Value, boqLineId.Value, itemCode.Value);
        }

        /// <summary>
        /// Serializes a ConsumptionRate
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="consumptionRate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ConsumptionRate consumptionRate, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes members only, so it needs an object already open.
            WriteProperties(writer, consumptionRate, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ConsumptionRate
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="consumptionRate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ConsumptionRate consumptionRate, JsonSerializerOptions jsonSerializerOptions)
        {
            // The six required strings are checked before any member is written. If one throws,
            // the opening brace from Write has already been emitted.
            if (consumptionRate.MaterialKey == null)
                throw new ArgumentNullException(nameof(consumptionRate.MaterialKey), "Property is required for class ConsumptionRate.");

            if (consumptionRate.Label == null)
                throw new ArgumentNullException(nameof(consumptionRate.Label), "Property is required for class ConsumptionRate.");

            if (consumptionRate.PerUnit == null)
                throw new ArgumentNullException(nameof(consumptionRate.PerUnit), "Property is required for class ConsumptionRate.");

            if (consumptionRate.MaterialUnit == null)
                throw new ArgumentNullException(nameof(consumptionRate.MaterialUnit), "Property is required for class ConsumptionRate.");

            if (consumptionRate.Rate == null)
                throw new ArgumentNullException(nameof(consumptionRate.Rate), "Property is required for class ConsumptionRate.");

            if (consumptionRate.SourceRef == null)
                throw new ArgumentNullException(nameof(consumptionRate.SourceRef), "Property is required for class ConsumptionRate.");

            writer.WriteString("materialKey", consumptionRate.MaterialKey);
            writer.WriteString("label", consumptionRate.Label);
            writer.WriteString("perUnit", consumptionRate.PerUnit);
            writer.WriteString("materialUnit", consumptionRate.MaterialUnit);
            writer.WriteString("rate", consumptionRate.Rate);
            writer.WriteString("sourceRef", consumptionRate.SourceRef);
            // Verified and editable are non-nullable bools and are written directly.
            writer.WriteBoolean("verified", consumptionRate.Verified);

            // The origin text comes from CpRateOriginValueConverter.ToJsonValue, not from the
            // serializer options that Read uses.
            var originRawValue = CpRateOriginValueConverter.ToJsonValue(consumptionRate.Origin);
            writer.WriteString("origin", originRawValue);
            writer.WriteBoolean("editable", consumptionRate.Editable);

            // Writing null instead of leaving the key out keeps id present, which Read requires.
            if (consumptionRate.Id != null)
                writer.WriteString("id", consumptionRate.Id);
            else
                writer.WriteNull("id");

            if (consumptionRate.BoqLineId != null)
                writer.WriteString("boqLineId", consumptionRate.BoqLineId);
            else
                writer.WriteNull("boqLineId");

            if (consumptionRate.ItemCode != null)
                writer.WriteString("itemCode", consumptionRate.ItemCode);
            else
                writer.WriteNull("itemCode");
        }
    }
