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
    /// ReadCurrentActor
    /// </summary>
    public partial class ReadCurrentActor : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadCurrentActor" /> class.
        /// </summary>
        [JsonConstructor]
        public ReadCurrentActor()
        {
            OnCreated();
        }

        partial void OnCreated();

        /// <summary>
        /// Gets or Sets additional properties
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, JsonElement> AdditionalProperties { get; } = new Dictionary<string, JsonElement>();

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadCurrentActor {\n");
            sb.Append("  AdditionalProperties: ").Append(string.Join(", ", AdditionalProperties.Keys)).Append("\n");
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
    /// A Json converter for type <see cref="ReadCurrentActor" />
    /// </summary>
    public class ReadCurrentActorJsonConverter : JsonConverter<ReadCurrentActor>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadCurrentActor" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ReadCurrentActor Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Dictionary<string, JsonElement> additionalProperties = new Dictionary<string, JsonElement>();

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
                        default:
                            additionalProperties[localVarJsonPropertyName!] = JsonElement.ParseValue(ref utf8JsonReader);
                            break;
                    }
                }
            }

            ReadCurrentActor result = new ReadCurrentActor();
            foreach (var additionalProperty in additionalProperties)
                result.AdditionalProperties[additionalProperty.Key] = additionalProperty.Value;
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="ReadCurrentActor" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readCurrentActor"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadCurrentActor readCurrentActor, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readCurrentActor, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadCurrentActor" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readCurrentActor"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadCurrentActor readCurrentActor, JsonSerializerOptions jsonSerializerOptions)
        {
            foreach (var additionalProperty in readCurrentActor.AdditionalProperties)
            {
                writer.WritePropertyName(additionalProperty.Key);
                additionalProperty.Value.WriteTo(writer);
            }
        }
    }
}
