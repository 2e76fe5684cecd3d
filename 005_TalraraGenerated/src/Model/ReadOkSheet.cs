using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOkSheet
    /// </summary>
    public class ReadOkSheet : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Ok for ok
            /// </summary>
            Ok = 1
        }
        /// <summary>
        /// Returns a KindEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // The match is exact and case-sensitive; "OK" or "Ok" throws. A null argument throws
            // before any comparison.
            if (value.Equals("ok"))
                return KindEnum.Ok;
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a KindEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null instead of throwing, so the converter can raise its own JsonException.
            if (value.Equals("ok"))
                return KindEnum.Ok;
            return null;
        }

        /// <summary>
        /// Returns a string for an instance of KindEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // With a single member, only an integer cast to KindEnum outside the defined set
            // reaches the throw.
            if (value == KindEnum.Ok)
                return "ok";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkSheet" /> class.
        /// </summary>
        /// <param name="kind">kind (required).</param>
        /// <param name="value">value (required).</param>
        [JsonConstructor]
        public ReadOkSheet(KindEnum kind, Sheet value)
        {
            Kind = kind;
            Value = value;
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
        public Sheet Value { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOkSheet {\n");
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
    /// A Json converter for type <see cref="ReadOkSheet" />
    /// </summary>
    public class ReadOkSheetJsonConverter : JsonConverter<ReadOkSheet>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkSheet" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOkSheet Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembers the opening depth; only the end token at this depth finishes the loop, so
            // nested Sheet content is not mistaken for the end.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is also accepted, but it yields no properties, so the required checks
            // then fail.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOkSheet.KindEnum?> kind = default;
            Option<Sheet> value = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Restricts matching to direct children of this object.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null tag is left unset and later reported as missing.
                            if (kindRawValue == null)
                                continue;

                            ReadOkSheet.KindEnum? kindDecodedValue = ReadOkSheet.KindEnumFromStringOrDefault(kindRawValue);

                            // A present but unknown tag is rejected as invalid JSON.
                            if (kindDecodedValue == null)
                                throw new JsonException();

                            kind = new Option<ReadOkSheet.KindEnum?> (kindDecodedValue);
                            break;
                        case "value":
                            // Consumes the whole nested Sheet. A JSON null produces a set option
                            // with a null value, which is rejected below.
                            value = new Option<Sheet>(JsonSerializer.Deserialize<Sheet>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing properties raise ArgumentException, not JsonException.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOkSheet.", nameof(kind));

            if (value.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOkSheet.", nameof(value));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException("kind", "Property is not nullable for class ReadOkSheet.");

            // Distinguishes an explicit null from an absent field.
            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException("value", "Property is not nullable for class ReadOkSheet.");

            // Both options have been checked as set and non-null, so the null-forgiving operators
            // are sound here.
            return new ReadOkSheet(kind.Value!.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkSheet" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSheet"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOkSheet readOkSheet, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkSheet, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOkSheet" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSheet"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkSheet readOkSheet, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked first so nothing is written for an invalid instance.
            if (readOkSheet.Value == null)
                throw new ArgumentNullException(nameof(readOkSheet.Value), "Property is required for class ReadOkSheet.");

            var kindRawValue = ReadOkSheet.KindEnumToJsonValue(readOkSheet.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkSheet.Value, jsonSerializerOptions);
        }
    }
}
