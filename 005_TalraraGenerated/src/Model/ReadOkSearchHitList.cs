/*
 * Maps a JSON object shaped like {"kind":"ok","value":[...]} to and from a C# object that holds a
 * single-valued kind tag and a list of SearchHit items. The converter's Read steps through the
 * reader token by token and picks out the two top-level properties. It decodes "kind" through
 * KindEnumFromStringOrDefault, hands "value" to JsonSerializer, and requires both before it calls
 * the constructor. Write emits the same two properties in kind-then-value order, turning the enum
 * back into text with KindEnumToJsonValue.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOkSearchHitList
    /// </summary>
    public class ReadOkSearchHitList : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Ok for ok
            /// </summary>
            Ok = 1
        }
        /// <summary>
        /// Returns a KindEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // string.Equals(string) compares ordinally and case-sensitively, so only the exact
            // text "ok" matches; "OK" or " ok" fall through to the exception, and a null argument
            // throws before any comparison because Equals is called on it.
            if (value.Equals("ok"))
                return KindEnum.Ok;
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a KindEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Uses the same match as KindEnumFromString, but any other string yields null instead
            // of throwing, which lets the converter report an unknown kind as a JsonException.
            if (value.Equals("ok"))
                return KindEnum.Ok;
            return null;
        }

        /// <summary>
        /// Returns a string for an instance of KindEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Ok is 1, so default(KindEnum), which is 0, is not matched here and reaches the
            // exception below; a Kind left at its default value cannot be written.
            if (value == KindEnum.Ok)
                return "ok";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkSearchHitList" /> class.
        /// </summary>
        /// <param name="kind">kind (required).</param>
        /// <param name="value">value (required).</param>
        [JsonConstructor]
        public ReadOkSearchHitList(KindEnum kind, List<SearchHit> value)
        {
            // Neither argument is checked, and the list reference is stored as given, so later
            // changes to the caller's list show through Value.
            Kind = kind;
            Value = value;
        }
        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public List<SearchHit> Value { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOkSearchHitList {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            // List<T> does not override ToString, so this prints the list's type name rather than
            // the hits it holds.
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
            // No rules are checked, so validating this object never yields an error.
            yield break;
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="ReadOkSearchHitList" />
    /// </summary>
    public class ReadOkSearchHitListJsonConverter : JsonConverter<ReadOkSearchHitList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkSearchHitList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOkSearchHitList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the loop uses it both to find the matching closing token
            // and to accept only property names exactly one level below it, so names inside nested
            // values are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOkSearchHitList.KindEnum?> kind = default;
            Option<List<SearchHit>> value = default;

            while (utf8JsonReader.Read())
            {
                // An EndObject at a deeper depth closes a nested value and must not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When the input starts with an array, no property name sits one level below it,
                // so both options stay unset and the required checks after the loop throw.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so each case below reads the
                    // value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // For a JSON null the loop moves on with continue and kind stays
                            // unset; {"kind":null,"value":[]} therefore ends in the
                            // ArgumentException for kind after the loop.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue == null)
                                continue;

                            ReadOkSearchHitList.KindEnum? kindDecodedValue = ReadOkSearchHitList.KindEnumFromStringOrDefault(kindRawValue);

                            // Any string other than "ok" is rejected as malformed JSON rather than
                            // stored.
                            if (kindDecodedValue == null)
                                throw new JsonException();

                            kind = new Option<ReadOkSearchHitList.KindEnum?> (kindDecodedValue);
                            break;
                        case "value":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing token, so the next Read moves to the following property;
                            // "value": null gives a set option that holds null.
                            value = new Option<List<SearchHit>>(JsonSerializer.Deserialize<List<SearchHit>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown properties are ignored; if their value is an object or array,
                        // the depth check skips its inner tokens on later iterations.
                        default:
                            break;
                    }
                }
            }

            // A missing property throws ArgumentException, not JsonException, with the parameter
            // name of that property.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOkSearchHitList.", nameof(kind));

            if (value.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOkSearchHitList.", nameof(value));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException("kind", "Property is not nullable for class ReadOkSearchHitList.");

            // Catches "value": null, which passes the set check above.
            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException("value", "Property is not nullable for class ReadOkSearchHitList.");

            // The first Value unwraps the option and the second unwraps the nullable enum; the
            // checks above guarantee both are non-null.
            return new ReadOkSearchHitList(kind.Value!.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkSearchHitList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSearchHitList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOkSearchHitList readOkSearchHitList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, readOkSearchHitList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOkSearchHitList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSearchHitList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkSearchHitList readOkSearchHitList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write has already written the start of the object, so a null list throws while that
            // object is still open on the writer.
            if (readOkSearchHitList.Value == null)
                throw new ArgumentNullException(nameof(readOkSearchHitList.Value), "Property is required for class ReadOkSearchHitList.");

            // Throws for any Kind other than Ok, for example 0.
            var kindRawValue = ReadOkSearchHitList.KindEnumToJsonValue(readOkSearchHitList.Kind);
            writer.WriteString("kind", kindRawValue);
            // The output always puts "kind" before "value"; Read accepts them in either order.
            writer.WritePropertyName("value");
            JsonSerializer.Serialize(writer, readOkSearchHitList.Value, jsonSerializerOptions);
        }
    }
}
