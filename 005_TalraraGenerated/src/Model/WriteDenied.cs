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
    /// Defines WriteDenied
    /// </summary>
    public class WriteDenied : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1,
        }

        /// <summary>
        /// Convert the string value to the corresponding enum value.
        /// </summary>
        /// <param name="value">The string value to convert.</param>
        /// <returns>The corresponding enum value.</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // The only accepted value is "denied". This tag is what sets a WriteDenied response
            // apart from a WriteBlocked one, whose tag is "blocked".
            if (value.Equals("denied"))
                return KindEnum.Denied;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the string value to the corresponding nullable enum value.
        /// </summary>
        /// <param name="value">The string value to convert.</param>
        /// <returns>The corresponding nullable enum value, or null if conversion fails.</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Any other string, including "blocked", returns null rather than throwing.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            return null;
        }

        /// <summary>
        /// Converts the enum value to its JSON string representation.
        /// </summary>
        /// <param name="value">The enum value to convert.</param>
        /// <returns>The JSON string representation of the enum value.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Denied)
                return "denied";

            // Reached only by an integer cast to KindEnum that is not Denied.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Denial
        /// </summary>
        [JsonPropertyName("denial")]
        public Denial Denial { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteDenied" /> class.
        /// </summary>
        /// <param name="kind">kind</param>
        /// <param name="denial">denial</param>
        [JsonConstructor]
        public WriteDenied(KindEnum kind, Denial denial)
        {
            // The constructor does not check denial for null. Only the JSON converter rejects a
            // null denial, on both read and write.
            Kind = kind;
            Denial = denial;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WriteDenied {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Denial: ").Append(Denial).Append("\n");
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
    /// A Json converter for type <see cref="WriteDenied" />
    /// </summary>
    public class WriteDeniedJsonConverter : JsonConverter<WriteDenied>
    {
        /// <summary>
        /// Returns a WriteDenied from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteDenied Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Same depth scheme as the other converters: only keys one level below the opening
            // token are read.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WriteDenied.KindEnum?> kind = default;
            Option<Denial> denial = default;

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

                            WriteDenied.KindEnum? localWriteDeniedKindNullableValue = WriteDenied.KindEnumFromStringOrDefault(kindRawValue);
                            // Any string other than "denied" is rejected with JsonException, so a
                            // blocked payload cannot be read as WriteDenied.
                            if (!localWriteDeniedKindNullableValue.HasValue)
                                throw new JsonException();

                            kind = new Option<WriteDenied.KindEnum?>(localWriteDeniedKindNullableValue.Value);
                            break;
                        case "denial":
                            // A JSON null here sets denial with a null value, which the
                            // nullability check rejects.
                            denial = new Option<Denial>(JsonSerializer.Deserialize<Denial>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored.
                        default:
                            break;
                    }
                }
            }

            // Missing keys fail with ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteDenied.", nameof(kind));

            if (!denial.IsSet)
                throw new ArgumentException("Property is required for class WriteDenied.", nameof(denial));

            // kind can never be set to null here, since a null kind skips the assignment, so only
            // the missing-key check applies to it.
            if (kind.IsSet && !kind.Value.HasValue)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteDenied.");

            if (denial.IsSet && denial.Value == null)
                throw new ArgumentNullException(nameof(denial), "Property is not nullable for class WriteDenied.");

            return new WriteDenied(kind.Value!.Value!, denial.Value!);
        }

        /// <summary>
        /// Serializes a WriteDenied
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeDenied"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteDenied writeDenied, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, writeDenied, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a WriteDenied
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeDenied"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteDenied writeDenied, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before anything is written, so a null denial leaves no partial property in
            // the output.
            if (writeDenied.Denial == null)
                throw new ArgumentNullException(nameof(writeDenied.Denial), "Property is required for class WriteDenied.");

            // Kind is written first. This converter does not need that order, since Read accepts
            // keys in any order.
            var kindRawValue = WriteDenied.KindEnumToJsonValue(writeDenied.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("denial");
            JsonSerializer.Serialize(writer, writeDenied.Denial, jsonSerializerOptions);
        }
    }
}
