/*
 * Converts RateAnalysis to and from JSON with System.Text.Json. Read walks the top-level keys of
 * one object and stores each value into an Option, so a missing key can be told apart from a null
 * one. It then demands eighteen keys, rejects nulls for all of them except lock and breach, and
 * builds the model through its constructor. The three optional keys (mix, tenderRate and
 * tenderGapPct) are passed to the constructor as Options. Identifiers and amount fields travel as
 * JSON strings, while markupCapPct is a JSON number. Write emits every required member, writing
 * lock and breach as explicit null when they are null, and emits the optional members only when
 * their Option is set, so absent keys stay absent after a read and write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="RateAnalysis" />
    /// </summary>
    public class RateAnalysisJsonConverter : JsonConverter<RateAnalysis>
    {
        /// <summary>
        /// Returns a RateAnalysis from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override RateAnalysis Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Top-level keys sit one level deeper, and the closing
            // token returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must start on the value's first token. A scalar token there raises
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every key gets an Option that starts unset. IsSet later separates a missing key from
            // one whose value was JSON null.
            Option<string> projectId = default;
            Option<string> itemCode = default;
            Option<List<BuildupLine>> materials = default;
            Option<List<BuildupLine>> labour = default;
            Option<List<BuildupLine>> plant = default;
            Option<RatePct> pct = default;
            Option<string> materialsTotal = default;
            Option<string> waste = default;
            Option<string> labourTotal = default;
            Option<string> plantTotal = default;
            Option<string> direct = default;
            Option<string> overhead = default;
            Option<string> beforeProfit = default;
            Option<string> profit = default;
            Option<string> unitPrice = default;
            // markupCapPct is the only member read as a number. lock and breach are read into
            // nullable types because a JSON null is accepted for them.
            Option<double?> markupCapPct = default;
            Option<Lock?> varLock = default;
            Option<Breach?> breach = default;
            Option<RateMixRef> mix = default;
            // For tenderRate and tenderGapPct, the checks below accept either absence or a string,
            // and reject an explicit null.
            Option<string?> tenderRate = default;
            Option<string?> tenderGapPct = default;

            // Ends on the closing token that returns to the starting depth.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys one level below the start count. In {"x":{"y":1}}, "y" sits at depth 2
                // and is skipped, and the loop just walks over the value of an unknown key.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value. Deserialize calls then consume the whole
                    // value and leave the reader on its last token.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        // Keys match case-sensitively, and a repeated key overwrites its earlier
                        // value.
                        case "projectId":
                            // GetString returns the text of a string token and null for a JSON
                            // null. Any other token, such as a number, makes it throw
                            // InvalidOperationException, so projectId and the amount fields below
                            // must be JSON strings.
                            projectId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "itemCode":
                            itemCode = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "materials":
                            materials = new Option<List<BuildupLine>>(JsonSerializer.Deserialize<List<BuildupLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "labour":
                            labour = new Option<List<BuildupLine>>(JsonSerializer.Deserialize<List<BuildupLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "plant":
                            plant = new Option<List<BuildupLine>>(JsonSerializer.Deserialize<List<BuildupLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "pct":
                            pct = new Option<RatePct>(JsonSerializer.Deserialize<RatePct>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "materialsTotal":
                            // Totals are kept as text, not parsed. For example, "1250.00" is
                            // stored exactly as sent, while a bare 1250 makes GetString throw.
                            materialsTotal = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "waste":
                            waste = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "labourTotal":
                            labourTotal = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "plantTotal":
                            plantTotal = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "direct":
                            direct = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "overhead":
                            overhead = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "beforeProfit":
                            beforeProfit = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "profit":
                            profit = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unitPrice":
                            unitPrice = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "markupCapPct":
                            // A JSON null becomes a null double?, so the key still counts as
                            // present, and the not-nullable check below then rejects it. GetDouble
                            // throws on any non-number token, including a quoted "12.5".
                            double? markupCapPctRawValue = utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetDouble();
                            markupCapPct = new Option<double?>(markupCapPctRawValue);
                            break;
                        case "lock":
                            // Deserializing into Lock? lets a JSON null produce null without
                            // error. The Option is then set, which satisfies the presence check,
                            // and no null check follows for lock.
                            varLock = new Option<Lock?>(JsonSerializer.Deserialize<Lock?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "breach":
                            // Same handling as lock: present is required, null is allowed.
                            breach = new Option<Breach?>(JsonSerializer.Deserialize<Breach?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "mix":
                            // A null here marks mix set with a null value, which the check below
                            // rejects.
                            mix = new Option<RateMixRef>(JsonSerializer.Deserialize<RateMixRef>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "tenderRate":
                            // The ! only silences the compiler. A JSON null still stores null into
                            // the set Option.
                            tenderRate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "tenderGapPct":
                            tenderGapPct = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored rather than rejected.
                        default:
                            break;
                    }
                }
            }

            // Presence checks come first, so a missing key throws ArgumentException before any
            // ArgumentNullException. The parameter name comes from the local variable, for example
            // varLock for the lock key. mix, tenderRate and tenderGapPct have no presence check.
            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(projectId));

            if (!itemCode.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(itemCode));

            if (!materials.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(materials));

            if (!labour.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(labour));

            if (!plant.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(plant));

            if (!pct.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(pct));

            if (!materialsTotal.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(materialsTotal));

            if (!waste.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(waste));

            if (!labourTotal.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(labourTotal));

            if (!plantTotal.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(plantTotal));

            if (!direct.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(direct));

            if (!overhead.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(overhead));

            if (!beforeProfit.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(beforeProfit));

            if (!profit.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(profit));

            if (!unitPrice.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(unitPrice));

            if (!markupCapPct.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(markupCapPct));

            // lock and breach must appear but may be null: each has a presence check here and no
            // null check below.
            if (!varLock.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(varLock));

            if (!breach.IsSet)
                throw new ArgumentException("Property is required for class RateAnalysis.", nameof(breach));

            // From here on, a key that was present with a null value throws ArgumentNullException.
            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class RateAnalysis.");

            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class RateAnalysis.");

            if (materials.IsSet && materials.Value == null)
                throw new ArgumentNullException(nameof(materials), "Property is not nullable for class RateAnalysis.");

            if (labour.IsSet && labour.Value == null)
                throw new ArgumentNullException(nameof(labour), "Property is not nullable for class RateAnalysis.");

            if (plant.IsSet && plant.Value == null)
                throw new ArgumentNullException(nameof(plant), "Property is not nullable for class RateAnalysis.");

            if (pct.IsSet && pct.Value == null)
                throw new ArgumentNullException(nameof(pct), "Property is not nullable for class RateAnalysis.");

            if (materialsTotal.IsSet && materialsTotal.Value == null)
                throw new ArgumentNullException(nameof(materialsTotal), "Property is not nullable for class RateAnalysis.");

            if (waste.IsSet && waste.Value == null)
                throw new ArgumentNullException(nameof(waste), "Property is not nullable for class RateAnalysis.");

            if (labourTotal.IsSet && labourTotal.Value == null)
                throw new ArgumentNullException(nameof(labourTotal), "Property is not nullable for class RateAnalysis.");

            if (plantTotal.IsSet && plantTotal.Value == null)
                throw new ArgumentNullException(nameof(plantTotal), "Property is not nullable for class RateAnalysis.");

            if (direct.IsSet && direct.Value == null)
                throw new ArgumentNullException(nameof(direct), "Property is not nullable for class RateAnalysis.");

            if (overhead.IsSet && overhead.Value == null)
                throw new ArgumentNullException(nameof(overhead), "Property is not nullable for class RateAnalysis.");

            if (beforeProfit.IsSet && beforeProfit.Value == null)
                throw new ArgumentNullException(nameof(beforeProfit), "Property is not nullable for class RateAnalysis.");

            if (profit.IsSet && profit.Value == null)
                throw new ArgumentNullException(nameof(profit), "Property is not nullable for class RateAnalysis.");

            if (unitPrice.IsSet && unitPrice.Value == null)
                throw new ArgumentNullException(nameof(unitPrice), "Property is not nullable for class RateAnalysis.");

            // Rejects "markupCapPct": null, which guarantees that the double unwrap in the
            // constructor call below has a value.
            if (markupCapPct.IsSet && markupCapPct.Value == null)
                throw new ArgumentNullException(nameof(markupCapPct), "Property is not nullable for class RateAnalysis.");

            // The optional keys may be absent, but when present they may not be null.
            if (mix.IsSet && mix.Value == null)
                throw new ArgumentNullException(nameof(mix), "Property is not nullable for class RateAnalysis.");

            if (tenderRate.IsSet && tenderRate.Value == null)
                throw new ArgumentNullException(nameof(tenderRate), "Property is not nullable for class RateAnalysis.");

            if (tenderGapPct.IsSet && tenderGapPct.Value == null)
                throw new ArgumentNullException(nameof(tenderGapPct), "Property is not nullable for class RateAnalysis.");

            // Required values are unwrapped. markupCapPct.Value!.Value! goes from Option to
            // double? to double, and the null check above guarantees it has a value. mix,
            // tenderRate and tenderGapPct are passed as Options, so their unset state reaches the
            // model.
            return new RateAnalysis(
                projectId.Value!,
                itemCode.Value!,
                materials.Value!,
                labour.Value!,
                plant.Value!,
                pct.Value!,
                materialsTotal.Value!,
                waste.Value!,
                labourTotal.Value!,
                plantTotal.Value!,
                direct.Value!,
                overhead.Value!,
                beforeProfit.Value!,
                profit.Value!,
                unitPrice.Value!,
                markupCapPct.Value!.Value!,
                varLock.Value!,
                breach.Value!,
                mix,
                tenderRate,
                tenderGapPct
            );
        }

        /// <summary>
        /// Serializes a <see cref="RateAnalysis" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="rateAnalysis"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, RateAnalysis rateAnalysis, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds only the enclosing braces. WriteProperties emits the members.
            writer.WriteStartObject();

            WriteProperties(writer, rateAnalysis, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="RateAnalysis" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="rateAnalysis"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, RateAnalysis rateAnalysis, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every check runs before any member is written. The exception's parameter name comes
            // from nameof on the member access, for example "ProjectId".
            if (rateAnalysis.ProjectId == null)
                throw new ArgumentNullException(nameof(rateAnalysis.ProjectId), "Property is required for class RateAnalysis.");

            if (rateAnalysis.ItemCode == null)
                throw new ArgumentNullException(nameof(rateAnalysis.ItemCode), "Property is required for class RateAnalysis.");

            if (rateAnalysis.Materials == null)
                throw new ArgumentNullException(nameof(rateAnalysis.Materials), "Property is required for class RateAnalysis.");

            if (rateAnalysis.Labour == null)
                throw new ArgumentNullException(nameof(rateAnalysis.Labour), "Property is required for class RateAnalysis.");

            if (rateAnalysis.Plant == null)
                throw new ArgumentNullException(nameof(rateAnalysis.Plant), "Property is required for class RateAnalysis.");

            if (rateAnalysis.Pct == null)
                throw new ArgumentNullException(nameof(rateAnalysis.Pct), "Property is required for class RateAnalysis.");

            if (rateAnalysis.MaterialsTotal == null)
                throw new ArgumentNullException(nameof(rateAnalysis.MaterialsTotal), "Property is required for class RateAnalysis.");

            if (rateAnalysis.Waste == null)
                throw new ArgumentNullException(nameof(rateAnalysis.Waste), "Property is required for class RateAnalysis.");

            if (rateAnalysis.LabourTotal == null)
                throw new ArgumentNullException(nameof(rateAnalysis.LabourTotal), "Property is required for class RateAnalysis.");

            if (rateAnalysis.PlantTotal == null)
                throw new ArgumentNullException(nameof(rateAnalysis.PlantTotal), "Property is required for class RateAnalysis.");

            if (rateAnalysis.Direct == null)
                throw new ArgumentNullException(nameof(rateAnalysis.Direct), "Property is required for class RateAnalysis.");

            if (rateAnalysis.Overhead == null)
                throw new ArgumentNullException(nameof(rateAnalysis.Overhead), "Property is required for class RateAnalysis.");

            if (rateAnalysis.BeforeProfit == null)
                throw new ArgumentNullException(nameof(rateAnalysis.BeforeProfit), "Property is required for class RateAnalysis.");

            if (rateAnalysis.Profit == null)
                throw new ArgumentNullException(nameof(rateAnalysis.Profit), "Property is required for class RateAnalysis.");

            if (rateAnalysis.UnitPrice == null)
                throw new ArgumentNullException(nameof(rateAnalysis.UnitPrice), "Property is required for class RateAnalysis.");

            // An optional member that is set but null is rejected, while an unset one is accepted.
            if (rateAnalysis.MixOption.IsSet && rateAnalysis.Mix == null)
                throw new ArgumentNullException(nameof(rateAnalysis.Mix), "Property is required for class RateAnalysis.");

            if (rateAnalysis.TenderRateOption.IsSet && rateAnalysis.TenderRate == null)
                throw new ArgumentNullException(nameof(rateAnalysis.TenderRate), "Property is required for class RateAnalysis.");

            if (rateAnalysis.TenderGapPctOption.IsSet && rateAnalysis.TenderGapPct == null)
                throw new ArgumentNullException(nameof(rateAnalysis.TenderGapPct), "Property is required for class RateAnalysis.");

            // Identifiers and amounts are written as JSON strings, which are the string tokens
            // that Read's GetString expects.
            writer.WriteString("projectId", rateAnalysis.ProjectId);
            writer.WriteString("itemCode", rateAnalysis.ItemCode);
            writer.WritePropertyName("materials");
            JsonSerializer.Serialize(writer, rateAnalysis.Materials, jsonSerializerOptions);
            writer.WritePropertyName("labour");
            JsonSerializer.Serialize(writer, rateAnalysis.Labour, jsonSerializerOptions);
            writer.WritePropertyName("plant");
            JsonSerializer.Serialize(writer, rateAnalysis.Plant, jsonSerializerOptions);
            writer.WritePropertyName("pct");
            JsonSerializer.Serialize(writer, rateAnalysis.Pct, jsonSerializerOptions);
            writer.WriteString("materialsTotal", rateAnalysis.MaterialsTotal);
            writer.WriteString("waste", rateAnalysis.Waste);
            writer.WriteString("labourTotal", rateAnalysis.LabourTotal);
            writer.WriteString("plantTotal", rateAnalysis.PlantTotal);
            writer.WriteString("direct", rateAnalysis.Direct);
            writer.WriteString("overhead", rateAnalysis.Overhead);
            writer.WriteString("beforeProfit", rateAnalysis.BeforeProfit);
            writer.WriteString("profit", rateAnalysis.Profit);
            writer.WriteString("unitPrice", rateAnalysis.UnitPrice);
            // Always written as a JSON number, matching the GetDouble call in Read.
            writer.WriteNumber("markupCapPct", rateAnalysis.MarkupCapPct);
            // lock and breach are always emitted, as explicit null when null, because Read
            // requires both keys to be present. Leaving either out would make the output fail
            // Read's presence check.
            if (rateAnalysis.Lock != null)
            {
                writer.WritePropertyName("lock");
                JsonSerializer.Serialize(writer, rateAnalysis.Lock, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("lock");
            }
            if (rateAnalysis.Breach != null)
            {
                writer.WritePropertyName("breach");
                JsonSerializer.Serialize(writer, rateAnalysis.Breach, jsonSerializerOptions);
            }
            else
            {
                writer.WriteNull("breach");
            }
            // mix is emitted only when its Option is set, mirroring Read, so an input without mix
            // produces output without mix.
            if (rateAnalysis.MixOption.IsSet)
            {
                writer.WritePropertyName("mix");
                JsonSerializer.Serialize(writer, rateAnalysis.Mix, jsonSerializerOptions);
            }
            // For example, a model read from JSON lacking tenderRate keeps the Option unset, so
            // the key is left out here as well.
            if (rateAnalysis.TenderRateOption.IsSet)
                writer.WriteString("tenderRate", rateAnalysis.TenderRate);

            // Same rule for tenderGapPct: it is written only when its Option is set.
            if (rateAnalysis.TenderGapPctOption.IsSet)
                writer.WriteString("tenderGapPct", rateAnalysis.TenderGapPct);
        }
    }
}
