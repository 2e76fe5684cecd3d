/*
 * Represents a read of a search hit list as one of four variant payloads (hit list, empty, failed,
 * denied), keyed in JSON by a "kind" string. Deserialization happens in two passes. A copy of the
 * reader finds the top-level "kind" and deserializes the entire object as the matching variant
 * type. The real reader is then advanced to the closing token while "kind" is parsed and required.
 * The first filled variant, in a fixed priority, is wrapped through an internal constructor.
 * Serialization writes one object into which each set variant's converter writes its properties.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Web;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A read outcome that can be modified.
    /// </summary>
    public class ReadOutcomeSearchHitList : IValidatableObject
    {
        /// <summary>
        /// Each internal constructor fills one variant and leaves the rest null. Read is the shown
        /// caller, and it uses exactly one constructor per result.
        /// </summary>
        internal ReadOutcomeSearchHitList(ReadOkSearchHitList readOkSearchHitList)
        {
            ReadOkSearchHitList = readOkSearchHitList;
        }

        internal ReadOutcomeSearchHitList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// The failed variant corresponds to the JSON tag "error" in Read.
        /// </summary>
        internal ReadOutcomeSearchHitList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeSearchHitList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns the corresponding enum value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Comparison is ordinal and case-sensitive, so only the exact lowercase strings match.
            // "Denied" throws below, and a null argument throws NullReferenceException on this
            // Equals call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unknown text raises NotImplementedException, which a caller handling only
            // JsonException or ArgumentException would not catch.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns the corresponding enum value, or null if not found.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Lookup works like KindEnumFromString but returns null for unrecognised text. Read
            // relies on this null to raise JsonException for an unknown tag.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }

        /// <summary>
        /// Returns the JSON string presentation for the corresponding enum value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Only the named members have a JSON form. Any other numeric KindEnum value, such as
            // default 0, throws.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkSearchHitList
        /// </summary>
        public ReadOkSearchHitList? ReadOkSearchHitList { get; set; }

        /// <summary>
        /// Gets or Sets ReadEmpty
        /// </summary>
        public ReadEmpty? ReadEmpty { get; set; }

        /// <summary>
        /// Gets or Sets ReadFailed
        /// </summary>
        public ReadFailed? ReadFailed { get; set; }

        /// <summary>
        /// Gets or Sets ReadDenied
        /// </summary>
        public ReadDenied? ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output holds only the class name, so it does not reveal which variant, if any,
            // is set.
            var sb = new StringBuilder();
            sb.Append("class ReadOutcomeSearchHitList {\n");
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
            // This runs only through IValidatableObject, for example from Validator, and hands off
            // to BaseValidate.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // The iterator yields nothing, so validation accepts any instance, including one with
            // no variant or several variants.
            yield break;
        }

        /// <summary>
        /// The value kind tag
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1,

            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 2,

            /// <summary>
            /// Enum Empty for value: empty
            /// </summary>
            Empty = 3,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 4,
        }
    }

    /// <summary>
    /// A Converter used for serializing and deserializing ReadOutcomeSearchHitList
    /// </summary>
    public class ReadOutcomeSearchHitListJsonConverter : JsonConverter<ReadOutcomeSearchHitList>
    {
        /// <summary>
        /// Returns a ReadOutcomeSearchHitList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override ReadOutcomeSearchHitList? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks the closing token at which both scans stop, and it
            // identifies direct properties as those at depth + 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            // Option separates "kind never appeared" from a parsed value. Only the appearance of a
            // valid string sets it.
            Option<ReadOutcomeSearchHitList.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkSearchHitList? readOkSearchHitList = default;

            // Copying the struct reader lets this first scan look ahead without moving
            // utf8JsonReader, which must stay on the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Nested "kind" properties are ignored. For {"kind":"empty","meta":{"kind":"ok"}}
                // only "empty", at depth 1, is considered. In an array, properties are at depth 2
                // or deeper, so no tag is found.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps from the property name to its value. Tokens inside an object or array
                    // value are passed over by later iterations through the depth test.
                    utf8JsonReaderDiscriminator.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // GetString throws InvalidOperationException for a non-string value
                            // such as 1 or true. For JSON null it returns null, and none of the
                            // comparisons below succeed.
                            string discriminator = utf8JsonReaderDiscriminator.GetString()!;

                            // Every branch deserializes from a new copy taken at the opening
                            // token, so the variant type sees the complete object, "kind"
                            // included. Because these are separate ifs, several "kind" entries can
                            // fill several variables.
                            if (discriminator?.Equals("denied") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                                readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions)!;
                            }
                            if (discriminator?.Equals("empty") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                                readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions)!;
                            }
                            // Here "error" selects ReadFailed, the same pairing the enum helpers
                            // use for KindEnum.Error.
                            if (discriminator?.Equals("error") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions)!;
                            }
                            if (discriminator?.Equals("ok") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadOkSearchHitList = utf8JsonReader;
                                readOkSearchHitList = JsonSerializer.Deserialize<ReadOkSearchHitList>(ref utf8JsonReaderReadOkSearchHitList, jsonSerializerOptions)!;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // This loop moves the real reader to the matching end token, where the serializer
            // expects a converter's Read to finish.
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
                        case "kind":
                            // A null "kind" value leaves kind unset, so Read later fails with
                            // ArgumentException, not JsonException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomeSearchHitList.KindEnum? kindRawValueEnum = ReadOutcomeSearchHitList.KindEnumFromStringOrDefault(kindRawValue);
                                // Unrecognised text such as "Ok" throws here. The first pass also
                                // built no variant for it.
                                if (kindRawValueEnum == null)
                                    throw new JsonException();
                                kind = new Option<ReadOutcomeSearchHitList.KindEnum?>(kindRawValueEnum);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absence of a usable "kind" is reported as ArgumentException. Array input always
            // reaches this, since no direct property is ever seen.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeSearchHitList.", nameof(kind));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeSearchHitList.");

            // The priority when more than one variable is filled is denied, then empty, then
            // failed, then the hit-list variant.
            if (readDenied != null)
                return new ReadOutcomeSearchHitList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeSearchHitList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeSearchHitList(readFailed);

            if (readOkSearchHitList != null)
                return new ReadOutcomeSearchHitList(readOkSearchHitList);

            // Thrown when "kind" parsed but none of the variant variables was filled.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the JSON representation of the ReadOutcomeSearchHitList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeSearchHitList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeSearchHitList readOutcomeSearchHitList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only one object is opened. This method writes no "kind", so any tag comes from what
            // the variant converters write.
            writer.WriteStartObject();

            // The converter is found by taking the first entry in the options whose CanConvert
            // accepts the variant's runtime type. No match makes First throw
            // InvalidOperationException, and a match of another converter class makes the cast
            // throw InvalidCastException. ReadOkSearchHitListJsonConverter therefore has to
            // precede broader converters.
            if (readOutcomeSearchHitList.ReadOkSearchHitList != null)
                ((ReadOkSearchHitListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSearchHitList.ReadOkSearchHitList.GetType()))).WriteProperties(writer, readOutcomeSearchHitList.ReadOkSearchHitList, jsonSerializerOptions);
            // All non-null variants are written, one after another, into the same object, in the
            // order hit list, empty, failed, denied, which is not the order Read uses to choose.
            if (readOutcomeSearchHitList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSearchHitList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeSearchHitList.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeSearchHitList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSearchHitList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeSearchHitList.ReadFailed, jsonSerializerOptions);
            if (readOutcomeSearchHitList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSearchHitList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeSearchHitList.ReadDenied, jsonSerializerOptions);
            // The body of this converter's WriteProperties is empty, so nothing is added here.
            WriteProperties(writer, readOutcomeSearchHitList, jsonSerializerOptions);

            // The object is closed once all set variants have written into it.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes additional properties
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeSearchHitList readOutcomeSearchHitList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
