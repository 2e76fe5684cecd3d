/*
 * Wraps the result of reading a rate analysis as one of four variants: an analysis result, an
 * empty result, a failure or a denial. Each variant lives in its own nullable property, set by one
 * of the internal constructors. Deserializing scans a copy of the reader for the "kind" member and
 * deserializes the whole object as the variant it names. The real reader is then advanced to the
 * object's end, and a missing or unknown "kind" is rejected. Serializing writes each set variant's
 * fields into one flat object using converters found in the options, and the static helpers
 * convert KindEnum to and from its four JSON strings.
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
    /// ReadOutcomeRateAnalysis
    /// </summary>
    public class ReadOutcomeRateAnalysis : IValidatableObject
    {
        /// <summary>
        /// The converter builds this form for kind "ok", leaving the other three properties null.
        /// </summary>
        internal ReadOutcomeRateAnalysis(ReadOkRateAnalysis readOkRateAnalysis)
        {
            this.ReadOkRateAnalysis = readOkRateAnalysis;
        }

        internal ReadOutcomeRateAnalysis(ReadEmpty readEmpty)
        {
            this.ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Built for kind "error". The stored type is ReadFailed.
        /// </summary>
        internal ReadOutcomeRateAnalysis(ReadFailed readFailed)
        {
            this.ReadFailed = readFailed;
        }

        /// <summary>
        /// Built for kind "denied". This variant is tested first when the converter picks what to
        /// return.
        /// </summary>
        internal ReadOutcomeRateAnalysis(ReadDenied readDenied)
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
        public static ReadOutcomeRateAnalysis.KindEnum KindEnumFromString(string value)
        {
            // The comparisons use ordinal, case-sensitive string.Equals, so "error" matches but
            // "Error" does not. A null value throws NullReferenceException on this first call.
            if (value.Equals("denied"))
                return ReadOutcomeRateAnalysis.KindEnum.Denied;
            // Any string other than "denied", "ok", "empty" or "error" lands here.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // A non-matching string gives NotImplementedException instead of a JSON error. The
            // converter calls KindEnumFromStringOrDefault to avoid this path.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/>?</returns>
        public static ReadOutcomeRateAnalysis.KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same exact matching as KindEnumFromString, but a mismatch returns null instead of
            // throwing.
            if (value.Equals("denied"))
                return ReadOutcomeRateAnalysis.KindEnum.Denied;
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // For example, "Ok" or "" comes back null, and the converter responds with
            // JsonException.
            return null;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/> to String
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="string"/></returns>
        public static string KindEnumToJsonValue(ReadOutcomeRateAnalysis.KindEnum value)
        {
            // Each member has a JSON spelling. Other numeric values cast to KindEnum reach the
            // throw.
            if (value == ReadOutcomeRateAnalysis.KindEnum.Denied)
                return "denied";

            // The spellings here match those the parsers accept, so "denied" becomes Denied (1)
            // and then "denied" again.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkRateAnalysis
        /// </summary>
        public ReadOkRateAnalysis? ReadOkRateAnalysis { get; set; }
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
            // The result contains only the class name and braces. No variant data is shown, so two
            // different outcomes produce the same text.
            var sb = new System.Text.StringBuilder();
            sb.Append("class ReadOutcomeRateAnalysis {\n");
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
            // Reachable only through IValidatableObject. The work is delegated to BaseValidate.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // The iterator is empty, so validation yields no results whether zero, one or several
            // variants are set.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeRateAnalysis" />
    /// </summary>
    public class ReadOutcomeRateAnalysisJsonConverter : JsonConverter<ReadOutcomeRateAnalysis>
    {
        /// <summary>
        /// Returns a <see cref="ReadOutcomeRateAnalysis"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ReadOutcomeRateAnalysis? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth is the reference point. The value ends at a closing token
            // at this depth, and its own members are the property names one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Primitive tokens and null are refused before any reading happens.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The Option tells "kind never present" (IsSet false) apart from a kind that was read.
            Option<ReadOutcomeRateAnalysis.KindEnum?> kind = default;
            // The variant locals are assigned only in the look-ahead loop. The second loop updates
            // kind alone.
            ReadOkRateAnalysis? readOkRateAnalysis = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadDenied? readDenied = default;

            // Because Utf8JsonReader is a struct, this is a copy of its state. Reading ahead on it
            // leaves utf8JsonReader positioned on the opening token.
            Utf8JsonReader tempReader = utf8JsonReader;

            // The look-ahead must finish before anything is built, because "kind" can come after
            // other members and decides which type the whole object becomes.
            while (tempReader.Read())
            {
                // The loop stops only at the closing token at the starting depth. Closing tokens
                // of nested values are deeper and are skipped.
                if (startingTokenType == JsonTokenType.StartObject && tempReader.TokenType == JsonTokenType.EndObject && currentDepth == tempReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && tempReader.TokenType == JsonTokenType.EndArray && currentDepth == tempReader.CurrentDepth)
                    break;

                // Only top-level members qualify, so a nested "kind" at depth plus two is ignored.
                // When the input is an array, no property name is at depth plus one and kind is
                // never found.
                if (tempReader.TokenType == JsonTokenType.PropertyName && currentDepth == tempReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = tempReader.GetString();
                    tempReader.Read();

                    // Finding "kind" does not end the loop. A second "kind" with another value
                    // deserializes another variant, and the final priority order chooses between
                    // them.
                    if (localVarJsonPropertyName?.Equals("kind") == true)
                    {
                        // For a JSON null, GetString returns null and none of the branches match.
                        // A non-string value makes GetString throw InvalidOperationException.
                        string? discriminator = tempReader.GetString();
                        
                        if (discriminator?.Equals("denied") == true)
                        {
                            // This copies the untouched reader, still at the opening token, so the
                            // variant deserializer reads the full object, including "kind" and
                            // every other member.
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
                            // "error" is deserialized as ReadFailed, the only kind whose spelling
                            // differs from its type's name.
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkRateAnalysis = utf8JsonReader;
                            // For "ok", the analysis-carrying variant is deserialized from the
                            // complete object.
                            readOkRateAnalysis = JsonSerializer.Deserialize<ReadOkRateAnalysis>(ref utf8JsonReaderReadOkRateAnalysis, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The real reader is advanced to the closing token, because the serializer expects a
            // converter's Read to end on the last token of the value it consumed.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // This steps onto the value. If it is an object or array, the loop walks its
                    // tokens, and the depth test filters them out.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            // A JSON null here leaves kind unset, so the outcome is the "required"
                            // ArgumentException below rather than the JsonException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomeRateAnalysis.KindEnum? kindValue = ReadOutcomeRateAnalysis.KindEnumFromStringOrDefault(kindRawValue);
                                // A string that is not one of the four spellings, such as "OK",
                                // throws JsonException, although the first pass had simply created
                                // no variant for it.
                                if (kindValue == null)
                                    throw new JsonException();

                                kind = new Option<ReadOutcomeRateAnalysis.KindEnum?>(kindValue);
                            }
                            break;
                        // Other members need no handling here, since the first pass's variant
                        // deserialization already read them.
                        default:
                            break;
                    }
                }
            }

            // Without a "kind" member, ArgumentException is thrown rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeRateAnalysis.", nameof(kind));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeRateAnalysis.");

            // If more than one variant was filled, the order denied, empty, error, ok decides
            // which is returned.
            if (readDenied != null)
                return new ReadOutcomeRateAnalysis(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeRateAnalysis(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeRateAnalysis(readFailed);

            if (readOkRateAnalysis != null)
                return new ReadOutcomeRateAnalysis(readOkRateAnalysis);

            // This is reached when no variant was filled, for example when the matching
            // deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeRateAnalysis"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeRateAnalysis"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeRateAnalysis readOutcomeRateAnalysis, JsonSerializerOptions jsonSerializerOptions)
        {
            // The variant's members are written straight into this one object, with nothing
            // wrapped around them.
            writer.WriteStartObject();

            // Every non-null property is written, in the order ok, empty, failed, denied. If two
            // are set, their fields are merged into this one object. The converter is the first
            // one in the options whose CanConvert accepts the runtime type. First throws
            // InvalidOperationException if none matches, and the cast throws InvalidCastException
            // if another type matches first.
            if (readOutcomeRateAnalysis.ReadOkRateAnalysis != null)
                ((ReadOkRateAnalysisJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRateAnalysis.ReadOkRateAnalysis.GetType()))).WriteProperties(writer, readOutcomeRateAnalysis.ReadOkRateAnalysis, jsonSerializerOptions);
            if (readOutcomeRateAnalysis.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRateAnalysis.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeRateAnalysis.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeRateAnalysis.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRateAnalysis.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeRateAnalysis.ReadFailed, jsonSerializerOptions);
            if (readOutcomeRateAnalysis.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRateAnalysis.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeRateAnalysis.ReadDenied, jsonSerializerOptions);

            // The local WriteProperties has an empty body and adds nothing. A "kind" member in the
            // output can only come from the variant converter called above.
            WriteProperties(writer, readOutcomeRateAnalysis, jsonSerializerOptions);
            // With no variant set, the writer produces an empty object {}.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeRateAnalysis"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeRateAnalysis"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeRateAnalysis readOutcomeRateAnalysis, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
