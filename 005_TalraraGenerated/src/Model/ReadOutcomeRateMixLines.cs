/*
 * Holds the result of a rate-mix lines read as one of four variant objects, selected by the JSON
 * "kind" discriminator, and converts it to and from JSON. Read scans a copy of the reader for a
 * top-level "kind" and deserializes the whole object as the matching variant. It then walks the
 * real reader over the same object to validate "kind" before calling the internal constructor for
 * that variant. Write flattens each set variant into a single JSON object through that variant's
 * own converter, and the static KindEnum helpers map between the lowercase wire strings and the
 * enum members.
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
    /// An object containing either a successful rate-mix lines response or a failure indicator.
    /// </summary>
    public class ReadOutcomeRateMixLines : IValidatableObject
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
        /// Each constructor fills one variant slot and leaves the other three null; with no public
        /// constructor, instances come from the converter's Read or from code in the same assembly.
        /// </summary>
        internal ReadOutcomeRateMixLines(ReadOkRateMixLines readOkRateMixLines)
        {
            this.ReadOkRateMixLines = readOkRateMixLines;
        }

        internal ReadOutcomeRateMixLines(ReadEmpty readEmpty)
        {
            this.ReadEmpty = readEmpty;
        }

        internal ReadOutcomeRateMixLines(ReadFailed readFailed)
        {
            this.ReadFailed = readFailed;
        }

        internal ReadOutcomeRateMixLines(ReadDenied readDenied)
        {
            this.ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // Comparisons are exact and case-sensitive because string.Equals(string) is ordinal,
            // so "ok" gives Ok while "OK" reaches the exception below; a null value throws
            // NullReferenceException at the first check.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unknown strings end here with NotImplementedException, which a caller catching only
            // JsonException will not handle.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same ordered checks as KindEnumFromString, but an unknown string returns null; Read
            // uses this form and converts the null into a JsonException.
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
            // Inverse of KindEnumFromString: each member maps back to the exact string that parses
            // to it, so Error becomes "error".
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Reached only by a value outside the declared members, for example (KindEnum)0, since
            // numbering starts at Denied = 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// The constructors set at most one of these, but the public setters let callers set
        /// several, and Write then emits every non-null one into the same object.
        /// </summary>
        public ReadOkRateMixLines ReadOkRateMixLines { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the class name and empty braces are produced; no variant content appears, so
            // every instance prints the same text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeRateMixLines {\n");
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
            // Yields nothing, so validating this wrapper always succeeds and never descends into
            // the variant objects.
            yield break;
        }
    }

    /// <summary>
    /// A Custom JsonConverter for <see cref="ReadOutcomeRateMixLines"/>
    /// </summary>
    public class ReadOutcomeRateMixLinesJsonConverter : JsonConverter<ReadOutcomeRateMixLines>
    {
        /// <summary>
        /// Returns a ReadOutcomeRateMixLines from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeRateMixLines Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Top-level properties sit one level below the opening token. For a root object at
            // depth 0, its own "kind" is read at depth 1, while a "kind" inside a nested child at
            // depth 2 fails the depth checks below and is ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on the value's opening token; null or a bare string or number is
            // rejected here.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeRateMixLines.KindEnum?> kind = default;
            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            ReadOkRateMixLines readOkRateMixLines = default;

            // Utf8JsonReader is a struct, so this copy scans ahead independently while
            // utf8JsonReader stays on the opening token for the second pass.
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
                        // Each matching branch copies the still-unmoved reader and deserializes
                        // the entire object from its start as that variant, so the variant also
                        // sees properties that came before "kind"; a "kind" of "error" yields a
                        // ReadFailed built from the whole object.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();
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
                            Utf8JsonReader utf8JsonReaderReadOkRateMixLines = utf8JsonReader;
                            readOkRateMixLines = JsonSerializer.Deserialize<ReadOkRateMixLines>(ref utf8JsonReaderReadOkRateMixLines, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // The real reader must be advanced to the matching end token, since a JsonConverter
            // has to finish on the last token of the value it read; this pass also parses "kind"
            // for validation.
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
                            // A JSON null "kind" gives a null string and leaves kind unset,
                            // failing the required check below; a string other than the four known
                            // values throws JsonException here.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeRateMixLines.KindEnum?>(ReadOutcomeRateMixLines.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing or null "kind" is reported as ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeRateMixLines.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeRateMixLines.");

            // Normally one variant is filled because one discriminator matched; if "kind" occurred
            // more than once, this fixed order picks the result, and if none was filled the final
            // JsonException follows.
            if (readDenied != null)
                return new ReadOutcomeRateMixLines(readDenied);
            if (readEmpty != null)
                return new ReadOutcomeRateMixLines(readEmpty);
            if (readFailed != null)
                return new ReadOutcomeRateMixLines(readFailed);
            if (readOkRateMixLines != null)
                return new ReadOutcomeRateMixLines(readOkRateMixLines);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeRateMixLines
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeRateMixLines"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeRateMixLines readOutcomeRateMixLines, JsonSerializerOptions jsonSerializerOptions)
        {
            // Variant properties are written flat into this one object, with no per-variant
            // wrapper property.
            writer.WriteStartObject();

            // Takes the first registered converter whose CanConvert accepts the variant's runtime
            // type and casts it to the variant's converter to reach WriteProperties.
            // Enumerable.First throws InvalidOperationException if no such converter is
            // registered, and the cast throws InvalidCastException if a different converter type
            // comes first.
            if (readOutcomeRateMixLines.ReadOkRateMixLines != null)
                ((ReadOkRateMixLinesJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRateMixLines.ReadOkRateMixLines.GetType()))).WriteProperties(writer, readOutcomeRateMixLines.ReadOkRateMixLines, jsonSerializerOptions);
            if (readOutcomeRateMixLines.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRateMixLines.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeRateMixLines.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeRateMixLines.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRateMixLines.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeRateMixLines.ReadFailed, jsonSerializerOptions);
            if (readOutcomeRateMixLines.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeRateMixLines.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeRateMixLines.ReadDenied, jsonSerializerOptions);

            // This converter's WriteProperties is empty, so the object's content comes only from
            // the variants; the wrapper adds no "kind" of its own.
            WriteProperties(writer, readOutcomeRateMixLines, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the ReadOutcomeRateMixLines properties to the JSON object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeRateMixLines"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeRateMixLines readOutcomeRateMixLines, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
