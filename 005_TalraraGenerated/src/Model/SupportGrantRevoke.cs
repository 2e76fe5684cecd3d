using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{ 
    /// <summary>
    /// SupportGrantRevoke
    /// </summary>
    public class SupportGrantRevoke : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportGrantRevoke" /> class.
        /// </summary>
        /// <param name="reason">reason.</param>
        [JsonConstructor]
        public SupportGrantRevoke(Option<string> reason = default)
        {
            // Reason is optional for a revoke. The default Option means it was never set, and the
            // converter then writes no reason property.
            ReasonOption = reason;
        }

        /// <summary>
        /// Used to track the state of Reason
        /// </summary>
        [JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ReasonOption { get; private set; }

        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [JsonPropertyName("reason")]
        public string Reason { get { return this.ReasonOption; } set { this.ReasonOption = new Option<string>(value); } }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SupportGrantRevoke {\n");
            sb.Append("  Reason: ").Append(Reason).Append("\n");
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
            // Reason (string) maxLength
            if (this.Reason != null && this.Reason.Length > 500)
            {
                // The check is inclusive, so 500 characters pass. There is no minimum length,
                // unlike SupportGrantRequest.Reason.
                yield return new ValidationResult("Invalid value for Reason, length must be less than 500.", new [] { "Reason" });
            }
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SupportGrantRevoke" />
    /// </summary>
    public class SupportGrantRevokeJsonConverter : JsonConverter<SupportGrantRevoke>
    {
        /// <summary>
        /// Deserializes json to <see cref="SupportGrantRevoke" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SupportGrantRevoke Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert,  JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> reason = default;
            
            // This uses the same depth-bounded scan as SupportGrantRequestJsonConverter. Only
            // top-level "reason" is read, and other keys are ignored.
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
                        case "reason":
                            reason = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // An absent reason is allowed, but an explicit JSON null is refused.
            if (reason.IsSet == true && reason.Value is null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class SupportGrantRevoke.");

            // The Option is passed on unchanged so the set/unset state survives a read-then-write
            // round trip.
            return new SupportGrantRevoke(reason);
        }

        /// <summary>
        /// Serializes a <see cref="SupportGrantRevoke" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportGrantRevoke"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SupportGrantRevoke supportGrantRevoke, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, supportGrantRevoke, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="SupportGrantRevoke" />'s properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="supportGrantRevoke"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SupportGrantRevoke supportGrantRevoke, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both the null check and the write are conditioned on IsSet. An unset Reason produces
            // an empty JSON object, not an error.
            if (supportGrantRevoke.ReasonOption.IsSet && supportGrantRevoke.Reason == null)
                throw new ArgumentNullException(nameof(supportGrantRevoke.Reason), "Property is required for class SupportGrantRevoke.");

            if (supportGrantRevoke.ReasonOption.IsSet)
                writer.WriteString("reason", supportGrantRevoke.Reason);
        }
    }
}
