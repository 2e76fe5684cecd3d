/*
 * Wraps a DailyLog payload with a kind tag whose only member is Ok, and pairs it with a
 * System.Text.Json converter for objects shaped like {"kind":"ok","value":{...}}. The converter's
 * Read walks the tokens of one object and collects the two properties into Option holders. It
 * builds the model only once both are present and non-null. Write emits kind through
 * KindEnumToJsonValue and hands value back to the serializer with the same options, so whatever
 * converter is registered for DailyLog handles the nested payload.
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
    /// WriteOkDailyLog
    /// </summary>
    public partial class WriteOkDailyLog : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WriteOkDailyLog" /> class.
        /// </summary>
        /// <param name="kind">Kind</param>
        /// <param name="value">Value</param>
        [JsonConstructor]
        public WriteOkDailyLog(KindEnum kind, DailyLog value)
        {
            Kind = kind;
            Value = value;
            // OnCreated runs after both properties are assigned, so a partial implementation sees
            // the final values; if no implementation exists, C# removes the call.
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
        public DailyLog Value { get; set; }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here, so validation always passes; that kind and value are
            // present and non-null is enforced only by the converter's Read.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOkDailyLog" />
    /// </summary>
    public class WriteOkDailyLogJsonConverter : JsonConverter<WriteOkDailyLog>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOkDailyLog" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WriteOkDailyLog Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token: the loop stops on the closing token at this same
            // depth, and the model's own properties sit one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A StartArray is accepted as well, in which case the loop runs until the matching
            // EndArray at the starting depth.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteOkDailyLog.KindEnum?> kind = default;
            Option<DailyLog?> value = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names at currentDepth + 1 are handled, for example "kind" at depth 1 under
                // a root object at depth 0; names inside the nested value are consumed by
                // Deserialize or Skip and never reach this switch.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which each case below
                    // reads.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves kind unset, so it later fails as a missing
                            // property; any string other than "ok" throws JsonException.
                            if (kindRawValue != null)
                                kind = new Option<WriteOkDailyLog.KindEnum?>(WriteOkDailyLog.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        case "value":
                            // A JSON null here still sets the Option, but it holds null and is
                            // rejected by the checks after the loop.
                            value = new Option<DailyLog?>(JsonSerializer.Deserialize<DailyLog?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Skip consumes the whole value of an unknown property, including
                            // nested objects or arrays, so the loop resumes at the next sibling.
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // A missing property throws ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOkDailyLog.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOkDailyLog.");

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class WriteOkDailyLog.", nameof(value));

            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class WriteOkDailyLog.");

            // Both values were checked non-null above, so the null-forgiving operators and the
            // unwrapping of the nullable enum cannot fail here.
            WriteOkDailyLog result = new WriteOkDailyLog(kind.Value!.Value, value.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="WriteOkDailyLog" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOkDailyLog"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOkDailyLog writeOkDailyLog, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, writeOkDailyLog, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WriteOkDailyLog" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOkDailyLog"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOkDailyLog writeOkDailyLog, JsonSerializerOptions jsonSerializerOptions)
        {
            // KindEnumToJsonValue throws NotImplementedException for any value other than Ok, such
            // as an unset Kind of 0, before anything is written for the property.
            writer.WriteString("kind", WriteOkDailyLog.KindEnumToJsonValue(writeOkDailyLog.Kind));
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, writeOkDailyLog.Value, jsonSerializerOptions);
        }
    }
}
