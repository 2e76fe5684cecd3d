/*
 * Reads and writes ImportIssue as a JSON object. Read walks one object's tokens and captures each
 * of the nine known top-level keys into an Option. It then requires row, kind, text, raw and
 * choices to be present and non-null, and lets cells, item, suggested and decision be absent but
 * not null. Those four Options reach the constructor as they are, so an absent key stays unset on
 * the model. WriteProperties writes the five required keys first and then only the optional ones
 * whose Option is set.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ImportIssue" />
    /// </summary>
    public class ImportIssueJsonConverter : JsonConverter<ImportIssue>
    {
        /// <summary>
        /// Deserializes json to <see cref="ImportIssue" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns><see cref="ImportIssue" /></returns>
        public override ImportIssue Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's keys sit one level below this depth, and its closing token comes back
            // to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot stays default until its key is seen; the checks after the loop use IsSet
            // to separate a missing key from one given as null.
            Option<int?> row = default;
            Option<ImportIssueKind?> kind = default;
            Option<string> text = default;
            Option<string> raw = default;
            Option<List<ActionChoice>> choices = default;
            Option<List<string>> cells = default;
            Option<ImportSampleRow> item = default;
            Option<string> suggested = default;
            Option<string> decision = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An opening array is accepted, but it yields no keys at the watched depth, so
                // such input ends at the first required-property exception.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside nested values, and inside unknown keys skipped by the default case,
                // are deeper and are passed over as the loop reads on.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "row":
                            // GetInt32 throws when the token is not a number or is outside int
                            // range; the row-at-least-1 rule of Validate is not enforced here.
                            row = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "kind":
                            // The converter for ImportIssueKind? comes from the options; with
                            // ImportIssueKindNullableJsonConverter, a JSON null yields null, which
                            // is caught below, and a string such as "Duplicate-Code" throws
                            // JsonException.
                            kind = new Option<ImportIssueKind?>(JsonSerializer.Deserialize<ImportIssueKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            text = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "raw":
                            raw = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "choices":
                            // The serializer consumes the whole array and stops on its closing
                            // token, so the loop's next Read lands on the following key rather
                            // than inside the elements.
                            choices = new Option<List<ActionChoice>>(JsonSerializer.Deserialize<List<ActionChoice>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "cells":
                            cells = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "item":
                            // The nested object is read whole by the converter the options supply
                            // for ImportSampleRow; a JSON null gives a null item, which the check
                            // below rejects.
                            item = new Option<ImportSampleRow>(JsonSerializer.Deserialize<ImportSampleRow>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "suggested":
                            // The null-forgiving operator only quiets the compiler; a JSON null
                            // still stores null and is rejected after the loop.
                            suggested = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "decision":
                            decision = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // All five required keys are checked for presence before any nullness, so a missing
            // key raises ArgumentException while one given as null raises ArgumentNullException.
            if (!row.IsSet)
                throw new ArgumentException("Property is required for class ImportIssue.", nameof(row));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ImportIssue.", nameof(kind));

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class ImportIssue.", nameof(text));

            if (!raw.IsSet)
                throw new ArgumentException("Property is required for class ImportIssue.", nameof(raw));

            if (!choices.IsSet)
                throw new ArgumentException("Property is required for class ImportIssue.", nameof(choices));

            if (row.IsSet && row.Value == null)
                throw new ArgumentNullException(nameof(row), "Property is not nullable for class ImportIssue.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ImportIssue.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class ImportIssue.");

            if (raw.IsSet && raw.Value == null)
                throw new ArgumentNullException(nameof(raw), "Property is not nullable for class ImportIssue.");

            if (choices.IsSet && choices.Value == null)
                throw new ArgumentNullException(nameof(choices), "Property is not nullable for class ImportIssue.");

            // Optional keys may be absent, but once present they must not be null: {"cells": null}
            // fails here, while leaving cells out passes.
            if (cells.IsSet && cells.Value == null)
                throw new ArgumentNullException(nameof(cells), "Property is not nullable for class ImportIssue.");

            if (item.IsSet && item.Value == null)
                throw new ArgumentNullException(nameof(item), "Property is not nullable for class ImportIssue.");

            if (suggested.IsSet && suggested.Value == null)
                throw new ArgumentNullException(nameof(suggested), "Property is not nullable for class ImportIssue.");

            if (decision.IsSet && decision.Value == null)
                throw new ArgumentNullException(nameof(decision), "Property is not nullable for class ImportIssue.");

            // The first Value unwraps the Option and the second the nullable; the optional Options
            // pass through whole, so their set-or-unset state survives.
            return new ImportIssue(row.Value.Value, kind.Value.Value, text.Value, raw.Value, choices.Value, cells, item, suggested, decision);
        }

        /// <summary>
        /// Serializes a <see cref="ImportIssue" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importIssue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ImportIssue importIssue, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, importIssue, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ImportIssue" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importIssue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ImportIssue importIssue, JsonSerializerOptions jsonSerializerOptions)
        {

            // Text, Raw and Choices are checked here; Row and Kind are value types and cannot be
            // null.
            if (importIssue.Text == null)
                throw new ArgumentNullException(nameof(importIssue.Text), "Property is required for class ImportIssue.");

            if (importIssue.Raw == null)
                throw new ArgumentNullException(nameof(importIssue.Raw), "Property is required for class ImportIssue.");

            if (importIssue.Choices == null)
                throw new ArgumentNullException(nameof(importIssue.Choices), "Property is required for class ImportIssue.");

            // Assigning null to Cells still marks CellsOption as set, so such an instance throws
            // here instead of leaving cells out.
            if (importIssue.CellsOption.IsSet && importIssue.Cells == null)
                throw new ArgumentNullException(nameof(importIssue.Cells), "Property is required for class ImportIssue.");

            if (importIssue.ItemOption.IsSet && importIssue.Item == null)
                throw new ArgumentNullException(nameof(importIssue.Item), "Property is required for class ImportIssue.");

            if (importIssue.SuggestedOption.IsSet && importIssue.Suggested == null)
                throw new ArgumentNullException(nameof(importIssue.Suggested), "Property is required for class ImportIssue.");

            if (importIssue.DecisionOption.IsSet && importIssue.Decision == null)
                throw new ArgumentNullException(nameof(importIssue.Decision), "Property is required for class ImportIssue.");

            writer.WriteNumber("row", importIssue.Row);

            // The kind is written in its wire spelling, for example UnknownUnit as "unknown-unit";
            // a value with no member, such as 0, throws NotImplementedException.
            string kindRawValue = ImportIssueKindValueConverter.ToJsonValue(importIssue.Kind);
            writer.WriteString("kind", kindRawValue);

            writer.WriteString("text", importIssue.Text);

            writer.WriteString("raw", importIssue.Raw);

            writer.WritePropertyName("choices");
            // Choices goes through the serializer with the same options, so the converter those
            // options hold for ActionChoice decides how each element is shaped.
            JsonSerializer.Serialize(writer, importIssue.Choices, jsonSerializerOptions);
            // An optional key is written only when its Option is set, so an issue read without
            // cells is written back without cells.
            if (importIssue.CellsOption.IsSet)
            {
                writer.WritePropertyName("cells");
                JsonSerializer.Serialize(writer, importIssue.Cells, jsonSerializerOptions);
            }
            if (importIssue.ItemOption.IsSet)
            {
                writer.WritePropertyName("item");
                JsonSerializer.Serialize(writer, importIssue.Item, jsonSerializerOptions);
            }
            if (importIssue.SuggestedOption.IsSet)
                writer.WriteString("suggested", importIssue.Suggested);

            if (importIssue.DecisionOption.IsSet)
                writer.WriteString("decision", importIssue.Decision);
        }
    }
}
