/*
 * Reads and writes SheetDraft as a JSON object. Read scans the tokens of one object and stores
 * each known property in an Option. It then checks that the six required properties were present
 * and that no present property is null, and calls the constructor. The three optional Options are
 * passed on as they are, so the object remembers which of them were set. Write opens the object
 * and hands off to WriteProperties, which repeats the null checks and writes an optional property
 * only when its Option is set.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SheetDraft" />
    /// </summary>
    public class SheetDraftJsonConverter : JsonConverter<SheetDraft>
    {
        /// <summary>
        /// The format to use to serialize MeasuredOn
        /// </summary>
        public string MeasuredOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns a SheetDraft from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SheetDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The object's own property names sit one level deeper,
            // and its closing token sits at this same depth, which lets the loop tell them apart
            // from tokens of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is also let through and ends at its matching EndArray. Property names
            // inside its elements are two levels deep, so none of them is collected and the
            // required checks below throw.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its property is read; the IsSet checks after
            // the loop treat an untouched default as a missing property.
            Option<string> id = default;
            Option<string> projectId = default;
            Option<string> itemCode = default;
            Option<FormulaKey?> formula = default;
            Option<string> node = default;
            Option<List<SheetLine>?> lines = default;

            Option<string> formulaKey = default;
            Option<string> nodeId = default;
            Option<DateOnly?> measuredOn = default;

            // Unknown properties are not skipped on purpose. The loop just keeps reading through
            // their values, and any property names inside them are at the wrong depth to match.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names at exactly currentDepth + 1 count. With the object opened at depth 0,
                // its own 'id' is at depth 1, while a name inside an unknown nested object is at
                // depth 2 and is passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, which is kept as a set
                            // Option holding null and rejected further down. A non-string token
                            // makes GetString throw InvalidOperationException.
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "projectId":
                            projectId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "itemCode":
                            itemCode = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "formula":
                            // Parsed by the serializer with the caller's options, so the converter
                            // those options hold for FormulaKey decides which values are accepted.
                            formula = new Option<FormulaKey?>(JsonSerializer.Deserialize<FormulaKey?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "node":
                            node = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "lines":
                            lines = new Option<List<SheetLine>?>(JsonSerializer.Deserialize<List<SheetLine>?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "formulaKey":
                            formulaKey = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "nodeId":
                            nodeId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "measuredOn":
                            // Read as a non-nullable DateOnly through the options, not with
                            // MeasuredOnFormat, so the options decide which input text is
                            // accepted.
                            measuredOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A required property that is absent from the JSON throws ArgumentException naming the
            // local variable, not JsonException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class SheetDraft.", nameof(id));

            if (!projectId.IsSet)
                throw new ArgumentException("Property is required for class SheetDraft.", nameof(projectId));

            if (!itemCode.IsSet)
                throw new ArgumentException("Property is required for class SheetDraft.", nameof(itemCode));

            if (!formula.IsSet)
                throw new ArgumentException("Property is required for class SheetDraft.", nameof(formula));

            if (!node.IsSet)
                throw new ArgumentException("Property is required for class SheetDraft.", nameof(node));

            if (!lines.IsSet)
                throw new ArgumentException("Property is required for class SheetDraft.", nameof(lines));

            // A property that was present but null throws ArgumentNullException, so an absent
            // value and a null value give different exceptions.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class SheetDraft.");

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class SheetDraft.");

            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class SheetDraft.");

            if (formula.IsSet && formula.Value == null)
                throw new ArgumentNullException(nameof(formula), "Property is not nullable for class SheetDraft.");

            if (node.IsSet && node.Value == null)
                throw new ArgumentNullException(nameof(node), "Property is not nullable for class SheetDraft.");

            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class SheetDraft.");

            if (formulaKey.IsSet && formulaKey.Value == null)
                throw new ArgumentNullException(nameof(formulaKey), "Property is not nullable for class SheetDraft.");

            if (nodeId.IsSet && nodeId.Value == null)
                throw new ArgumentNullException(nameof(nodeId), "Property is not nullable for class SheetDraft.");

            if (measuredOn.IsSet && measuredOn.Value == null)
                throw new ArgumentNullException(nameof(measuredOn), "Property is not nullable for class SheetDraft.");

            // formula.Value!.Value! unwraps the Option and then the nullable FormulaKey; the
            // optional Options go in whole, so IsSet carries over into the object.
            return new SheetDraft(id.Value!, projectId.Value!, itemCode.Value!, formula.Value!.Value!, node.Value!, lines.Value!, formulaKey, nodeId, measuredOn);
        }

        /// <summary>
        /// Serializes a <see cref="SheetDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SheetDraft sheetDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, sheetDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SheetDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sheetDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SheetDraft sheetDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every null check runs before the first property is written. Only nulls are checked:
            // the length limits in SheetDraft's Validate are not applied, so a 40-character
            // FormulaKey is written as it is.
            if (sheetDraft.Id == null)
                throw new ArgumentNullException(nameof(sheetDraft.Id), "Property is required for class SheetDraft.");

            if (sheetDraft.ProjectId == null)
                throw new ArgumentNullException(nameof(sheetDraft.ProjectId), "Property is required for class SheetDraft.");

            if (sheetDraft.ItemCode == null)
                throw new ArgumentNullException(nameof(sheetDraft.ItemCode), "Property is required for class SheetDraft.");

            if (sheetDraft.Node == null)
                throw new ArgumentNullException(nameof(sheetDraft.Node), "Property is required for class SheetDraft.");

            if (sheetDraft.Lines == null)
                throw new ArgumentNullException(nameof(sheetDraft.Lines), "Property is required for class SheetDraft.");

            // An optional string is treated as missing only when its Option is unset; if it was
            // set to null, this throws instead of writing a JSON null.
            if (sheetDraft.FormulaKeyOption.IsSet && sheetDraft.FormulaKey == null)
                throw new ArgumentNullException(nameof(sheetDraft.FormulaKey), "Property is required for class SheetDraft.");

            if (sheetDraft.NodeIdOption.IsSet && sheetDraft.NodeId == null)
                throw new ArgumentNullException(nameof(sheetDraft.NodeId), "Property is required for class SheetDraft.");

            writer.WriteString("id", sheetDraft.Id);
            writer.WriteString("projectId", sheetDraft.ProjectId);
            writer.WriteString("itemCode", sheetDraft.ItemCode);
            var formulaRawValue = FormulaKeyValueConverter.ToJsonValue(sheetDraft.Formula);
            writer.WriteString("formula", formulaRawValue);
            writer.WriteString("node", sheetDraft.Node);
            writer.WritePropertyName("lines");
            JsonSerializer.Serialize(writer, sheetDraft.Lines, jsonSerializerOptions);
            // Unset optional properties are left out entirely, which matches Read keeping them
            // unset.
            if (sheetDraft.FormulaKeyOption.IsSet)
                writer.WriteString("formulaKey", sheetDraft.FormulaKey);

            if (sheetDraft.NodeIdOption.IsSet)
                writer.WriteString("nodeId", sheetDraft.NodeId);

            // The date is written with MeasuredOnFormat and the invariant culture: a four-digit
            // year, then a two-digit month and day, with quoted hyphens that stay literal. If
            // MeasuredOn was set to null, the Option is still set, and .Value on the empty
            // nullable throws InvalidOperationException.
            if (sheetDraft.MeasuredOnOption.IsSet)
                writer.WriteString("measuredOn", sheetDraft.MeasuredOnOption.Value!.Value.ToString(MeasuredOnFormat, CultureInfo.InvariantCulture));
        }
    }
}
