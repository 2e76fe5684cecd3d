/*
 * Reads and writes ImportDecidedRow as a JSON object with the keys row, as and text. Read walks
 * one object's tokens and keeps each known top-level key in an Option, so an absent key can be
 * told from a null one. It then requires all three to be present and non-null before calling the
 * constructor. Write opens the object and hands off to WriteProperties, which writes no braces of
 * its own.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.Runtime.CompilerServices;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ImportDecidedRow" />
    /// </summary>
    public class ImportDecidedRowJsonConverter : JsonConverter<ImportDecidedRow>
    {
        /// <summary>
        /// Deserializes json to <see cref="ImportDecidedRow" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns><see cref="ImportDecidedRow" /></returns>
        public override ImportDecidedRow Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's keys sit one level below this depth, and its closing token returns to
            // it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot stays default until its key is read; the checks after the loop use IsSet
            // to tell a missing key from one given as null.
            Option<int?> row = default;
            Option<ImportDecidedRow.AsEnum?> varAs = default;
            Option<string> text = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An opening array is accepted, but it yields no keys at the watched depth, so
                // such input ends at the first required-property exception.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside nested values, including those of unknown keys skipped by the
                // default case, are deeper and are passed over as the loop reads on.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "row":
                            // GetInt32 throws if the token is not a number or does not fit in an
                            // int; the at-least-1 rule from Validate is not applied here, so 0 is
                            // accepted.
                            row = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "as":
                            string? asRawValue = utf8JsonReader.GetString();
                            
                            // A JSON null leaves varAs unset, so it ends in the required-property
                            // ArgumentException rather than the null one.
                            if (asRawValue == null)
                                continue;

                            ImportDecidedRow.AsEnum? asValue = ImportDecidedRow.AsEnumFromStringOrDefault(asRawValue);

                            // Matching is case-sensitive, so "Title" fails here as malformed JSON.
                            if (asValue == null)
                                throw new JsonException();

                            varAs = new Option<ImportDecidedRow.AsEnum?>(asValue);
                            break;
                        case "text":
                            text = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness, so a missing key raises ArgumentException and a
            // null one raises ArgumentNullException.
            if (!row.IsSet)
                throw new ArgumentException("Property is required for class ImportDecidedRow.", nameof(row));

            if (!varAs.IsSet)
                throw new ArgumentException("Property is required for class ImportDecidedRow.", nameof(varAs));

            if (!text.IsSet)
                throw new ArgumentException("Property is required for class ImportDecidedRow.", nameof(text));

            if (row.IsSet && row.Value == null)
                throw new ArgumentNullException(nameof(row), "Property is not nullable for class ImportDecidedRow.");

            if (varAs.IsSet && varAs.Value == null)
                throw new ArgumentNullException(nameof(varAs), "Property is not nullable for class ImportDecidedRow.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class ImportDecidedRow.");

            // The first Value unwraps the Option and the second the nullable, both proven set and
            // non-null above.
            return new ImportDecidedRow(row.Value.Value, varAs.Value.Value, text.Value);
        }

        /// <summary>
        /// Serializes a <see cref="ImportDecidedRow" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importDecidedRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ImportDecidedRow importDecidedRow, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, importDecidedRow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ImportDecidedRow" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importDecidedRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ImportDecidedRow importDecidedRow, JsonSerializerOptions jsonSerializerOptions)
        {

            if (importDecidedRow.Text == null)
                throw new ArgumentNullException(nameof(importDecidedRow.Text), "Property is required for class ImportDecidedRow.");

            writer.WriteNumber("row", importDecidedRow.Row);

            // An As value with no member, such as 0, makes AsEnumToJsonValue throw
            // NotImplementedException.
            string asRawValue = ImportDecidedRow.AsEnumToJsonValue(importDecidedRow.As);
            writer.WriteString("as", asRawValue);

            writer.WriteString("text", importDecidedRow.Text);
        }
    }
}
