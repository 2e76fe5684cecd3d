/*
 * Holds a read result as one of four variant payloads (success report, empty, failed, denied) and
 * converts it to and from JSON using the "kind" tag. The converter's Read first scans a copy of
 * the reader for a top-level "kind" and deserializes the whole object as the matching variant. It
 * then walks the real reader to the closing token, parses "kind" against KindEnum, and wraps the
 * first non-null variant through an internal constructor. Write opens one JSON object and lets
 * each non-null variant's converter fill it. The string helpers tie KindEnum members to "denied",
 * "ok", "empty" and "error".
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
    /// A ReadOutcome that can be modified.
    /// </summary>
    public class ReadOutcomeReport : IValidatableObject
    {
        /// <summary>
        /// Each internal constructor sets one variant and leaves the other three null. Read picks
        /// one of them from the variant it deserialized, so an instance built by Read carries a
        /// single variant.
        /// </summary>
        internal ReadOutcomeReport(ReadOkReport readOkReport)
        {
            ReadOkReport = readOkReport;
        }

        internal ReadOutcomeReport(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// In Read, the failed variant is built from the tag "error", not "failed".
        /// </summary>
        internal ReadOutcomeReport(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeReport(ReadDenied readDenied)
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
            // string.Equals is ordinal and case-sensitive here. "ok" gives Ok, but "OK" or "ok "
            // reaches the throw, and a null value throws NullReferenceException at this first
            // call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // An unknown string is reported as NotImplementedException rather than JsonException
            // or ArgumentException, so callers catching only those will not see it.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns the corresponding enum value, or null if not found.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Matching is the same as in KindEnumFromString, but an unrecognised string yields
            // null instead of throwing. The converter's Read turns that null into a JsonException.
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
            // Only the named KindEnum values map to text. Any other cast integer, including 0,
            // reaches the throw below.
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
        /// Gets or Sets ReadOkReport
        /// </summary>
        public ReadOkReport? ReadOkReport { get; set; }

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
            // No property values are included, so every instance prints the same text whichever
            // variant it holds.
            var sb = new StringBuilder();
            sb.Append("class ReadOutcomeReport {\n");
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
            // Because this is an explicit interface implementation, it runs only through
            // IValidatableObject, for example from Validator, and forwards to BaseValidate.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // This is an empty iterator, so validation reports nothing for this type, even when no
            // variant or several variants are set.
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
    /// A Converter used for serializing and deserializing ReadOutcomeReport
    /// </summary>
    public class ReadOutcomeReportJsonConverter : JsonConverter<ReadOutcomeReport>
    {
        /// <summary>
        /// Returns a ReadOutcomeReport from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override ReadOutcomeReport? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token lets both loops stop at its matching closing token
            // and consider only direct child properties, one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted. Any other token fails with JsonException
            // before anything is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            // Option records whether "kind" was seen at all, separately from its value, so an
            // absent tag can be told apart from a parsed one.
            Option<ReadOutcomeReport.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkReport? readOkReport = default;

            // Utf8JsonReader is a struct, so this assignment copies its state. The discriminator
            // scan advances only the copy and leaves utf8JsonReader on the opening token for
            // variant deserialization and the second pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only properties one level below the opening token count. In
                // {"kind":"ok","data":{"kind":"x"}} the outer "kind" is at depth 1 and used, while
                // the inner one is at depth 2 and ignored. Inside an array, object properties sit
                // at depth 2 or more, so an array never yields a tag.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves the copy from the property name onto its value. If that value is an
                    // object or array, later iterations visit its nested tokens and the depth test
                    // skips them.
                    utf8JsonReaderDiscriminator.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // GetString throws InvalidOperationException when the value is a
                            // number, boolean, object or array. A JSON null gives null, which
                            // matches none of the four strings below.
                            string discriminator = utf8JsonReaderDiscriminator.GetString()!;

                            // Each branch takes a fresh copy of utf8JsonReader, still on the
                            // opening token, so the variant type deserializes the whole object,
                            // "kind" included. The checks are separate ifs, so repeated "kind"
                            // properties with different values can fill more than one variable.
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
                            // The "error" tag is deserialized as ReadFailed, matching the
                            // KindEnum.Error string used by the enum helpers.
                            if (discriminator?.Equals("error") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions)!;
                            }
                            if (discriminator?.Equals("ok") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadOkReport = utf8JsonReader;
                                readOkReport = JsonSerializer.Deserialize<ReadOkReport>(ref utf8JsonReaderReadOkReport, jsonSerializerOptions)!;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // The second pass runs on the real reader and ends on the matching closing token. That
            // is where the serializer expects a converter to leave the reader after one value.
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
                            // A JSON null gives null here, so kind stays unset and Read ends with
                            // the ArgumentException below instead of a JsonException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomeReport.KindEnum? kindRawValueEnum = ReadOutcomeReport.KindEnumFromStringOrDefault(kindRawValue);
                                // A string outside the four known values, such as "OK", fails
                                // here. The first pass matched none of its branches for that text,
                                // so no variant was built either.
                                if (kindRawValueEnum == null)
                                    throw new JsonException();
                                kind = new Option<ReadOutcomeReport.KindEnum?>(kindRawValueEnum);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing or null "kind" is reported as ArgumentException naming kind. Array input
            // always ends here, because the depth test never finds a direct property.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeReport.", nameof(kind));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeReport.");

            // When several variables were filled, this order decides the result: denied wins over
            // empty, empty over failed, and failed over the report variant.
            if (readDenied != null)
                return new ReadOutcomeReport(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeReport(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeReport(readFailed);

            if (readOkReport != null)
                return new ReadOutcomeReport(readOkReport);

            // Reached when kind parsed but none of the four variant variables holds a value.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the JSON representation of the ReadOutcomeReport
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeReport"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeReport readOutcomeReport, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write emits a single object and writes no "kind" itself. Any tag in the output comes
            // from the variant converters' WriteProperties.
            writer.WriteStartObject();

            // The variant is written by the first converter in the options whose CanConvert
            // accepts its runtime type. If none does, First throws InvalidOperationException. If
            // the first match is another converter class, the cast throws InvalidCastException, so
            // ReadOkReportJsonConverter must come before any broader converter that accepts the
            // type.
            if (readOutcomeReport.ReadOkReport != null)
                ((ReadOkReportJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeReport.ReadOkReport.GetType()))).WriteProperties(writer, readOutcomeReport.ReadOkReport, jsonSerializerOptions);
            // Variants are not exclusive here. With two non-null variants, both write their
            // properties into the same object, in the order report, empty, failed, denied, which
            // differs from the priority Read applies.
            if (readOutcomeReport.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeReport.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeReport.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeReport.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeReport.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeReport.ReadFailed, jsonSerializerOptions);
            if (readOutcomeReport.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeReport.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeReport.ReadDenied, jsonSerializerOptions);
            // This converter's own WriteProperties has an empty body, so the call adds no
            // properties.
            WriteProperties(writer, readOutcomeReport, jsonSerializerOptions);

            // The object is closed only after every set variant has written its properties, so all
            // of them share one object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes additional properties
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeReport readOutcomeReport, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
