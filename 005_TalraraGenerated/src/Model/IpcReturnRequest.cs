/*
 * IpcReturnRequest carries one required list of line returns, and IpcReturnRequestJsonConverter
 * maps it to and from JSON. Read finds the "lines" property directly inside the starting object
 * and hands the array to JsonSerializer with the caller's options, so each element is handled by
 * whatever the options use for IpcLineReturn. It throws if "lines" is absent or null. Write emits
 * the list under the same name through the same options, so reading and writing stay symmetric.
 * Validation adds no rules.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model {
    /// <summary>
    /// IpcReturnRequest
    /// </summary>
    public class IpcReturnRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcReturnRequest" /> class.
        /// </summary>
        [JsonConstructor]
        public IpcReturnRequest(List<IpcLineReturn> lines) {
            // The list reference is stored as given, with no null check. The converter rejects
            // null before it calls this constructor.
            Lines = lines;
        }

        /// <summary>
        /// Gets or Sets Lines
        /// </summary>
        [JsonPropertyName("lines")]
        public List<IpcLineReturn> Lines { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class IpcReturnRequest {\n");
            // Appending a List uses its ToString, which prints the type name and not the items.
            sb.Append("  Lines: ").Append(Lines).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here, so a null or empty Lines passes validation.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IpcReturnRequest" />
    /// </summary>
    public class IpcReturnRequestJsonConverter : JsonConverter<IpcReturnRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="IpcReturnRequest" />
        /// </summary>
        public override IpcReturnRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
            // The starting depth limits reading to this value's own properties and finds its
            // matching end token.
            int currentDepth = utf8JsonReader.CurrentDepth;
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The Option stays unset until "lines" is seen, which separates "absent" from "null".
            Client.Option<List<IpcLineReturn>> lines = default;
            
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside nested values, such as the properties of each line, sit deeper and
                // are skipped here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1) {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName) {
                        case "lines":
                            // Deserialize moves the reader to the end of the array, so the loop
                            // resumes after it. An empty array gives an empty list, which is
                            // accepted, while JSON null gives null, which is rejected below.
                            lines = new Client.Option<List<IpcLineReturn>>(JsonSerializer.Deserialize<List<IpcLineReturn>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // An absent "lines" throws ArgumentException naming the field.
            if (!lines.IsSet) throw new ArgumentException("Property is required for class IpcReturnRequest.", nameof(lines));

            // A "lines": null throws ArgumentNullException.
            if (lines.IsSet && lines.Value == null) throw new ArgumentNullException(nameof(lines), "Property is not nullable for class IpcReturnRequest.");

            return new IpcReturnRequest(lines.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="IpcReturnRequest" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, IpcReturnRequest ipcReturnRequest, JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();
            WriteProperties(writer, ipcReturnRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IpcReturnRequest" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, IpcReturnRequest ipcReturnRequest, JsonSerializerOptions jsonSerializerOptions) {

            // The check runs before the property name is written, so a null list leaves only the
            // opening brace from Write.
            if (ipcReturnRequest.Lines == null)
                throw new ArgumentNullException(nameof(ipcReturnRequest.Lines), "Property is required for class IpcReturnRequest.");

            writer.WritePropertyName("lines");
            // Elements are written through the same options used for reading.
            JsonSerializer.Serialize(writer, ipcReturnRequest.Lines, jsonSerializerOptions);
        }

    }
}
