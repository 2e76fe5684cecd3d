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
    /// ReadOkSettings
    /// </summary>
    public class ReadOkSettings : IValidatableObject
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
            // Only the exact, case-sensitive "ok" maps to a member; any other string throws. A
            // null argument throws before any comparison.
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
            // Returns null for an unknown tag so the converter can report it as a JsonException.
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
            // Kind has one member, so only an integer cast to KindEnum from outside the defined
            // set reaches the throw.
            if (value == KindEnum.Ok)
                return "ok";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkSettings" /> class.
        /// </summary>
        /// <param name="kind">kind (required).</param>
        /// <param name="value">value (required).</param>
        [JsonConstructor]
        public ReadOkSettings(KindEnum kind, Settings value)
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
        public Settings Value { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOkSettings {\n");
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
    /// A Json converter for type <see cref="ReadOkSettings" />
    /// </summary>
    public class ReadOkSettingsJsonConverter : JsonConverter<ReadOkSettings>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkSettings" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOkSettings Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; reading stops only at the end token at this same depth,
            // so braces inside the nested Settings object do not end the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is also accepted; it contains no property names at the checked depth,
            // so the required checks below then throw.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOkSettings.KindEnum?> kind = default;
            Option<Settings> value = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties directly inside this object are handled; deeper names belong to
                // nested values.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value before the switch reads it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null tag leaves kind unset, so it fails below as a missing
                            // property rather than as an unknown tag.
                            if (kindRawValue == null)
                                continue;

                            ReadOkSettings.KindEnum? kindDecodedValue = ReadOkSettings.KindEnumFromStringOrDefault(kindRawValue);

                            // An unrecognised tag string is treated as malformed input.
                            if (kindDecodedValue == null)
                                throw new JsonException();

                            kind = new Option<ReadOkSettings.KindEnum?> (kindDecodedValue);
                            break;
                        case "value":
                            // Deserialize consumes the whole nested object, leaving the reader on
                            // its end token. A JSON null yields a set option holding null, which
                            // is rejected below.
                            value = new Option<Settings>(JsonSerializer.Deserialize<Settings>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absent fields throw ArgumentException, not JsonException, so Read can fail with
            // either type.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOkSettings.", nameof(kind));

            if (value.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOkSettings.", nameof(value));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException("kind", "Property is not nullable for class ReadOkSettings.");

            // Catches "value": null, which is present but not allowed.
            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException("value", "Property is not nullable for class ReadOkSettings.");

            // The checks above guarantee both options are set and non-null here.
            return new ReadOkSettings(kind.Value!.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkSettings" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSettings"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOkSettings readOkSettings, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkSettings, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOkSettings" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSettings"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkSettings readOkSettings, JsonSerializerOptions jsonSerializerOptions)
        {
            // Validated before any output so that a null Value never leaves a half-written object.
            if (readOkSettings.Value == null)
                throw new ArgumentNullException(nameof(readOkSettings.Value), "Property is required for class ReadOkSettings.");

            var kindRawValue = ReadOkSettings.KindEnumToJsonValue(readOkSettings.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkSettings.Value, jsonSerializerOptions);
        }
    }
}
