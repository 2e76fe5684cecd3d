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
    /// ReadOkBoqLineList
    /// </summary>
    public class ReadOkBoqLineList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkBoqLineList" /> class.
        /// </summary>
        /// <param name="kind">kind</param>
        /// <param name="value">value</param>
        [JsonConstructor]
        public ReadOkBoqLineList(KindEnum kind, List<BoqLine> value)
        {
            // Kind can only be Ok; a null line list is accepted here and rejected only by the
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
            
            // Only Ok maps to text; other integer values cast into KindEnum throw.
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
            // Exact case sensitive comparison; null input throws NullReferenceException.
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
            // Lenient form returning null for unknown text, so Read decides the failure.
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
        public List<BoqLine> Value { get; set; }

        /// <summary>
        /// Returns a string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ReadOkBoqLineList {\n");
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
            // No checks run here; field rules live only in the converter.
            yield break;
        }
    }
    
    /// <summary>
    /// A JsonConverter for type ReadOkBoqLineList
    /// </summary>
    public class ReadOkBoqLineListJsonConverter : JsonConverter<ReadOkBoqLineList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkBoqLineList"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOkBoqLineList Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Captured so the closing token of a nested line object is not taken as this object's
            // end.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check but yields no fields, so it ends in the
            // required-property exception.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            
            Option<ReadOkBoqLineList.KindEnum?> kind = default;
            
            
            Option<List<BoqLine>> value = default;
            

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test keeps properties of individual lines from being read as this
                // wrapper's fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        
                        case "kind":
                        string kindRawValue = utf8JsonReader.GetString();
                        // Null kind is treated like an absent one and reported after the loop.
                        if (kindRawValue == null)
                            continue;
                        
                        ReadOkBoqLineList.KindEnum? kindValue = ReadOkBoqLineList.KindEnumFromStringOrDefault(kindRawValue);
                        // Any other string, for example "OK", fails as invalid JSON.
                        if (kindValue == null)
                            throw new JsonException();

                        kind = new Option<ReadOkBoqLineList.KindEnum?>(kindValue);
                            break;
                        
                        case "value":
                        // An empty array gives an empty list, which is accepted; only a JSON null
                        // is rejected later.
                        value = new Option<List<BoqLine>>(JsonSerializer.Deserialize<List<BoqLine>>(ref utf8JsonReader, jsonSerializerOptions));
                            
                            break;
                        
                        default:
                            break;
                    }
                }
            }

            // Missing fields raise ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOkBoqLineList.", nameof(kind));

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class ReadOkBoqLineList.", nameof(value));

            if (kind.IsSet)
            {
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOkBoqLineList.");
            }
            
            if (value.IsSet)
            {
                // Rejects an explicit null list that passed the presence check.
                if (value.Value == null)
                    throw new ArgumentNullException(nameof(value), "Property is not nullable for class ReadOkBoqLineList.");
            }
            
            // Both values are guaranteed set and non-null by the checks above.
            return new ReadOkBoqLineList(kind.Value.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkBoqLineList"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOkBoqLineList readOkBoqLineList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkBoqLineList, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Serializes the properties of type <see cref="ReadOkBoqLineList"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkBoqLineList readOkBoqLineList, JsonSerializerOptions jsonSerializerOptions)
        {
            
            // Runs before any property is written, so a null list leaves no partial output inside
            // the object.
            if (readOkBoqLineList.Value == null)
                throw new ArgumentNullException(nameof(readOkBoqLineList.Value), "Property is required for class ReadOkBoqLineList.");
            
            // Returns "ok" or throws, so kind is always written when execution continues.
            var kindRawValue = ReadOkBoqLineList.KindEnumToJsonValue(readOkBoqLineList.Kind);
            if (kindRawValue != null)
                writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkBoqLineList.Value, jsonSerializerOptions);
        }
    }
}
