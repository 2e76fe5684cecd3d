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
    /// ReadOkPieceworkList
    /// </summary>
    public partial class ReadOkPieceworkList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkPieceworkList" /> class.
        /// </summary>
        /// <param name="kind">Kind</param>
        /// <param name="value">Value</param>
        [JsonConstructor]
        public ReadOkPieceworkList(KindEnum kind, List<PieceworkAgreement> value)
        {
            Kind = kind;
            Value = value;
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 1
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            if (value.Equals("ok"))
                return KindEnum.Ok;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            if (value.Equals("ok"))
                return KindEnum.Ok;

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
            if (value == KindEnum.Ok)
                return "ok";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public List<PieceworkAgreement> Value { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOkPieceworkList {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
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
    /// A Json converter for type <see cref="ReadOkPieceworkList" />
    /// </summary>
    public class ReadOkPieceworkListJsonConverter : JsonConverter<ReadOkPieceworkList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkPieceworkList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadOkPieceworkList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOkPieceworkList.KindEnum?> kind = default;
            Option<List<PieceworkAgreement>?> value = default;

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
                                kind = new Option<ReadOkPieceworkList.KindEnum?>(ReadOkPieceworkList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        case "value":
                            value = new Option<List<PieceworkAgreement>?>(JsonSerializer.Deserialize<List<PieceworkAgreement>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOkPieceworkList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOkPieceworkList.");

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class ReadOkPieceworkList.", nameof(value));

            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class ReadOkPieceworkList.");

            ReadOkPieceworkList result = new ReadOkPieceworkList(kind.Value!.Value, value.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkPieceworkList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkPieceworkList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOkPieceworkList readOkPieceworkList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkPieceworkList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOkPieceworkList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkPieceworkList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkPieceworkList readOkPieceworkList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteString("kind", ReadOkPieceworkList.KindEnumToJsonValue(readOkPieceworkList.Kind));
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkPieceworkList.Value, jsonSerializerOptions);
        }
    }
}
