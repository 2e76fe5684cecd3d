/*
 * Reads a JSON object tagged by a "kind" string into a wrapper that carries one of four read
 * results, and writes the wrapper back out as a single flat object. Read makes two passes over the
 * object. A copied reader locates "kind" and deserializes the whole object as the variant that
 * value names. The caller's reader then walks to the closing token, checking "kind" against the
 * enum and insisting it exists. One internal constructor per variant builds the result, and Write
 * merges every non-null variant into one object through its registered converter.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeCostPlusDashboard
    /// </summary>
    public class ReadOutcomeCostPlusDashboard : IValidatableObject
    {
        /// <summary>
        /// Defines Kind
        /// </summary>
        /// <value>Defines Kind</value>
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
        /// Every internal constructor sets just its own property, leaving the rest null; Read uses
        /// one of them per call, so a deserialized instance holds one variant.
        /// </summary>
        internal ReadOutcomeCostPlusDashboard(ReadOkCostPlusDashboard readOkCostPlusDashboard)
        {
            ReadOkCostPlusDashboard = readOkCostPlusDashboard;
        }
        internal ReadOutcomeCostPlusDashboard(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        internal ReadOutcomeCostPlusDashboard(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        internal ReadOutcomeCostPlusDashboard(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns the <see cref="KindEnum" /> corresponding to the string, throws if value is invalid
        /// </summary>
        /// <param name="value">The string value of the enum.</param>
        /// <returns><see cref="KindEnum" /> of the string, throws if value is invalid.</returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Comparison is ordinal and case-sensitive: "Denied" or "denied " reach the throw, and
            // a null value throws NullReferenceException on the first Equals.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns the <see cref="KindEnum" /> corresponding to the string, null if value is invalid
        /// </summary>
        /// <param name="value">The string value of the enum.</param>
        /// <returns><see cref="KindEnum" />, or null if invalid.</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same four ordinal matches, but an unrecognized string returns null rather than
            // throwing; Read converts that null into a JsonException.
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
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value">The enum value to convert.</param>
        /// <returns>The json value as a string.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Members are numbered from 1, so the zero default or any undefined cast value falls
            // past all four checks into the throw.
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
        /// Gets or Sets ReadOkCostPlusDashboard
        /// </summary>
        public ReadOkCostPlusDashboard ReadOkCostPlusDashboard { get; set; }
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
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Writes just the class name and empty braces; the variant properties are never
            // included, so all instances print identically.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeCostPlusDashboard {\n");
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
            // BaseValidate is an empty iterator, so this type always validates with no results.
            return BaseValidate(validationContext);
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
    /// A Json converter for type <see cref="ReadOutcomeCostPlusDashboard" />
    /// </summary>
    public class ReadOutcomeCostPlusDashboardJsonConverter : JsonConverter<ReadOutcomeCostPlusDashboard>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeCostPlusDashboard" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ReadOutcomeCostPlusDashboard Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the value ends at a closing token of this depth, and the
            // object's own members are one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader has to be on the value's first token; a scalar such as a string or number
            // is rejected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<ReadOutcomeCostPlusDashboard.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkCostPlusDashboard? readOkCostPlusDashboard = default;

            // Assigning the struct copies its position, so this scan cannot move the caller's
            // reader, which stays on the start token for the later pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                // For an array start the scan stops at the EndArray of this depth; no property
                // name sits one level below an array, so "kind" is never seen and the required
                // check later throws.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only direct members qualify: in {"meta":{"kind":"x"},"kind":"empty"} the nested
                // "kind" is ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? discriminatorPropertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps the copy onto the value; if that value is a container, the following
                    // iterations pass through its tokens and the depth test ignores them.
                    utf8JsonReaderDiscriminator.Read();

                    // GetString on a kind value that is not a string, such as true, throws
                    // InvalidOperationException; a JSON null yields null and no branch fires.
                    if (discriminatorPropertyName?.Equals("kind") ?? false)
                    {
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Copies the caller's reader again, still on the start token, so the
                            // variant's deserializer gets the entire object, "kind" included,
                            // while the discriminator scan continues from where it stood; the
                            // other three branches follow the same pattern.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkCostPlusDashboard = utf8JsonReader;
                            readOkCostPlusDashboard = JsonSerializer.Deserialize<ReadOkCostPlusDashboard>(ref utf8JsonReaderReadOkCostPlusDashboard, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This pass uses the caller's reader and must finish on the matching closing token,
            // since a JsonConverter is required to leave the reader at the end of its value.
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

                    // A repeated "kind" overwrites kind each time, whereas the first pass may have
                    // deserialized a variant for each occurrence.
                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null never sets kind, so the read fails as a missing property
                        // rather than a null one.
                        if (kindRawValue != null)
                        {
                            ReadOutcomeCostPlusDashboard.KindEnum? kindValue = ReadOutcomeCostPlusDashboard.KindEnumFromStringOrDefault(kindRawValue);
                            // An unknown string such as "ERROR" fails here; it also triggered no
                            // deserialization in the first pass.
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Client.Option<ReadOutcomeCostPlusDashboard.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // Thrown when the object had no direct "kind" string, and for any array input.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeCostPlusDashboard.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostPlusDashboard.");

            // Priority when more than one variant was filled is denied, empty, failed, ok. For
            // {"kind":"error","kind":"empty"} both readFailed and readEmpty are set, and the empty
            // wrapper is returned.
            if (readDenied != null)
                return new ReadOutcomeCostPlusDashboard(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeCostPlusDashboard(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeCostPlusDashboard(readFailed);

            if (readOkCostPlusDashboard != null)
                return new ReadOutcomeCostPlusDashboard(readOkCostPlusDashboard);

            // Only reached if each variant deserialized for the kind values present returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeCostPlusDashboard" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostPlusDashboard"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeCostPlusDashboard readOutcomeCostPlusDashboard, JsonSerializerOptions jsonSerializerOptions)
        {
            // One object for the whole wrapper; no property name separates the variants.
            writer.WriteStartObject();

            // Looks up the first converter in the options accepting the variant's runtime type and
            // casts it to the concrete converter type; a missing converter makes First throw
            // InvalidOperationException, and a mismatched first match throws InvalidCastException
            // on the cast.
            if (readOutcomeCostPlusDashboard.ReadOkCostPlusDashboard != null)
                ((ReadOkCostPlusDashboardJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostPlusDashboard.ReadOkCostPlusDashboard.GetType()))).WriteProperties(writer, readOutcomeCostPlusDashboard.ReadOkCostPlusDashboard, jsonSerializerOptions);
            if (readOutcomeCostPlusDashboard.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostPlusDashboard.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeCostPlusDashboard.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeCostPlusDashboard.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostPlusDashboard.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeCostPlusDashboard.ReadFailed, jsonSerializerOptions);
            if (readOutcomeCostPlusDashboard.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostPlusDashboard.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeCostPlusDashboard.ReadDenied, jsonSerializerOptions);

            // This type contributes no members of its own, so the object holds only variant
            // output; with several variant properties set, their members are all written into it
            // in the order ok, empty, failed, denied.
            WriteProperties(writer, readOutcomeCostPlusDashboard, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeCostPlusDashboard" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostPlusDashboard"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeCostPlusDashboard readOutcomeCostPlusDashboard, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
