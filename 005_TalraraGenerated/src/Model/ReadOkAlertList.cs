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
    /// ReadOkAlertList
    /// </summary>
    public class ReadOkAlertList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkAlertList" /> class.
        /// </summary>
        /// <param name="kind">kind</param>
        /// <param name="value">value</param>
        [JsonConstructor]
        public ReadOkAlertList(KindEnum kind, List<Alert> value)
        {
            // Every instance built here carries Ok; value is stored as given, with null caught
            // only by the converter.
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
            
            // Ok is the only member; any other integer cast into KindEnum reaches the throw, so
            // writing it fails instead of emitting an unknown kind.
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
            // Exact, case sensitive match; a null argument throws NullReferenceException before
            // the NotImplementedException can be reached.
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
            // Unknown strings return null rather than throwing, so the reader can raise
            // JsonException for them.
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
        public List<Alert> Value { get; set; }

        /// <summary>
        /// Returns a string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ReadOkAlertList {\n");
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
            // No property rules are checked here; the required and non-null checks live only in
            // the converter's Read and WriteProperties.
            yield break;
        }
    }
    
    /// <summary>
    /// A JsonConverter for type ReadOkAlertList
    /// </summary>
    public class ReadOkAlertListJsonConverter : JsonConverter<ReadOkAlertList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkAlertList"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOkAlertList Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop stop at this object's own closing token and not at
            // one belonging to a nested alert.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Arrays are let through too, but yield no fields at the checked depth, so the
            // required checks afterwards throw.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            
            Option<ReadOkAlertList.KindEnum?> kind = default;
            
            
            Option<List<Alert>> value = default;
            

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Restricting to one level below the start keeps "kind" or "value" keys inside
                // alerts from overwriting these fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        
                        case "kind":
                        string kindRawValue = utf8JsonReader.GetString();
                        // A null kind leaves the option unset, which surfaces as the
                        // required-property ArgumentException after the loop.
                        if (kindRawValue == null)
                            continue;
                        
                        ReadOkAlertList.KindEnum? kindValue = ReadOkAlertList.KindEnumFromStringOrDefault(kindRawValue);
                        // A string other than "ok" is rejected at once as malformed JSON.
                        if (kindValue == null)
                            throw new JsonException();

                        kind = new Option<ReadOkAlertList.KindEnum?>(kindValue);
                            break;
                        
                        case "value":
                        // A JSON null array produces a set option with a null list, which the
                        // non-null check after the loop rejects.
                        value = new Option<List<Alert>>(JsonSerializer.Deserialize<List<Alert>>(ref utf8JsonReader, jsonSerializerOptions));
                            
                            break;
                        
                        default:
                            break;
                    }
                }
            }

            // Absent fields raise ArgumentException rather than JsonException, which matters to
            // callers filtering by exception type.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOkAlertList.", nameof(kind));

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class ReadOkAlertList.", nameof(value));

            if (kind.IsSet)
            {
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOkAlertList.");
            }
            
            if (value.IsSet)
            {
                if (value.Value == null)
                    throw new ArgumentNullException(nameof(value), "Property is not nullable for class ReadOkAlertList.");
            }
            
            // Both options are checked set and non-null above, so these unwraps cannot fail.
            return new ReadOkAlertList(kind.Value.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkAlertList"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOkAlertList readOkAlertList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkAlertList, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Serializes the properties of type <see cref="ReadOkAlertList"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkAlertList readOkAlertList, JsonSerializerOptions jsonSerializerOptions)
        {
            
            // Checked before writing so a null list fails before any property reaches the writer.
            if (readOkAlertList.Value == null)
                throw new ArgumentNullException(nameof(readOkAlertList.Value), "Property is required for class ReadOkAlertList.");
            
            // Returns "ok" or throws, so the kind property is always written when this line
            // succeeds.
            var kindRawValue = ReadOkAlertList.KindEnumToJsonValue(readOkAlertList.Kind);
            if (kindRawValue != null)
                writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkAlertList.Value, jsonSerializerOptions);
        }
    }
}
