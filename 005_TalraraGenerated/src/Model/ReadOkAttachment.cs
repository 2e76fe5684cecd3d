using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOkAttachment
    /// </summary>
    public class ReadOkAttachment : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkAttachment" /> class.
        /// </summary>
        /// <param name="kind">kind</param>
        /// <param name="value">value</param>
        [JsonConstructor]
        public ReadOkAttachment(KindEnum kind, Attachment value)
        {
            // Kind can only be Ok; a null attachment is accepted here and rejected only by the
            // converter.
            Kind = kind;
            Value = value;
        }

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
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value">The value of the enum</param>
        /// <returns>String</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            
            // Ok is the only member; other cast integer values throw rather than produce an
            // unknown string on the wire.
            if (value == KindEnum.Ok)
                return "ok";
            
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts the KindEnum to the enum value
        /// </summary>
        /// <param name="value">The value of the enum in string</param>
        /// <returns>KindEnum</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Case sensitive exact match; null input throws NullReferenceException, not the
            // exception below.
            if (value.Equals("ok"))
                return KindEnum.Ok;
            
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the KindEnum to the enum value, or null if not found.
        /// </summary>
        /// <param name="value">The value of the enum in string</param>
        /// <returns>KindEnum?</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Returns null for unknown text so Read can report it as a JsonException.
            if (value.Equals("ok"))
                return KindEnum.Ok;
            
            return null;
        }

        /// <summary>
        /// Kind
        /// </summary>
        
        
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public Attachment Value { get; set; }

        /// <summary>
        /// Returns a string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ReadOkAttachment {\n");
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
            // Yields nothing; required and non-null rules are enforced only by the converter.
            yield break;
        }
    }
    
    /// <summary>
    /// A JsonConverter for type ReadOkAttachment
    /// </summary>
    public class ReadOkAttachmentJsonConverter : JsonConverter<ReadOkAttachment>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkAttachment"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOkAttachment Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Saved so the loop ends on the closing token at this same depth, not on one inside
            // the attachment object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Array input gets past this check but supplies no fields, so it fails later as a
            // missing property.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            
            Option<ReadOkAttachment.KindEnum?> kind = default;
            
            
            Option<Attachment> value = default;
            

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct children of the starting token are treated as this type's
                // properties; keys inside the attachment are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        
                        case "kind":
                        string kindRawValue = utf8JsonReader.GetString();
                        // A JSON null kind stays unset and is reported after the loop as missing,
                        // not as invalid.
                        if (kindRawValue == null)
                            continue;
                        
                        ReadOkAttachment.KindEnum? kindValue = ReadOkAttachment.KindEnumFromStringOrDefault(kindRawValue);
                        // Any present string other than "ok" throws here.
                        if (kindValue == null)
                            throw new JsonException();

                        kind = new Option<ReadOkAttachment.KindEnum?>(kindValue);
                            break;
                        
                        case "value":
                        // The attachment is read as a whole; "value": null yields a set option
                        // holding null.
                        value = new Option<Attachment>(JsonSerializer.Deserialize<Attachment>(ref utf8JsonReader, jsonSerializerOptions));
                            
                            break;
                        
                        default:
                            break;
                    }
                }
            }

            // Missing properties surface as ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOkAttachment.", nameof(kind));

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class ReadOkAttachment.", nameof(value));

            if (kind.IsSet)
            {
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOkAttachment.");
            }
            
            if (value.IsSet)
            {
                // Separates an explicit null attachment from an absent one, which the earlier
                // check reports.
                if (value.Value == null)
                    throw new ArgumentNullException(nameof(value), "Property is not nullable for class ReadOkAttachment.");
            }
            
            // Both values are proven set and non-null at this point.
            return new ReadOkAttachment(kind.Value.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkAttachment"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOkAttachment readOkAttachment, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkAttachment, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Serializes the properties of type <see cref="ReadOkAttachment"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkAttachment readOkAttachment, JsonSerializerOptions jsonSerializerOptions)
        {
            
            // Fails before writing anything inside the opened object, so no partial property is
            // emitted.
            if (readOkAttachment.Value == null)
                throw new ArgumentNullException(nameof(readOkAttachment.Value), "Property is required for class ReadOkAttachment.");
            
            // Either "ok" or an exception, so the null guard below never drops the kind.
            var kindRawValue = ReadOkAttachment.KindEnumToJsonValue(readOkAttachment.Kind);
            if (kindRawValue != null)
                writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkAttachment.Value, jsonSerializerOptions);
        }
    }
}
