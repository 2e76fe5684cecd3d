/*
 * Represents the outcome of reading a region list as a wrapper around one of four variant objects,
 * chosen by the JSON "kind" discriminator, together with its JSON converter. Deserialization makes
 * two passes over the same object: a look-ahead copy of the reader finds the top-level "kind" and
 * parses the whole object as the matching variant, then the real reader reads "kind" again to
 * validate it and to end on the closing token. Serialization writes the set variants' properties
 * flat into one object using their own converters, and the KindEnum helpers translate between the
 * enum and its lowercase strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// An object containing either a successful region list response or a failure indicator.
    /// </summary>
    public class ReadOutcomeRegionList : IValidatableObject
    {
        /// <summary>
        /// Specifies the kind of subtype.
        /// </summary>
        /// <value>Specifies the kind of subtype.</value>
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

        /// <summary>
        /// A constructor per variant, each filling only its own slot; since all are internal,
        /// callers outside the assembly obtain instances through deserialization.
        /// </summary>
        internal ReadOutcomeRegionList(ReadOkRegionList readOkRegionList)
        {
            this.ReadOkRegionList = readOkRegionList;
        }

        internal ReadOutcomeRegionList(ReadEmpty readEmpty)
        {
            this.ReadEmpty = readEmpty;
        }

        internal ReadOutcomeRegionList(ReadFailed readFailed)
        {
            this.ReadFailed = readFailed;
        }

        internal ReadOutcomeRegionList(ReadDenied readDenied)
        {
            this.ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // Checks run in order with ordinal, case-sensitive string.Equals: "denied" maps to
            // Denied, but "Denied" does not match and falls to the exception. Passing null throws
            // NullReferenceException on the first check.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // NotImplementedException rather than JsonException signals an unknown string, so
            // handlers written for JSON errors do not catch it.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Non-throwing counterpart of KindEnumFromString: an unknown string returns null,
            // which the converter's Read turns into a JsonException.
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
        /// Returns the <see cref="KindEnum"/> value as the raw value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Produces the exact lowercase string each member parses from, so
            // KindEnumFromString(KindEnumToJsonValue(KindEnum.Empty)) returns Empty.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Only values outside the four declared members get here, such as a cast from 0 or 5,
            // because the members run from 1 to 4.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// The internal constructors fill at most one of these slots; the public setters can fill
        /// more, and Write outputs every non-null slot into one object.
        /// </summary>
        public ReadOkRegionList ReadOkRegionList { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output names the class but includes none of the variant properties, so it cannot
            // tell outcomes apart.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeRegionList {\n");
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
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Returns an empty sequence: the wrapper has no rules of its own and does not validate
            // its variants.
            yield break;
        }
    }

    /// <summary>
    /// A Custom JsonConverter for <see cref="ReadOutcomeRegionList"/>
    /// </summary>
    public class ReadOutcomeRegionListJsonConverter : JsonConverter<ReadOutcomeRegionList>
    {
        /// <summary>
        /// Returns a ReadOutcomeRegionList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeRegionList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object's own properties are at this depth plus one. With the object opening at
            // depth 2 inside a larger document, its "kind" is at depth 3; a "kind" in a nested
            // child at depth 4 does not match the depth tests below.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Converters start on the value's first token, so only an object or array start is
            // accepted; a JSON null or scalar throws here.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeRegionList.KindEnum?> kind = default;
            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            ReadOkRegionList readOkRegionList = default;

            // Copying the struct reader gives an independent cursor; the look-ahead loop can run
            // to the end of the object while utf8JsonReader is left on the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();
                        // On a match, a fresh copy of the unmoved reader is handed to
                        // JsonSerializer so the variant is parsed from the object's opening token
                        // and receives all its properties, wherever "kind" sits; for "ok" this
                        // builds a ReadOkRegionList.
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

                        if (discriminator?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkRegionList = utf8JsonReader;
                            readOkRegionList = JsonSerializer.Deserialize<ReadOkRegionList>(ref utf8JsonReaderReadOkRegionList, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // This pass moves the caller's reader through the object to its matching end token,
            // which JsonConverter.Read must do before returning, and collects "kind" along the
            // way.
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
                            string? kindRawValue = utf8JsonReader.GetString();
                            // GetString returns null for a JSON null, leaving kind unset so the
                            // required check below fails; an unrecognized string throws
                            // JsonException at once.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeRegionList.KindEnum?>(ReadOutcomeRegionList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing or null "kind" surfaces as ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeRegionList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeRegionList.");

            // Only the variant whose discriminator matched is normally non-null; should more than
            // one be filled, for example by a repeated "kind", the first in this order wins, and
            // none filled ends in JsonException.
            if (readDenied != null)
                return new ReadOutcomeRegionList(readDenied);
            if (readEmpty != null)
                return new ReadOutcomeRegionList(readEmpty);
            if (readFailed != null)
                return new ReadOutcomeRegionList(readFailed);
            if (readOkRegionList != null)
                return new ReadOutcomeRegionList(readOkRegionList);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeRegionList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeRegionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeRegionList readOutcomeRegionList, JsonSerializerOptions jsonSerializerOptions)
        {
            // One JSON object holds everything; each variant writes its properties directly into
            // it without a nesting property.
            writer.WriteStartObject();

            // Finds the first converter in the options whose CanConvert accepts the variant's
            // runtime type, then casts it to get at WriteProperties. No matching converter makes
            // Enumerable.First throw InvalidOperationException; a matching converter of another
            // type makes the cast throw InvalidCastException.
            if (readOutcomeRegionList.ReadOkRegionList != null)
                ((ReadOkRegionListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRegionList.ReadOkRegionList.GetType()))).WriteProperties(writer, readOutcomeRegionList.ReadOkRegionList, jsonSerializerOptions);
            if (readOutcomeRegionList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRegionList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeRegionList.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeRegionList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRegionList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeRegionList.ReadFailed, jsonSerializerOptions);
            if (readOutcomeRegionList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRegionList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeRegionList.ReadDenied, jsonSerializerOptions);

            // WriteProperties of this converter has an empty body, so nothing beyond the variants'
            // own properties is written, and no "kind" is added here.
            WriteProperties(writer, readOutcomeRegionList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the ReadOutcomeRegionList properties to the JSON object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeRegionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeRegionList readOutcomeRegionList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
