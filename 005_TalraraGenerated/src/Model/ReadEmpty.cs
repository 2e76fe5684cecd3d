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
    /// ReadEmpty
    /// </summary>
    public partial class ReadEmpty : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadEmpty" /> class.
        /// </summary>
        /// <param name="kind">Kind</param>
        /// <param name="reason">Reason</param>
        [JsonConstructor]
        public ReadEmpty(KindEnum kind, EmptyReason reason)
        {
            Kind = kind;
            Reason = reason;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Empty for value: empty
            /// </summary>
            Empty = 1
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            if (value.Equals("empty"))
                return KindEnum.Empty;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            if (value.Equals("empty"))
                return KindEnum.Empty;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Empty)
                return "empty";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public EmptyReason Reason { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadEmpty {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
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
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadEmpty" />
    /// </summary>
    public class ReadEmptyJsonConverter : JsonConverter<ReadEmpty>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadEmpty" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadEmpty Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadEmpty.KindEnum?> kind = default;
            Option<EmptyReason?> reason = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                                kind = new Option<ReadEmpty.KindEnum?>(ReadEmpty.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        case "reason":
                            reason = new Option<EmptyReason?>(JsonSerializer.Deserialize<EmptyReason?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadEmpty.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadEmpty.");

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class ReadEmpty.", nameof(reason));

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class ReadEmpty.");

            ReadEmpty result = new ReadEmpty(kind.Value!.Value, reason.Value!.Value);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="ReadEmpty" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readEmpty"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadEmpty readEmpty, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readEmpty, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadEmpty" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readEmpty"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadEmpty readEmpty, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteString("kind", ReadEmpty.KindEnumToJsonValue(readEmpty.Kind));
            writer.WritePropertyName("reason");
            JsonSerializer.Serialize(writer, readEmpty.Reason, jsonSerializerOptions);
        }
    }
}
