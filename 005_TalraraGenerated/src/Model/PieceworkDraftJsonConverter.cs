/*
 * Converts PieceworkDraft to and from JSON for System.Text.Json. Read walks the tokens of one
 * object and records each known top-level property in an Option, so that an absent property can be
 * told apart from one sent as null. It then rejects missing required fields and explicit nulls
 * before building the draft. Write opens an object and hands off to WriteProperties, which checks
 * the fields first. WriteProperties then emits the four required strings on every call and each
 * optional field only when its Option is set. The converter has no fields, so one instance can
 * serve every call.
 */
#pragma warning disable CS8618
#nullable enable

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using CompilerServices = System.Runtime.CompilerServices;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JSON converter for <see cref="PieceworkDraft"/>.
    /// </summary>
    public class PieceworkDraftJsonConverter : JsonConverter<PieceworkDraft>
    {
        /// <summary>
        /// Constructs a new instance of <see cref="PieceworkDraftJsonConverter"/>.
        /// </summary>
        public PieceworkDraftJsonConverter() { }

        /// <summary>
        /// Deserializes json to <see cref="PieceworkDraft"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override PieceworkDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop compares against it to find the matching
            // closing token and to accept only property names one level deeper, which are the
            // direct members of this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on an opening token when Read is called; a string, number or
            // null here throws JsonException before anything is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            // Every Option starts at its default and is replaced only when its property name turns
            // up, so after the loop IsSet tells a missing property from one sent as null.
            Option<string?> crewName = default;
            Option<string?> trade = default;
            Option<string?> unit = default;
            Option<string?> rate = default;
            Option<string?> scope = default;
            Option<string?> boqLineId = default;
            Option<string?> itemCode = default;
            Option<string?> wbsNodeId = default;
            Option<string?> categoryId = default;
            Option<double?> retentionPct = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the closing brace at the starting depth; closing braces of nested
                // objects have a greater depth and do not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Same stop rule when the value started as an array, which the opening check also
                // accepts.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names inside nested values sit deeper than currentDepth + 1 and are
                // passed over, so a nested object with its own crewName key cannot overwrite the
                // top-level one.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value token, which each
                    // case below then reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "crewName":
                            // GetString returns null for a JSON null, which the nullability check
                            // after the loop turns into ArgumentNullException; a number or other
                            // non-string token makes GetString throw instead.
                            crewName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "trade":
                            trade = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "rate":
                            // The rate is taken as a JSON string, so a payload sending it as a
                            // bare number fails here rather than being converted.
                            rate = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "scope":
                            scope = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "boqLineId":
                            boqLineId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "itemCode":
                            itemCode = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "wbsNodeId":
                            wbsNodeId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "categoryId":
                            categoryId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "retentionPct":
                            // retentionPct is the one numeric field. A null token becomes a set
                            // Option holding null, which is rejected after the loop, while any
                            // other token must be a number for GetDouble.
                            retentionPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        // Unknown names are ignored. If their value is an object or array, its
                        // inner tokens are deeper than the accepted level and the loop steps
                        // through them without effect.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run before the null checks. For
            // {"crewName":"A","trade":"B","unit":"m"} the result is ArgumentException naming rate,
            // even if an earlier field had been sent as null.
            if (!crewName.IsSet)
                throw new ArgumentException("Property is required for class PieceworkDraft.", nameof(crewName));

            if (!trade.IsSet)
                throw new ArgumentException("Property is required for class PieceworkDraft.", nameof(trade));

            if (!unit.IsSet)
                throw new ArgumentException("Property is required for class PieceworkDraft.", nameof(unit));

            if (!rate.IsSet)
                throw new ArgumentException("Property is required for class PieceworkDraft.", nameof(rate));

            if (crewName.IsSet && crewName.Value == null)
                throw new ArgumentNullException(nameof(crewName), "Property is not nullable for class PieceworkDraft.");

            if (trade.IsSet && trade.Value == null)
                throw new ArgumentNullException(nameof(trade), "Property is not nullable for class PieceworkDraft.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class PieceworkDraft.");

            if (rate.IsSet && rate.Value == null)
                throw new ArgumentNullException(nameof(rate), "Property is not nullable for class PieceworkDraft.");

            // Optional fields may be left out, but once present they must not be null; sending
            // "scope": null throws just as a null required field does.
            if (scope.IsSet && scope.Value == null)
                throw new ArgumentNullException(nameof(scope), "Property is not nullable for class PieceworkDraft.");

            if (boqLineId.IsSet && boqLineId.Value == null)
                throw new ArgumentNullException(nameof(boqLineId), "Property is not nullable for class PieceworkDraft.");

            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class PieceworkDraft.");

            if (wbsNodeId.IsSet && wbsNodeId.Value == null)
                throw new ArgumentNullException(nameof(wbsNodeId), "Property is not nullable for class PieceworkDraft.");

            if (categoryId.IsSet && categoryId.Value == null)
                throw new ArgumentNullException(nameof(categoryId), "Property is not nullable for class PieceworkDraft.");

            if (retentionPct.IsSet && retentionPct.Value == null)
                throw new ArgumentNullException(nameof(retentionPct), "Property is not nullable for class PieceworkDraft.");

            // Required values are unwrapped to plain strings. The optional ones are passed still
            // wrapped, keeping the set-or-unset state that WriteProperties later reads through
            // ScopeOption and its siblings.
            return new PieceworkDraft(crewName.Value!, trade.Value!, unit.Value!, rate.Value!, scope, boqLineId, itemCode, wbsNodeId, categoryId, retentionPct);
        }

        /// <summary>
        /// Serializes a <see cref="PieceworkDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pieceworkDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PieceworkDraft pieceworkDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces and WriteProperties emits only the members, so a
            // caller can also use WriteProperties to place these fields inside an object it has
            // opened itself.
            writer.WriteStartObject();

            WriteProperties(writer, pieceworkDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="PieceworkDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pieceworkDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, PieceworkDraft pieceworkDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before the first property is written, so a null field throws before
            // any member of this draft reaches the writer, although Write has already opened the
            // object.
            if (pieceworkDraft.CrewName == null)
                throw new ArgumentNullException(nameof(pieceworkDraft.CrewName), "Property is required for class PieceworkDraft.");

            if (pieceworkDraft.Trade == null)
                throw new ArgumentNullException(nameof(pieceworkDraft.Trade), "Property is required for class PieceworkDraft.");

            if (pieceworkDraft.Unit == null)
                throw new ArgumentNullException(nameof(pieceworkDraft.Unit), "Property is required for class PieceworkDraft.");

            if (pieceworkDraft.Rate == null)
                throw new ArgumentNullException(nameof(pieceworkDraft.Rate), "Property is required for class PieceworkDraft.");

            // An optional field fails only when its Option is set but holds null; an unset field
            // is simply left out of the output.
            if (pieceworkDraft.ScopeOption.IsSet && pieceworkDraft.Scope == null)
                throw new ArgumentNullException(nameof(pieceworkDraft.Scope), "Property is required for class PieceworkDraft.");

            if (pieceworkDraft.BoqLineIdOption.IsSet && pieceworkDraft.BoqLineId == null)
                throw new ArgumentNullException(nameof(pieceworkDraft.BoqLineId), "Property is required for class PieceworkDraft.");

            if (pieceworkDraft.ItemCodeOption.IsSet && pieceworkDraft.ItemCode == null)
                throw new ArgumentNullException(nameof(pieceworkDraft.ItemCode), "Property is required for class PieceworkDraft.");

            if (pieceworkDraft.WbsNodeIdOption.IsSet && pieceworkDraft.WbsNodeId == null)
                throw new ArgumentNullException(nameof(pieceworkDraft.WbsNodeId), "Property is required for class PieceworkDraft.");

            if (pieceworkDraft.CategoryIdOption.IsSet && pieceworkDraft.CategoryId == null)
                throw new ArgumentNullException(nameof(pieceworkDraft.CategoryId), "Property is required for class PieceworkDraft.");

            // The four required members are written on every call, in this order, with their
            // values as JSON strings.
            writer.WriteString("crewName", pieceworkDraft.CrewName!);
            writer.WriteString("trade", pieceworkDraft.Trade!);
            writer.WriteString("unit", pieceworkDraft.Unit!);
            writer.WriteString("rate", pieceworkDraft.Rate!);

            // Optional members appear only when set, so a draft read from JSON that lacked scope
            // is written back without it.
            if (pieceworkDraft.ScopeOption.IsSet)
                writer.WriteString("scope", pieceworkDraft.Scope!);

            if (pieceworkDraft.BoqLineIdOption.IsSet)
                writer.WriteString("boqLineId", pieceworkDraft.BoqLineId!);

            if (pieceworkDraft.ItemCodeOption.IsSet)
                writer.WriteString("itemCode", pieceworkDraft.ItemCode!);

            if (pieceworkDraft.WbsNodeIdOption.IsSet)
                writer.WriteString("wbsNodeId", pieceworkDraft.WbsNodeId!);

            if (pieceworkDraft.CategoryIdOption.IsSet)
                writer.WriteString("categoryId", pieceworkDraft.CategoryId!);

            // retentionPct goes out as a JSON number, matching the GetDouble read in Read.
            if (pieceworkDraft.RetentionPctOption.IsSet)
                writer.WriteNumber("retentionPct", pieceworkDraft.RetentionPctOption.Value!.Value);
        }
    }
}
