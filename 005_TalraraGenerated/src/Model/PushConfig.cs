/*
 * Defines PushConfig, an enabled flag plus a nullable public key string, with a length rule and a
 * JSON converter. Read requires both keys to appear, but only enabled must be non-null; publicKey
 * may be JSON null. Write emits publicKey as an explicit null when it has no value, so its output
 * still carries the key that Read demands. Validation is separate from Read, so an over-long key
 * deserializes and is reported only when Validate is run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text;
using System.Text.Json;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// PushConfig
    /// </summary>
    public partial class PushConfig : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PushConfig" /> class.
        /// </summary>
        /// <param name="enabled">enabled (required).</param>
        /// <param name="publicKey">publicKey (required).</param>
        [JsonConstructor]
        public PushConfig(bool enabled, string publicKey = default)
        {
            // publicKey falls back to null when the caller omits it, and nothing here rejects
            // that.
            Enabled = enabled;
            PublicKey = publicKey;
        }

        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [JsonPropertyName("enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or Sets PublicKey
        /// </summary>
        [JsonPropertyName("publicKey")]
        public string PublicKey { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PushConfig {\n");
            sb.Append("  Enabled: ").Append(Enabled).Append("\n");
            sb.Append("  PublicKey: ").Append(PublicKey).Append("\n");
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
            // A null key is skipped. A key of exactly 200 characters passes, and 201 characters
            // yields one result naming PublicKey.
            if (this.PublicKey != null && this.PublicKey.Length > 200)
            {
                yield return new ValidationResult("Invalid value for PublicKey, length must be less than 200.", new [] { "PublicKey" });
            }

        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PushConfig" />
    /// </summary>
    public class PushConfigJsonConverter : JsonConverter<PushConfig>
    {
        /// <summary>
        /// Deserializes json to <see cref="PushConfig" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PushConfig Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth is kept so the loop ends at this object's own end token and matches only its
            // direct keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start unset; a repeated key overwrites the earlier value.
            Client.Option<bool?> enabled = default;
            Client.Option<string> publicKey = default;

            while (utf8JsonReader.Read())
            {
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
                        case "enabled":
                            enabled = new Client.Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "publicKey":
                            // A JSON null for publicKey is stored as a set Option holding null. No
                            // null check follows for it, so it is accepted.
                            publicKey = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Both keys must appear, but only enabled must be non-null.
            // {"enabled":false,"publicKey":null} reads successfully, while leaving publicKey out
            // throws ArgumentException.
            if (!enabled.IsSet)
                throw new ArgumentException("Property is required for class PushConfig.", nameof(enabled));

            if (!publicKey.IsSet)
                throw new ArgumentException("Property is required for class PushConfig.", nameof(publicKey));

            if (enabled.IsSet && enabled.Value == null)
                throw new ArgumentNullException(nameof(enabled), "Property is not nullable for class PushConfig.");

            // The length rule is not applied here, so a key longer than 200 characters still
            // produces an object.
            return new PushConfig(enabled.Value.Value, publicKey.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PushConfig" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pushConfig"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            PushConfig pushConfig,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, pushConfig, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PushConfig" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pushConfig"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            PushConfig pushConfig,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteBoolean("enabled", pushConfig.Enabled);
            // A null key is written as an explicit null rather than omitted, because Read requires
            // the key to be present.
            if (pushConfig.PublicKey != null)
                writer.WriteString("publicKey", pushConfig.PublicKey);
            else
                writer.WriteNull("publicKey");
        }
    }
}
