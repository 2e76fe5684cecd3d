/*
 * Reads and writes JSON of the form {"kind":"ok","value":[...]} as a C# object that carries a
 * fixed kind tag and a list of Sheet items. The converter's Read scans only the properties
 * directly inside the opening token: it validates "kind" through KindEnumFromStringOrDefault and
 * hands "value" to JsonSerializer. It then throws unless both were found and non-null, and finally
 * calls the constructor. Write produces the same shape, with kind first, by mapping the enum
 * through KindEnumToJsonValue.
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
    /// ReadOkSheetList
    /// </summary>
    public class ReadOkSheetList : IValidatableObject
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
            // The match is ordinal and case-sensitive, so "Ok" or "ok " throw
            // NotImplementedException; a null argument throws when Equals is called on it.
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
            // Returns null for anything but "ok", so callers can choose their own error; the
            // converter throws JsonException on that null.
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
            // The only declared member is Ok = 1, so an uninitialised Kind of 0 falls through and
            // throws.
            if (value == KindEnum.Ok)
                return "ok";

            // The message embeds the enum value, which for an undeclared number such as 0 prints
            // as that number.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOkSheetList" /> class.
        /// </summary>
        /// <param name="kind">kind (required).</param>
        /// <param name="value">value (required).</param>
        [JsonConstructor]
        public ReadOkSheetList(KindEnum kind, List<Sheet> value)
        {
            // No argument check is made; the same list instance the caller passed becomes Value.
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
        public List<Sheet> Value { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOkSheetList {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            // This shows the list's type name, not its sheets, because List<T> keeps object's
            // ToString.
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
            // Yields nothing, so this object always passes validation.
            yield break;
        }
    }
    /// <summary>
    /// A Json converter for type <see cref="ReadOkSheetList" />
    /// </summary>
    public class ReadOkSheetListJsonConverter : JsonConverter<ReadOkSheetList>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOkSheetList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOkSheetList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth marks both where the loop stops and which property names
            // count as top-level: a name is handled only when it sits exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array may start the value; a string or number here is a
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOkSheetList.KindEnum?> kind = default;
            Option<List<Sheet>> value = default;

            while (utf8JsonReader.Read())
            {
                // The depth test keeps the EndObject of a nested sheet from ending the scan early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but nothing inside it matches the property test, so
                // the required check for kind throws afterwards.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside nested sheets are one or more levels deeper and fail this test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Advances to the value token that belongs to the property just read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves kind unset rather than failing here, so the error
                            // comes later from the required check, as an ArgumentException.
                            if (kindRawValue == null)
                                continue;

                            ReadOkSheetList.KindEnum? kindDecodedValue = ReadOkSheetList.KindEnumFromStringOrDefault(kindRawValue);

                            // A string such as "error" decodes to null and is reported as
                            // malformed JSON.
                            if (kindDecodedValue == null)
                                throw new JsonException();

                            kind = new Option<ReadOkSheetList.KindEnum?> (kindDecodedValue);
                            break;
                        case "value":
                            // The serializer reads the full array and stops on its EndArray, which
                            // is why the loop can continue from there; a null literal still counts
                            // as set.
                            value = new Option<List<Sheet>>(JsonSerializer.Deserialize<List<Sheet>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Other properties are passed over; the tokens of their nested values
                            // are skipped by the depth test.
                            break;
                    }
                }
            }

            // Order matters here: the presence checks run before the null checks, so a missing
            // kind is reported before a null value.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOkSheetList.", nameof(kind));

            if (value.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOkSheetList.", nameof(value));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException("kind", "Property is not nullable for class ReadOkSheetList.");

            // Rejects "value": null, which set the option without a list.
            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException("value", "Property is not nullable for class ReadOkSheetList.");

            // Both unwraps are backed by the checks above: the option holds a non-null nullable
            // enum and a non-null list.
            return new ReadOkSheetList(kind.Value!.Value!, value.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReadOkSheetList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSheetList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOkSheetList readOkSheetList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Object brackets are written here, and the contents in WriteProperties, so
            // WriteProperties can also be called between brackets opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, readOkSheetList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOkSheetList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOkSheetList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOkSheetList readOkSheetList, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list throws after the start of the object is written, which leaves the writer
            // inside an unfinished object.
            if (readOkSheetList.Value == null)
                throw new ArgumentNullException(nameof(readOkSheetList.Value), "Property is required for class ReadOkSheetList.");

            // Ok maps to "ok"; any other numeric Kind throws before anything is written for this
            // property.
            var kindRawValue = ReadOkSheetList.KindEnumToJsonValue(readOkSheetList.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WritePropertyName("value");
            // The list is written with the same options, so any converters registered there apply
            // to each Sheet.
            JsonSerializer.Serialize(writer, readOkSheetList.Value, jsonSerializerOptions);
        }
    }
}
