using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines WriteBlocked
    /// </summary>
    public class WriteBlocked : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Blocked for value: blocked
            /// </summary>
            Blocked = 1,
        }

        /// <summary>
        /// Convert the string value to the corresponding enum value.
        /// </summary>
        /// <param name="value">The string value to convert.</param>
        /// <returns>The corresponding enum value.</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // The only accepted value is "blocked". This tag is what sets a WriteBlocked response
            // apart from a WriteDenied one, whose tag is "denied".
            if (value.Equals("blocked"))
                return KindEnum.Blocked;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the string value to the corresponding nullable enum value.
        /// </summary>
        /// <param name="value">The string value to convert.</param>
        /// <returns>The corresponding nullable enum value, or null if conversion fails.</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Any other string, including "denied", returns null rather than throwing.
            if (value.Equals("blocked"))
                return KindEnum.Blocked;

            return null;
        }

        /// <summary>
        /// Converts the enum value to its JSON string representation.
        /// </summary>
        /// <param name="value">The enum value to convert.</param>
        /// <returns>The JSON string representation of the enum value.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Blocked)
                return "blocked";

            // Reached only by an integer cast to KindEnum that is not Blocked.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Breach
        /// </summary>
        [JsonPropertyName("breach")]
        public Breach Breach { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteBlocked" /> class.
        /// </summary>
        /// <param name="kind">kind</param>
        /// <param name="breach">breach</param>
        [JsonConstructor]
        public WriteBlocked(KindEnum kind, Breach breach)
        {
            // The constructor does not check breach for null. Only the JSON converter rejects a
            // null breach, on both read and write.
            Kind = kind;
            Breach = breach;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteBlocked {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Breach: ").Append(Breach).Append("\n");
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
            // No property-level rules are enforced, so validation always succeeds.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteBlocked" />
    /// </summary>
    public class WriteBlockedJsonConverter : JsonConverter<WriteBlocked>
    {
        /// <summary>
        /// Returns a WriteBlocked from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteBlocked Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Same depth scheme as the other converters: only keys one level below the opening
            // token are read.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteBlocked.KindEnum?> kind = default;
            Option<Breach> breach = default;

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
                            // GetString throws on a non-string token, such as a number.
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null kind skips to the next token and leaves kind unset, so
                            // it surfaces as the missing-property ArgumentException below rather
                            // than ArgumentNullException.
                            if (kindRawValue == null)
                                continue;

                            WriteBlocked.KindEnum? localWriteBlockedKindNullableValue = WriteBlocked.KindEnumFromStringOrDefault(kindRawValue);
                            // Any string other than "blocked" is rejected with JsonException, so a
                            // denied payload cannot be read as WriteBlocked.
                            if (!localWriteBlockedKindNullableValue.HasValue)
                                throw new JsonException();

                            kind = new Option<WriteBlocked.KindEnum?>(localWriteBlockedKindNullableValue.Value);
                            break;
                        case "breach":
                            // A JSON null here sets breach with a null value, which the
                            // nullability check rejects.
                            breach = new Option<Breach>(JsonSerializer.Deserialize<Breach>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored.
                        default:
                            break;
                    }
                }
            }

            // Missing keys fail with ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteBlocked.", nameof(kind));

            if (!breach.IsSet)
                throw new ArgumentException("Property is required for class WriteBlocked.", nameof(breach));

            // kind can never be set to null here, since a null kind skips the assignment, so only
            // the missing-key check applies to it.
            if (kind.IsSet && !kind.Value.HasValue)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteBlocked.");

            if (breach.IsSet && breach.Value == null)
                throw new ArgumentNullException(nameof(breach), "Property is not nullable for class WriteBlocked.");

            return new WriteBlocked(kind.Value!.Value!, breach.Value!);
        }

        /// <summary>
        /// Serializes a WriteBlocked
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeBlocked"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteBlocked writeBlocked, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, writeBlocked, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a WriteBlocked
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeBlocked"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteBlocked writeBlocked, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before anything is written, so a null breach leaves no partial property in
            // the output.
            if (writeBlocked.Breach == null)
                throw new ArgumentNullException(nameof(writeBlocked.Breach), "Property is required for class WriteBlocked.");

            // Kind is written first. This converter does not need that order, since Read accepts
            // keys in any order.
            var kindRawValue = WriteBlocked.KindEnumToJsonValue(writeBlocked.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("breach");
            JsonSerializer.Serialize(writer, writeBlocked.Breach, jsonSerializerOptions);
        }
    }
}
