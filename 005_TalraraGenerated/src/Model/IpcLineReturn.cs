/*
 * Holds a code and a reason, both required, checks that the code is not empty and that the
 * reason's length is in range, and maps the pair to and from a JSON object by hand. Read and
 * WriteProperties enforce only presence and non-null values; the length rules are applied only
 * when Validate runs, so a two-character reason can be read and written without error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// IpcLineReturn
    /// </summary>
    public class IpcLineReturn : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcLineReturn" /> class.
        /// </summary>
        /// <param name="code">code (required).</param>
        /// <param name="reason">reason (required).</param>
        [JsonConstructor]
        public IpcLineReturn(string code, string reason)
        {
            // No checks here; length rules wait for Validate and null rules for the converter.
            Code = code;
            Reason = reason;
        }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IpcLineReturn {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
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

            // A null Code or Reason produces no validation result; only the converter rejects
            // nulls.
            if (this.Code != null)
            {
                // Only an empty Code fails; a single character such as "A" passes.
                if (this.Code.Length < 1)
                {
                    yield return new ValidationResult("Invalid value for Code, length must be greater than 1.", new [] { "Code" });
                }

            }

            // Reason (string): Maximum length
            if(this.Reason != null && this.Reason.Length > 500)
            {
                // Reason must be 3 to 500 characters inclusive: 501 characters fails here and 500
                // passes.
                yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }

            // Reason (string): Minimum length
            if(this.Reason != null && this.Reason.Length < 3)
            {
                // Example: "ok" has length 2 and fails, while "bad" has length 3 and passes; the
                // two length checks cannot both fire for one string.
                yield return new ValidationResult("Invalid value for Reason, length must be greater than 3.", new [] { "Reason" });
            }

            // Results are produced lazily, so nothing is checked until the caller enumerates them.
            yield break;
        }
    }

    /// <summary>
    /// A Custom JSON converter for the <see cref="IpcLineReturn" />.
    /// </summary>
    public class IpcLineReturnJsonConverter : JsonConverter<IpcLineReturn>
    {
        /// <summary>
        /// Deserializes json to <see cref="IpcLineReturn" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IpcLineReturn Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; only property names one level below it are read, and its
            // matching end stops the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on an object or array start; an array start never yields
            // properties here, so it ends in the missing-field checks.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> code = default;
            Option<string> reason = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves to the value; GetString then returns null for a JSON null and throws
                    // InvalidOperationException for non-string values such as numbers.
                    utf8JsonReader.Read();
                    switch (propertyName)
                    {
                        case "code":
                            code = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "reason":
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            // Other keys, and any values nested under them, are ignored.
                            break;
                    }
                }
            }

            // Both fields are tested for presence before either is tested for null, so a body
            // without code reports code even if reason is null.
            if (!code.IsSet)
                throw new ArgumentException("Property is required for class IpcLineReturn.", nameof(code));

            if (!reason.IsSet)
                throw new ArgumentException("Property is required for class IpcLineReturn.", nameof(reason));

            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class IpcLineReturn.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class IpcLineReturn.");

            // Both values are non-null strings by this point; their lengths are not checked.
            return new IpcLineReturn(code.Value, reason.Value);
        }

        /// <summary>
        /// Serializes a <see cref="IpcLineReturn" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcLineReturn"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IpcLineReturn ipcLineReturn, JsonSerializerOptions jsonSerializerOptions)
        {
            // Braces are written here around the members that WriteProperties emits.
            writer.WriteStartObject();

            WriteProperties(writer, ipcLineReturn, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IpcLineReturn" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcLineReturn"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IpcLineReturn ipcLineReturn, JsonSerializerOptions jsonSerializerOptions)
        {

            // Both checks run before anything is written, so a null field throws without this
            // method emitting a property.
            if (ipcLineReturn.Code == null)
                throw new ArgumentNullException(nameof(ipcLineReturn.Code), "Property is required for class IpcLineReturn.");

            if (ipcLineReturn.Reason == null)
                throw new ArgumentNullException(nameof(ipcLineReturn.Reason), "Property is required for class IpcLineReturn.");

            // Code is always written before reason, and no length rule is applied on the way out.
            writer.WriteString("code", ipcLineReturn.Code);
            writer.WriteString("reason", ipcLineReturn.Reason);
        }
    }
}
