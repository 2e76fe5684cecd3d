/*
 * Reads and writes ReportTable as a JSON object with four required properties: columns, rows,
 * totalsLabel and totals. Read holds each property in an Option local that stays at its default
 * until its name is met, and deserializes known values through JsonSerializer with the caller's
 * options. It skips unknown names. After the end token it checks that every property was present
 * and not null, then calls the ReportTable constructor. Write and WriteProperties emit the four
 * properties in fixed order from the instance's Columns, Rows, TotalsLabel and Totals.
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
    /// A Json converter for type <see cref="ReportTable" />
    /// </summary>
    public class ReportTableJsonConverter : JsonConverter<ReportTable>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReportTable" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReportTable Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the table's own property names sit exactly one level
            // deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at its default until the matching property is read, and the checks
            // after the loop use IsSet to tell a missing property from one that was read.
            Option<List<ReportColumn>?> columns = default;
            Option<List<Dictionary<string, ReportTableRowsInnerValue>>?> rows = default;
            Option<string?> totalsLabel = default;
            Option<Dictionary<string, decimal>?> totals = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When the input opens with an array, no name appears at this depth, so every
                // local stays unset and the first required-property check throws.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "columns":
                            // Deserialize reads the full value and leaves the reader on its last
                            // token, so the loop's next Read lands on the following property; a
                            // repeated name replaces the earlier value.
                            columns = new Option<List<ReportColumn>?>(JsonSerializer.Deserialize<List<ReportColumn>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "rows":
                            rows = new Option<List<Dictionary<string, ReportTableRowsInnerValue>>?>(JsonSerializer.Deserialize<List<Dictionary<string, ReportTableRowsInnerValue>>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "totalsLabel":
                            totalsLabel = new Option<string?>(JsonSerializer.Deserialize<string?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "totals":
                            // Totals are read as decimal, which keeps exact decimal digits rather
                            // than binary floating point.
                            totals = new Option<Dictionary<string, decimal>?>(JsonSerializer.Deserialize<Dictionary<string, decimal>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip passes over an unknown property's value together with any
                            // nested content.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // A missing property raises ArgumentException, not JsonException; for
            // {"columns":[],"rows":[],"totals":{}} the columns and rows checks pass and the
            // totalsLabel check throws.
            if (!columns.IsSet)
                throw new ArgumentException("Property is required for class ReportTable.", nameof(columns));

            // A property given as JSON null counts as present but holds null, so
            // {"columns":null,...} throws ArgumentNullException here.
            if (columns.IsSet && columns.Value == null)
                throw new ArgumentNullException(nameof(columns), "Property is not nullable for class ReportTable.");

            if (!rows.IsSet)
                throw new ArgumentException("Property is required for class ReportTable.", nameof(rows));

            if (rows.IsSet && rows.Value == null)
                throw new ArgumentNullException(nameof(rows), "Property is not nullable for class ReportTable.");

            if (!totalsLabel.IsSet)
                throw new ArgumentException("Property is required for class ReportTable.", nameof(totalsLabel));

            if (totalsLabel.IsSet && totalsLabel.Value == null)
                throw new ArgumentNullException(nameof(totalsLabel), "Property is not nullable for class ReportTable.");

            if (!totals.IsSet)
                throw new ArgumentException("Property is required for class ReportTable.", nameof(totals));

            if (totals.IsSet && totals.Value == null)
                throw new ArgumentNullException(nameof(totals), "Property is not nullable for class ReportTable.");

            // The ! operators rest on the checks above, which leave each of the four values
            // present and non-null.
            ReportTable result = new ReportTable(columns.Value!, rows.Value!, totalsLabel.Value!, totals.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="ReportTable" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportTable"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReportTable reportTable, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties emits names and values only, so Write supplies the object braces; a
            // caller adding these properties to an enclosing object can call WriteProperties
            // alone.
            WriteProperties(writer, reportTable, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReportTable" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportTable"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReportTable reportTable, JsonSerializerOptions jsonSerializerOptions)
        {
            // All four properties are written in fixed order with no presence check, each value
            // serialized with the same options used for reading.
            writer.WritePropertyName("columns");
            JsonSerializer.Serialize(writer, reportTable.Columns, jsonSerializerOptions);
            writer.WritePropertyName("rows");
            JsonSerializer.Serialize(writer, reportTable.Rows, jsonSerializerOptions);
            writer.WritePropertyName("totalsLabel");
            JsonSerializer.Serialize(writer, reportTable.TotalsLabel, jsonSerializerOptions);
            writer.WritePropertyName("totals");
            JsonSerializer.Serialize(writer, reportTable.Totals, jsonSerializerOptions);
        }
    }
}
