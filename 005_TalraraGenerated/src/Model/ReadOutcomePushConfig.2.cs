/*
 * Represents the result of reading a push configuration as one of four variants, each kept in its
 * own nullable property and filled by one of the internal constructors. The JSON converter first
 * scans a copy of the reader for the "kind" member and deserializes the whole object as the
 * variant that value names. It then walks the real reader to the object's end, checking that
 * "kind" is present and is one of the four known spellings. Writing works the other way: each
 * non-null variant's fields are written flat into one JSON object through that variant's own
 * converter, looked up in the serializer options. The static KindEnum helpers map between the four
 * JSON spellings and the enum.
 */
#nullable enable

using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomePushConfig
    /// </summary>
    public class ReadOutcomePushConfig : IValidatableObject
    {
        /// <summary>
        /// The converter uses this constructor when "kind" is "ok". The other three properties stay
        /// null, so the instance carries only this variant.
        /// </summary>
        internal ReadOutcomePushConfig(ReadOkPushConfig readOkPushConfig)
        {
            this.ReadOkPushConfig = readOkPushConfig;
        }

        internal ReadOutcomePushConfig(ReadEmpty readEmpty)
        {
            this.ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Used for kind "error". The variant type is ReadFailed even though its JSON spelling is
        /// "error".
        /// </summary>
        internal ReadOutcomePushConfig(ReadFailed readFailed)
        {
            this.ReadFailed = readFailed;
        }

        /// <summary>
        /// Used for kind "denied". The converter checks this variant first, so it wins if several
        /// were deserialized.
        /// </summary>
        internal ReadOutcomePushConfig(ReadDenied readDenied)
        {
            this.ReadDenied = readDenied;
        }
        /// <summary>
        /// Defines Kind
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


        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static ReadOutcomePushConfig.KindEnum KindEnumFromString(string value)
        {
            // Matching uses string.Equals, which is ordinal and case-sensitive, so "ok" maps to Ok
            // but "OK" or " ok" falls through to the exception. A null value throws
            // NullReferenceException here instead.
            if (value.Equals("denied"))
                return ReadOutcomePushConfig.KindEnum.Denied;
            // Any string other than "denied", "ok", "empty" or "error" lands here.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // An unknown string raises NotImplementedException rather than a JSON error. The
            // converter never reaches this path because it calls KindEnumFromStringOrDefault
            // instead.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/>?</returns>
        public static ReadOutcomePushConfig.KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Uses the same exact, case-sensitive matching as KindEnumFromString, but an unknown
            // string yields null instead of throwing. The converter turns that null into a
            // JsonException.
            if (value.Equals("denied"))
                return ReadOutcomePushConfig.KindEnum.Denied;
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // For example, "Denied" or "" returns null.
            return null;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/> to String
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="string"/></returns>
        public static string KindEnumToJsonValue(ReadOutcomePushConfig.KindEnum value)
        {
            // Each member has a JSON spelling. Any other numeric value cast to KindEnum reaches
            // the throw.
            if (value == ReadOutcomePushConfig.KindEnum.Denied)
                return "denied";

            // Because the comparisons are on enum values, a kind read from JSON round-trips: "ok"
            // becomes Ok (2) and then "ok" again.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkPushConfig
        /// </summary>
        public ReadOkPushConfig? ReadOkPushConfig { get; set; }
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
            // The text holds only the class name and empty braces, with none of the variant
            // properties, so every instance prints the same string.
            var sb = new System.Text.StringBuilder();
            sb.Append("class ReadOutcomePushConfig {\n");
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
            // This explicit interface implementation is reachable only through IValidatableObject
            // and hands off to BaseValidate.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Nothing is yielded, so validation reports no errors whichever variant is set,
            // including when none is.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomePushConfig" />
    /// </summary>
    public class ReadOutcomePushConfigJsonConverter : JsonConverter<ReadOutcomePushConfig>
    {
        /// <summary>
        /// Returns a <see cref="ReadOutcomePushConfig"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ReadOutcomePushConfig? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // A closing token at this depth marks the end of this value. A property name at this
            // depth plus one is a direct member rather than one inside a nested object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A string, number or null token is rejected before any reading begins.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Option keeps "kind never seen" (IsSet false) apart from a kind that was read.
            Option<ReadOutcomePushConfig.KindEnum?> kind = default;
            // The four variant slots are filled only by the look-ahead pass. The second pass
            // touches only kind.
            ReadOkPushConfig? readOkPushConfig = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadDenied? readDenied = default;

            // Utf8JsonReader is a struct, so this assignment copies its position. The look-ahead
            // advances only the copy and leaves utf8JsonReader on the opening token.
            Utf8JsonReader tempReader = utf8JsonReader;

            // This first pass scans the whole object for "kind" wherever it sits among the
            // members, because the variant type must be known before the object can be
            // deserialized.
            while (tempReader.Read())
            {
                // The scan stops at the closing token that matches the opening one. Tokens that
                // close nested objects or arrays sit deeper and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && tempReader.TokenType == JsonTokenType.EndObject && currentDepth == tempReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && tempReader.TokenType == JsonTokenType.EndArray && currentDepth == tempReader.CurrentDepth)
                    break;

                // Only direct members count, so a "kind" inside a nested object (depth plus two)
                // is ignored. An array input has no property names at depth plus one, so it never
                // sets kind.
                if (tempReader.TokenType == JsonTokenType.PropertyName && currentDepth == tempReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = tempReader.GetString();
                    tempReader.Read();

                    // The scan does not stop at the first "kind". If the key appears twice with
                    // different values, both variants are deserialized and the priority order at
                    // the end picks one.
                    if (localVarJsonPropertyName?.Equals("kind") == true)
                    {
                        // GetString returns null for a JSON null, which matches no branch below. A
                        // number or object value makes GetString throw InvalidOperationException.
                        string? discriminator = tempReader.GetString();
                        
                        if (discriminator?.Equals("denied") == true)
                        {
                            // This copies the untouched reader, still on the opening token, so the
                            // variant deserializer sees the whole object, including "kind" and
                            // every sibling member.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("empty") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            // "error" is the one spelling whose variant type name differs from it:
                            // it is deserialized as ReadFailed.
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkPushConfig = utf8JsonReader;
                            readOkPushConfig = JsonSerializer.Deserialize<ReadOkPushConfig>(ref utf8JsonReaderReadOkPushConfig, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The second pass runs on the real reader, which must end on the matching closing
            // token because a converter's Read has to leave the reader at the end of the value it
            // consumed.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // This steps onto the value. For a member whose value is an object or array,
                    // the loop then walks its inner tokens, and the depth checks skip them.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            // A JSON null for "kind" leaves kind unset, which leads to the
                            // "required" ArgumentException below.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomePushConfig.KindEnum? kindValue = ReadOutcomePushConfig.KindEnumFromStringOrDefault(kindRawValue);
                                // A string outside the four spellings, such as "Ok", throws here,
                                // even though the first pass only built no variant for it.
                                if (kindValue == null)
                                    throw new JsonException();

                                kind = new Option<ReadOutcomePushConfig.KindEnum?>(kindValue);
                            }
                            break;
                        // Every other member is skipped, since its content was already captured
                        // when the variant was deserialized in the first pass.
                        default:
                            break;
                    }
                }
            }

            // A missing "kind" ends in ArgumentException rather than JsonException, so a caller
            // catching only JsonException will not catch it.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomePushConfig.", nameof(kind));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomePushConfig.");

            // If more than one variant was deserialized, the priority is denied, then empty, then
            // error, then ok, and only the first non-null one is kept.
            if (readDenied != null)
                return new ReadOutcomePushConfig(readDenied);

            if (readEmpty != null)
                return new ReadOutcomePushConfig(readEmpty);

            if (readFailed != null)
                return new ReadOutcomePushConfig(readFailed);

            if (readOkPushConfig != null)
                return new ReadOutcomePushConfig(readOkPushConfig);

            // This is reached when every variant is still null, for example when the matching
            // variant's deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomePushConfig"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePushConfig"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomePushConfig readOutcomePushConfig, JsonSerializerOptions jsonSerializerOptions)
        {
            // All variant properties go into this single object, with no wrapping member around
            // them.
            writer.WriteStartObject();

            // This takes the first registered converter whose CanConvert accepts the variant's
            // runtime type and casts it to the specific converter class. First throws
            // InvalidOperationException if none matches, and the cast throws InvalidCastException
            // if a different converter matches first.
            if (readOutcomePushConfig.ReadOkPushConfig != null)
                ((ReadOkPushConfigJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePushConfig.ReadOkPushConfig.GetType()))).WriteProperties(writer, readOutcomePushConfig.ReadOkPushConfig, jsonSerializerOptions);
            // Every non-null property is written, in the order ok, empty, failed, denied. If
            // several are set, their fields land one after another in the same object.
            if (readOutcomePushConfig.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePushConfig.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomePushConfig.ReadEmpty, jsonSerializerOptions);
            if (readOutcomePushConfig.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePushConfig.ReadFailed.GetType()))).WriteProperties(writer, readOutcomePushConfig.ReadFailed, jsonSerializerOptions);
            if (readOutcomePushConfig.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomePushConfig.ReadDenied.GetType()))).WriteProperties(writer, readOutcomePushConfig.ReadDenied, jsonSerializerOptions);

            // This WriteProperties is empty, so the class adds no "kind" member of its own. Any
            // discriminator in the output comes from the variant's converter.
            WriteProperties(writer, readOutcomePushConfig, jsonSerializerOptions);
            // With all four properties null, the output is just {}.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomePushConfig"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomePushConfig"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomePushConfig readOutcomePushConfig, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
