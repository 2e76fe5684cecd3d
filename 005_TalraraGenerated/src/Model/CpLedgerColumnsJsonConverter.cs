/*
 * Converts CpLedgerColumns, an object with one required columns array, to and from JSON. Read
 * finds the columns key at the object's own depth and passes its array to JsonSerializer, so each
 * element goes through whatever converter the options supply for CpLedgerColumn. It throws if the
 * key is missing or null. Write opens an object, and WriteProperties writes the list back through
 * the same serializer.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpLedgerColumns" />
    /// </summary>
    public class CpLedgerColumnsJsonConverter : JsonConverter<CpLedgerColumns>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpLedgerColumns" />
        /// </summary>
        public override CpLedgerColumns Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so that only keys directly inside this object are matched and the loop
            // stops at its own closing token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<List<CpLedgerColumn>?> columns = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside the values of unknown keys sit deeper and fail this depth test, so
                // they are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "columns":
                            // Consumes the whole array and leaves the reader on its end token. An
                            // empty array gives an empty list, which is accepted; a JSON null
                            // gives null, which is rejected below.
                            columns = new Option<List<CpLedgerColumn>?>(JsonSerializer.Deserialize<List<CpLedgerColumn>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // The two failures use different exception types: ArgumentException for an absent key
            // and ArgumentNullException for an explicit null.
            if (!columns.IsSet)
                throw new ArgumentException("Property is required for class CpLedgerColumns.", nameof(columns));

            if (columns.IsSet && columns.Value == null)
                throw new ArgumentNullException(nameof(columns), "Property is not nullable for class CpLedgerColumns.");

            return new CpLedgerColumns(columns.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="CpLedgerColumns" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpLedgerColumns cpLedgerColumns, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, cpLedgerColumns, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CpLedgerColumns" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CpLedgerColumns cpLedgerColumns, JsonSerializerOptions jsonSerializerOptions)
        {
            if (cpLedgerColumns.Columns == null)
                throw new ArgumentNullException(nameof(cpLedgerColumns.Columns), "Property is required for class CpLedgerColumns.");

            writer.WritePropertyName("columns");
            // Uses the caller's options, so each element is written by the converter those options
            // resolve for CpLedgerColumn.
            JsonSerializer.Serialize(writer, cpLedgerColumns.Columns, jsonSerializerOptions);
        }
    }
}
