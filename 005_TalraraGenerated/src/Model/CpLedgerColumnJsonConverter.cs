/*
 * Converts CpLedgerColumn to and from JSON by hand. Read scans the keys of one object, collects
 * field, required, label and headers into Options, and throws unless all four are present and
 * non-null. headers is handed to JsonSerializer with the caller's options as a list of strings.
 * Write opens an object and calls WriteProperties, which checks the three reference properties for
 * null and writes all four keys in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpLedgerColumn" />
    /// </summary>
    public class CpLedgerColumnJsonConverter : JsonConverter<CpLedgerColumn>
    {
        /// <summary>
        /// Deserializes json to <see cref="CpLedgerColumn" />
        /// </summary>
        public override CpLedgerColumn Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It is used both to find the matching end token and to
            // ignore keys that belong to nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<string?> field = default;
            Option<bool?> required = default;
            Option<string?> label = default;
            Option<List<string>?> headers = default;

            // No case consumes the value of an unknown key. Its tokens pass through later
            // iterations and are skipped by the depth test.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the key to its value; every case below expects the reader to be
                    // on that value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "field":
                            field = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "required":
                            // GetBoolean accepts only true or false tokens. A JSON null becomes a
                            // set Option holding null, which is rejected after the loop.
                            required = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "label":
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "headers":
                            // Deserialize reads the whole array and leaves the reader on its
                            // closing bracket, so the outer loop resumes after it. A JSON null
                            // gives null, which the not-nullable check catches.
                            headers = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing keys are reported before null values, in declaration order, so the first
            // failing check decides which name the error carries.
            if (!field.IsSet)
                throw new ArgumentException("Property is required for class CpLedgerColumn.", nameof(field));

            if (!required.IsSet)
                throw new ArgumentException("Property is required for class CpLedgerColumn.", nameof(required));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class CpLedgerColumn.", nameof(label));

            if (!headers.IsSet)
                throw new ArgumentException("Property is required for class CpLedgerColumn.", nameof(headers));

            if (field.IsSet && field.Value == null)
                throw new ArgumentNullException(nameof(field), "Property is not nullable for class CpLedgerColumn.");

            if (required.IsSet && required.Value == null)
                throw new ArgumentNullException(nameof(required), "Property is not nullable for class CpLedgerColumn.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class CpLedgerColumn.");

            if (headers.IsSet && headers.Value == null)
                throw new ArgumentNullException(nameof(headers), "Property is not nullable for class CpLedgerColumn.");

            // required is unwrapped from the Option and then from bool?; the checks above
            // guarantee that both layers hold a value.
            return new CpLedgerColumn(field.Value!, required.Value.Value, label.Value!, headers.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="CpLedgerColumn" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CpLedgerColumn cpLedgerColumn, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, cpLedgerColumn, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CpLedgerColumn" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CpLedgerColumn cpLedgerColumn, JsonSerializerOptions jsonSerializerOptions)
        {
            // The bool needs no check. The three reference properties are checked before any key
            // is written.
            if (cpLedgerColumn.Field == null)
                throw new ArgumentNullException(nameof(cpLedgerColumn.Field), "Property is required for class CpLedgerColumn.");

            if (cpLedgerColumn.Label == null)
                throw new ArgumentNullException(nameof(cpLedgerColumn.Label), "Property is required for class CpLedgerColumn.");

            if (cpLedgerColumn.Headers == null)
                throw new ArgumentNullException(nameof(cpLedgerColumn.Headers), "Property is required for class CpLedgerColumn.");

            writer.WriteString("field", cpLedgerColumn.Field);

            writer.WriteBoolean("required", cpLedgerColumn.Required);

            writer.WriteString("label", cpLedgerColumn.Label);

            writer.WritePropertyName("headers");
            // Serializes the list with the caller's options; an empty list is written as [].
            JsonSerializer.Serialize(writer, cpLedgerColumn.Headers, jsonSerializerOptions);
        }
    }
}
