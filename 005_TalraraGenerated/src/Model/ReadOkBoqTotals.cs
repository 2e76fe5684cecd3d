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
    /// ReadOkBoqTotals
    /// </summary>
    public class ReadOkBoqTotals : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkBoqTotals" /> class.
        /// </summary>
        /// <param name="kind">kind</param>
        /// <param name="value">value</param>
        [JsonConstructor]
        public ReadOkBoqTotals(KindEnum kind, BoqTotals value)
        {
            // Kind is always Ok; a null totals object is accepted here and rejected only by the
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
            
            // Ok is the only member; other cast integer values throw when written.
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
            // Exact case sensitive match; a null string throws NullReferenceException.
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
            // Returns null on no match so the reader can throw JsonException itself.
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
        public BoqTotals Value { get; set; }

        /// <summary>
        /// Returns a string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ReadOkBoqTotals {\n");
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
            // Empty; required and non-null checks exist only in the converter.
            yield break;
        }
    }
    
    /// <summary>
    /// A JsonConverter for type ReadOkBoqTotals
    /// </summary>
    public class ReadOkBoqTotalsJsonConverter : JsonConverter<ReadOkBoqTotals>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkBoqTotals"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOkBoqTotals Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Stored to match this object's own closing token, not those inside the totals object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Arrays get through here but provide no fields and fail the required checks after the
            // loop.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            
            Option<ReadOkBoqTotals.KindEnum?> kind = default;
            
            
            Option<BoqTotals> value = default;
            

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct properties count; same-named keys inside totals are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        
                        case "kind":
                        string kindRawValue = utf8JsonReader.GetString();
                        // A null kind is treated as absent and reported after the loop.
                        if (kindRawValue == null)
                            continue;
                        
                        ReadOkBoqTotals.KindEnum? kindValue = ReadOkBoqTotals.KindEnumFromStringOrDefault(kindRawValue);
                        // Any present string other than "ok" throws immediately.
                        if (kindValue == null)
                            throw new JsonException();

                        kind = new Option<ReadOkBoqTotals.KindEnum?>(kindValue);
                            break;
                        
                        case "value":
                        // "value": null gives a set option with a null totals object, caught after
                        // the loop.
                        value = new Option<BoqTotals>(JsonSerializer.Deserialize<BoqTotals>(ref utf8JsonReader, jsonSerializerOptions));
                            
                            break;
                        
                        default:
                            break;
                    }
                }
            }

            // Missing fields raise ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOkBoqTotals.", nameof(kind));

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class ReadOkBoqTotals.", nameof(value));

            if (kind.IsSet)
            {
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOkBoqTotals.");
            }
            
            if (value.IsSet)
            {
                // Distinguishes an explicit null from a missing property.
                if (value.Value == null)
                    throw new ArgumentNullException(nameof(value), "Property is not nullable for class ReadOkBoqTotals.");
            }
            
            // Both values are proven set and non-null here.
            return new ReadOkBoqTotals(kind.Value.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkBoqTotals"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOkBoqTotals readOkBoqTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkBoqTotals, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Serializes the properties of type <see cref="ReadOkBoqTotals"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkBoqTotals readOkBoqTotals, JsonSerializerOptions jsonSerializerOptions)
        {
            
            // Checked first so a null totals object fails before any output is written.
            if (readOkBoqTotals.Value == null)
                throw new ArgumentNullException(nameof(readOkBoqTotals.Value), "Property is required for class ReadOkBoqTotals.");
            
            // Either "ok" or an exception, so the kind property is never skipped.
            var kindRawValue = ReadOkBoqTotals.KindEnumToJsonValue(readOkBoqTotals.Kind);
            if (kindRawValue != null)
                writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkBoqTotals.Value, jsonSerializerOptions);
        }
    }
}
