/*
 * Maps a JSON reply of the form {"kind":"ok","value":[...]} to a typed object holding an ok tag
 * and a list of AdvancePayment items, and back again. The converter's Read walks the tokens of one
 * object, collects each known property into an Option so that a missing property can be told apart
 * from a null one, and then enforces that both are present and non-null before calling the
 * constructor. Write emits the same two properties, turning the enum into its JSON string through
 * KindEnumToJsonValue.
 */
using System;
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
    /// ReadOkAdvancePaymentList
    /// </summary>
    public partial class ReadOkAdvancePaymentList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkAdvancePaymentList" /> class.
        /// </summary>
        /// <param name="kind">kind</param>
        /// <param name="value">value</param>
        [JsonConstructor]
        public ReadOkAdvancePaymentList(KindEnum kind, List<AdvancePayment> value)
        {
            // Both arguments are stored as given, with no null check; the list reference is kept,
            // so later changes to the caller's list show here.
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
            
            // KindEnum.Ok, whose numeric value is 1, maps to "ok".
            if (value == KindEnum.Ok)
                return "ok";
            
            // Any other numeric value ends up here, such as (KindEnum)0, which is the default of
            // an enum field that was never assigned.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts the KindEnum to the enum value
        /// </summary>
        /// <param name="value">The value of the enum in string</param>
        /// <returns>KindEnum</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // string.Equals here is an ordinal, case-sensitive match, so "OK" or " ok" fail, and a
            // null argument throws NullReferenceException.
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
            if (value.Equals("ok"))
                return KindEnum.Ok;
            
            // Returning null instead of throwing lets Read report an unknown kind as a
            // JsonException.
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
        [Required]
        [JsonPropertyName("value")]
        public List<AdvancePayment> Value { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ReadOkAdvancePaymentList {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            // A List's own ToString gives its type name, not its items, so the elements do not
            // show up in this text.
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// A JsonConverter for type ReadOkAdvancePaymentList
    /// </summary>
    public class ReadOkAdvancePaymentListJsonConverter : JsonConverter<ReadOkAdvancePaymentList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkAdvancePaymentList"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOkAdvancePaymentList Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth identifies the closing token that belongs to this object, as
            // opposed to those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The start token is kept so that a loop begun on '[' stops at ']', and one begun on
            // '{' stops at '}'.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            
            // A default Option is unset, which is how the checks after the loop detect a property
            // that never appeared.
            Option<ReadOkAdvancePaymentList.KindEnum?> kind = default;
            
            
            Option<List<AdvancePayment>> value = default;
            

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are handled, so property names
                // inside the value array's objects are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        
                        case "kind":
                        string kindRawValue = utf8JsonReader.GetString();
                        // A JSON null for kind skips the property, leaving it unset, so the
                        // required check after the loop throws ArgumentException.
                        if (kindRawValue == null)
                            continue;
                        
                        ReadOkAdvancePaymentList.KindEnum? kindValue = ReadOkAdvancePaymentList.KindEnumFromStringOrDefault(kindRawValue);
                        // A string other than "ok", for example "error", is rejected here.
                        if (kindValue == null)
                            throw new JsonException();

                        kind = new Option<ReadOkAdvancePaymentList.KindEnum?>(kindValue);
                            break;
                        
                        case "value":
                        // Deserialize consumes the whole array and leaves the reader on its
                        // closing bracket, so the next Read moves on to the following property.
                        value = new Option<List<AdvancePayment>>(JsonSerializer.Deserialize<List<AdvancePayment>>(ref utf8JsonReader, jsonSerializerOptions));
                            
                            break;
                        
                        default:
                            // Unknown properties are ignored; any nested tokens they have are
                            // deeper than the handled level and are stepped over by the loop.
                            break;
                    }
                }
            }

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOkAdvancePaymentList.", nameof(kind));

            // Presence is checked before nullness, so a missing property and a null one raise
            // different exceptions.
            if (!value.IsSet)
                throw new ArgumentException("Property is required for class ReadOkAdvancePaymentList.", nameof(value));

            if (kind.IsSet)
            {
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOkAdvancePaymentList.");
            }
            
            if (value.IsSet)
            {
                // Reached when the JSON holds "value": null, since Deserialize then returns null.
                if (value.Value == null)
                    throw new ArgumentNullException(nameof(value), "Property is not nullable for class ReadOkAdvancePaymentList.");
            }
            
            // The first .Value unwraps the Option and the second unwraps the nullable enum; the
            // checks above ensure both hold a value.
            return new ReadOkAdvancePaymentList(kind.Value.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkAdvancePaymentList"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOkAdvancePaymentList readOkAdvancePaymentList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkAdvancePaymentList, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Serializes the properties of type <see cref="ReadOkAdvancePaymentList"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkAdvancePaymentList readOkAdvancePaymentList, JsonSerializerOptions jsonSerializerOptions)
        {
            
            // This check runs before any property is written, but after Write has already opened
            // the object.
            if (readOkAdvancePaymentList.Value == null)
                throw new ArgumentNullException(nameof(readOkAdvancePaymentList.Value), "Property is required for class ReadOkAdvancePaymentList.");
            
            // Throws NotImplementedException for any Kind other than Ok, so such an instance
            // cannot be serialized.
            var kindRawValue = ReadOkAdvancePaymentList.KindEnumToJsonValue(readOkAdvancePaymentList.Kind);
            if (kindRawValue != null)
                writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkAdvancePaymentList.Value, jsonSerializerOptions);
        }
    }
}
