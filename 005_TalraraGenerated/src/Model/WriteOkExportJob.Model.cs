/*
 * Carries an ExportJob as the payload of a result tagged with a kind that can only be Ok, together
 * with a JsonConverter that reads and writes it as a two-property JSON object. Deserialization
 * scans one object level, converting "kind" from its string form and deserializing "value"
 * recursively with the caller's options. Properties it does not know are skipped. After the scan
 * it throws if either property is missing or null, then calls the constructor. Serialization
 * writes kind as its string form followed by the serialized ExportJob.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOkExportJob
    /// </summary>
    public partial class WriteOkExportJob : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOkExportJob" /> class.
        /// </summary>
        /// <param name="kind">Kind</param>
        /// <param name="value">Value</param>
        [JsonConstructor]
        public WriteOkExportJob(KindEnum kind, ExportJob value)
        {
            Kind = kind;
            Value = value;
            // Called last so that a partial OnCreated body can inspect or adjust Kind and Value;
            // without a body the compiler omits the call.
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public ExportJob Value { get; set; }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so validation never reports a problem; required fields are
            // checked only during deserialization.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOkExportJob" />
    /// </summary>
    public class WriteOkExportJobJsonConverter : JsonConverter<WriteOkExportJob>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOkExportJob" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WriteOkExportJob Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Captured before reading further so the loop can recognise its own closing token and
            // tell direct properties from nested ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string or null, throws JsonException without
            // reading.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOkExportJob.KindEnum?> kind = default;
            Option<ExportJob?> value = default;

            while (utf8JsonReader.Read())
            {
                // The end token must be at the starting depth; an EndObject of the nested value
                // object is deeper and does not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Properties of the ExportJob itself are one level deeper still, so they are not
                // matched here even if they are named "kind" or "value".
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // After this Read the reader sits on the property's value, which GetString,
                    // Deserialize or Skip then consumes.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // GetString returns null for a JSON null token, leaving kind unset;
                            // "ok" maps to Ok, and any other string makes the lookup return null
                            // and throws JsonException.
                            if (kindRawValue != null)
                                kind = new Option<WriteOkExportJob.KindEnum?>(WriteOkExportJob.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        case "value":
                            // Deserialize advances the reader to the end of the nested value, so
                            // the outer loop continues from there.
                            value = new Option<ExportJob?>(JsonSerializer.Deserialize<ExportJob?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown properties are ignored rather than rejected, and their whole
                            // value is passed over.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // Both checks run in order, so a missing kind is reported before anything about value.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOkExportJob.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOkExportJob.");

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class WriteOkExportJob.", nameof(value));

            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class WriteOkExportJob.");

            // Reached only when both Options are set and non-null, so the unwrapped values are
            // valid constructor arguments.
            WriteOkExportJob result = new WriteOkExportJob(kind.Value!.Value, value.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="WriteOkExportJob" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOkExportJob"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOkExportJob writeOkExportJob, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object braces are written here, and WriteProperties adds only the members, so it
            // can also be called while an object is already open.
            writer.WriteStartObject();

            WriteProperties(writer, writeOkExportJob, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOkExportJob" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOkExportJob"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOkExportJob writeOkExportJob, JsonSerializerOptions jsonSerializerOptions)
        {
            // The order is fixed: kind first, then value.
            writer.WriteString("kind", WriteOkExportJob.KindEnumToJsonValue(writeOkExportJob.Kind));
            writer.WritePropertyName("value");
            // A null Value is passed through to the serializer as is, since this method does not
            // check it.
            JsonSerializer.Serialize(writer, writeOkExportJob.Value, jsonSerializerOptions);
        }
    }
}
