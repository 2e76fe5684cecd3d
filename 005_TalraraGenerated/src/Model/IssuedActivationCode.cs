#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Web;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

    /// <summary>
    /// IssuedActivationCode
    /// </summary>
    public class IssuedActivationCode : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IssuedActivationCode" /> class.
        /// </summary>
        /// <param name="code">Hyphenated uppercase code (XXXXXXXX-XXXXXXXX-XXXXXXXX). (required)</param>
        /// <param name="activationCode">Issue summary.</param>
        [JsonConstructor]
        public IssuedActivationCode(string code, ActivationCode activationCode)
        {
            // Values are stored without checks; only the JSON reader enforces that both are
            // present and non-null.
            Code = code;
            ActivationCode = activationCode;
        }

        /// <summary>
        /// Hyphenated uppercase code (XXXXXXXX-XXXXXXXX-XXXXXXXX).
        /// </summary>
        /// <value>Hyphenated uppercase code (XXXXXXXX-XXXXXXXX-XXXXXXXX).</value>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Issue summary
        /// </summary>
        /// <value>Issue summary</value>
        [JsonPropertyName("activationCode")]
        public ActivationCode ActivationCode { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IssuedActivationCode {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  ActivationCode: ").Append(ActivationCode).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Code (string) maxLength
            if (this.Code != null && this.Code.Length > 40)
            {
                // The check is strictly greater than 40, so a 40-character code passes. A code of
                // three 8-character groups with two hyphens is 26 characters, which is well within
                // the limit.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Code, length must be less than 40.", new[] { "Code" });
            }

            yield break;
        }
    }

    /// <summary>
    /// A JsonConverter for type <see cref="IssuedActivationCode" />
    /// </summary>
    public class IssuedActivationCodeJsonConverter : JsonConverter<IssuedActivationCode>
    {
        /// <summary>
        /// The method called when a new instance of T is required
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IssuedActivationCode Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted as well as an object; any other token, such as a bare
            // string, throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> code = default;
            Option<ActivationCode?> activationCode = default;

            while (utf8JsonReader.Read())
            {
                // Reading ends at the end token matching the starting depth, so the nested
                // activationCode object does not stop the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "code":
                            // A JSON null gives null here, which is rejected by the not-nullable
                            // check below rather than at this point.
                            code = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "activationCode":
                        {
                            // The nested object is handed to the serializer, so its converter and
                            // the active options decide how it is parsed; the reader is left on
                            // its closing token.
                            activationCode = new Option<ActivationCode?>(JsonSerializer.Deserialize<ActivationCode>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        }
                        default:
                            break;
                    }
                }
            }

            // Missing fields are checked before null fields, so an absent field and an explicit
            // null produce different exceptions.
            if (!code.IsSet)
                throw new ArgumentException("Property is required for class IssuedActivationCode.", nameof(code));

            if (!activationCode.IsSet)
                throw new ArgumentException("Property is required for class IssuedActivationCode.", nameof(activationCode));

            if (code.IsSet)
                if (code.Value == null)
                    throw new ArgumentNullException(nameof(code), "Property is not nullable for class IssuedActivationCode.");

            if (activationCode.IsSet && activationCode.Value == null)
                throw new ArgumentNullException(nameof(activationCode), "Property is not nullable for class IssuedActivationCode.");

            return new IssuedActivationCode(code.Value!, activationCode.Value!);
        }

        /// <summary>
        /// The method called when the instance of T must be serialized
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="issuedActivationCode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IssuedActivationCode issuedActivationCode, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, issuedActivationCode, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method called when the instance of T must be serialized within an object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="issuedActivationCode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IssuedActivationCode issuedActivationCode, JsonSerializerOptions jsonSerializerOptions)
        {

            // Both checks run before any property is written, so a null member never leaves half
            // an object in the writer.
            if (issuedActivationCode.Code == null)
                throw new ArgumentNullException(nameof(issuedActivationCode.Code), "Property is required for class IssuedActivationCode.");

            if (issuedActivationCode.ActivationCode == null)
                throw new ArgumentNullException(nameof(issuedActivationCode.ActivationCode), "Property is required for class IssuedActivationCode.");

            writer.WriteString("code", issuedActivationCode.Code);

            writer.WritePropertyName("activationCode");
            // The nested summary goes through the serializer with the same options, so any
            // converter registered for ActivationCode is used.
            JsonSerializer.Serialize(writer, issuedActivationCode.ActivationCode, jsonSerializerOptions);
        }
    }
