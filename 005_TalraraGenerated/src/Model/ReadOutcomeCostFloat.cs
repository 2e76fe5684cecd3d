/*
 * Represents the result of reading a float cost as one of four variant objects, with a
 * System.Text.Json converter for both directions. Read makes two passes over the same object. A
 * copied reader looks for the top-level "kind" word and re-reads the whole object as the matching
 * variant. The real reader then walks to the end token, parses "kind" into KindEnum and decides
 * which internal constructor wraps the captured variant. Write emits one JSON object and lets each
 * set variant's registered converter write its fields into it. The KindEnum helpers convert
 * between the enum and the JSON words "denied", "ok", "empty" and "error".
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeCostFloat
    /// </summary>
    public class ReadOutcomeCostFloat : IValidatableObject
    {
        /// <summary>
        /// A new instance carries exactly one non-null variant. The other three properties keep
        /// their default null.
        /// </summary>
        internal ReadOutcomeCostFloat(ReadOkCostFloat readOkCostFloat)
        {
            ReadOkCostFloat = readOkCostFloat;
        }

        internal ReadOutcomeCostFloat(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeCostFloat(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeCostFloat(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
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
        public static KindEnum KindEnumFromString(string value)
        {
            // The comparison is exact and case-sensitive, so "OK" is not "ok". Passing null fails
            // with NullReferenceException at the first Equals call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // An unrecognised word throws NotImplementedException here. The converter avoids this
            // by calling KindEnumFromStringOrDefault and throwing JsonException itself.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Each kind is recognised. Any other text returns null, which Read turns into a
            // JsonException.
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
        /// Returns a <see cref="string"/>
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Produces the lowercase word that the converter's Read accepts, so each member
            // round-trips through KindEnumFromString.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Enum members start at 1, so default(KindEnum), which is 0, names no member and ends
            // here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkCostFloat
        /// </summary>
        public ReadOkCostFloat ReadOkCostFloat { get; set; }

        /// <summary>
        /// Gets or Sets ReadEmpty
        /// </summary>
        public ReadEmpty ReadEmpty { get; set; }

        /// <summary>
        /// Gets or Sets ReadFailed
        /// </summary>
        public ReadFailed ReadFailed { get; set; }

        /// <summary>
        /// Gets or Sets ReadDenied
        /// </summary>
        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // The output never includes the variant properties. Every instance prints the same two
            // lines.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeCostFloat {\n");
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
            // Validation produces no results, because BaseValidate ends at once with yield break.
            foreach (var x in BaseValidate(validationContext)) yield return x;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type ReadOutcomeCostFloat
    /// </summary>
    public class ReadOutcomeCostFloatJsonConverter : JsonConverter<ReadOutcomeCostFloat>
    {

        /// <summary>
        /// Returns a ReadOutcomeCostFloat from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeCostFloat Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both loops compare against this depth. A property counts only when it sits one level
            // deeper than the opening token, and the loop ends only on the end token at this same
            // depth. Starting at depth 0, for instance, a "kind" at depth 1 is used and one at
            // depth 2 is skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array can start this value. Anything else fails before any
            // reading.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The Option records whether a usable "kind" was ever seen. The variant locals record
            // which variant types were built in the first pass.
            Option<ReadOutcomeCostFloat.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkCostFloat? readOkCostFloat = null;

            // Copying the struct reader gives an independent cursor. The look-ahead pass consumes
            // the copy, and utf8JsonReader stays on the opening token for the variant reads and
            // the second pass.
            Utf8JsonReader utf8JsonReaderDuplicate = utf8JsonReader;
            while (utf8JsonReaderDuplicate.Read())
            {
                // Nested objects and arrays close at deeper depths, so only the end token matching
                // the start depth breaks out.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDuplicate.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDuplicate.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDuplicate.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDuplicate.CurrentDepth)
                    break;

                if (utf8JsonReaderDuplicate.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDuplicate.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDuplicate.GetString();
                    // Steps onto the property's value, which is what GetString reads below.
                    utf8JsonReaderDuplicate.Read();

                    switch (propertyName ?? string.Empty)
                    {
                        case "kind":
                            // A non-string "kind" such as a number makes GetString throw
                            // InvalidOperationException. A JSON null yields null and builds no
                            // variant.
                            string? kindRawValue = utf8JsonReaderDuplicate.GetString();

                            // The variant deserializer is handed a fresh copy of the original
                            // reader at the opening token, so it sees the complete object,
                            // including "kind". Any word other than these four builds nothing here
                            // and fails in the second pass instead.
                            if (kindRawValue?.Equals("denied") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                                readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("empty") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                                readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("error") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("ok") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadOk = utf8JsonReader;
                                readOkCostFloat = JsonSerializer.Deserialize<ReadOkCostFloat>(ref utf8JsonReaderReadOk, jsonSerializerOptions);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // This pass advances the caller's reader itself. System.Text.Json expects a converter
            // to finish on the last token of the value it read. With repeated "kind" keys, the
            // final one sets kind.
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

                    switch (propertyName ?? string.Empty)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A value that names no kind throws JsonException. A null value
                            // leaves kind unset, and that is rejected below.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeCostFloat.KindEnum?>(ReadOutcomeCostFloat.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;
                        default:
                            break;
                    }
                }
            }

            // Without a string "kind" at the top level, this throws ArgumentException naming kind.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeCostFloat.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostFloat.");

            // The order here decides ties: denied, then empty, then failed, then ok. If "kind"
            // appeared as "error" and then "empty", both readFailed and readEmpty are set, and the
            // result wraps readEmpty.
            if (readDenied is not null)
                return new ReadOutcomeCostFloat(readDenied);
            if (readEmpty is not null)
                return new ReadOutcomeCostFloat(readEmpty);
            if (readFailed is not null)
                return new ReadOutcomeCostFloat(readFailed);
            if (readOkCostFloat is not null)
                return new ReadOutcomeCostFloat(readOkCostFloat);

            // Thrown when a valid "kind" was read but every matched variant deserialization came
            // back null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeCostFloat
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostFloat"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeCostFloat readOutcomeCostFloat, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only one object is opened, and every set variant writes into it through its
            // converter's WriteProperties. The JSON stays flat, in the same shape the variant
            // deserializers receive in Read.
            writer.WriteStartObject();

            // The first converter in the options whose CanConvert matches the runtime type is cast
            // to ReadOkCostFloatJsonConverter. First throws InvalidOperationException when no
            // registered converter matches.
            if (readOutcomeCostFloat.ReadOkCostFloat != null)
                (jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostFloat.ReadOkCostFloat.GetType())) as ReadOkCostFloatJsonConverter)!.WriteProperties(writer, readOutcomeCostFloat.ReadOkCostFloat, jsonSerializerOptions);
            if (readOutcomeCostFloat.ReadEmpty != null)
                (jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostFloat.ReadEmpty.GetType())) as ReadEmptyJsonConverter)!.WriteProperties(writer, readOutcomeCostFloat.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeCostFloat.ReadFailed != null)
                (jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostFloat.ReadFailed.GetType())) as ReadFailedJsonConverter)!.WriteProperties(writer, readOutcomeCostFloat.ReadFailed, jsonSerializerOptions);
            if (readOutcomeCostFloat.ReadDenied != null)
                (jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostFloat.ReadDenied.GetType())) as ReadDeniedJsonConverter)!.WriteProperties(writer, readOutcomeCostFloat.ReadDenied, jsonSerializerOptions);

            // The outer WriteProperties is empty, so it writes no "kind" or other property of its
            // own.
            WriteProperties(writer, readOutcomeCostFloat, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ReadOutcomeCostFloat
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostFloat"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeCostFloat readOutcomeCostFloat, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
