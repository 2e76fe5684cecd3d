/*
 * Turns a JSON object whose "kind" member is one of four strings into a wrapper holding the
 * matching read result, and writes such a wrapper back out as one flat object. Read scans the
 * object twice. First a copied reader finds "kind" and hands the whole object to the matching
 * variant's deserializer. Then the caller's reader is walked to the closing token while "kind" is
 * checked against the enum. The result comes from one of the internal constructors, each filling a
 * single property, and Write merges each non-null variant's members into one object through that
 * variant's registered converter.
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
    /// ReadOutcomeCostPlusContract
    /// </summary>
    public class ReadOutcomeCostPlusContract : IValidatableObject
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
        /// Each internal constructor fills only its own property and leaves the other three null;
        /// Read calls one of them, so an instance built from JSON carries a single variant.
        /// </summary>
        internal ReadOutcomeCostPlusContract(ReadOkCostPlusContract readOkCostPlusContract)
        {
            ReadOkCostPlusContract = readOkCostPlusContract;
        }
        internal ReadOutcomeCostPlusContract(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }
        internal ReadOutcomeCostPlusContract(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }
        internal ReadOutcomeCostPlusContract(ReadDenied readDenied)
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
            // Matching is ordinal and case-sensitive, so "OK" or " ok" fall through to the throw;
            // a null argument throws NullReferenceException from the first Equals call.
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
            // Same ordinal matches as KindEnumFromString, but an unknown string yields null
            // instead of throwing; Read turns that null into a JsonException.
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
            // The members start at 1, so default(KindEnum), which is 0, or any other undefined
            // cast value skips every branch and reaches the throw.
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
        /// Gets or Sets ReadOkCostPlusContract
        /// </summary>
        public ReadOkCostPlusContract ReadOkCostPlusContract { get; set; }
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
            // Only the class name and empty braces are written; none of the four variant
            // properties appear, so every instance prints the same text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeCostPlusContract {\n");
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
            // BaseValidate yields nothing, so validation of this type reports no errors whatever
            // the properties hold.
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
    /// A Json converter for type <see cref="ReadOutcomeCostPlusContract" />
    /// </summary>
    public class ReadOutcomeCostPlusContractJsonConverter : JsonConverter<ReadOutcomeCostPlusContract>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeCostPlusContract" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ReadOutcomeCostPlusContract Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; a closing token at this same depth ends the value, and
            // direct members of the object sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<ReadOutcomeCostPlusContract.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkCostPlusContract? readOkCostPlusContract = default;

            // Utf8JsonReader is a struct, so this assignment copies the reader state; scanning the
            // copy leaves the caller's reader on the start token for the second pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                // For an array start the loop stops on the EndArray at the same depth instead;
                // inside an array no property name sits one level deeper, so "kind" is never found
                // and the required check below throws.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // The depth test keeps nested properties out: for
                // {"data":{"kind":"x"},"kind":"ok"} only the outer "kind" counts.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? discriminatorPropertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves the copy onto the property's value; when that value is an object or
                    // array, later iterations walk through its contents and the depth test skips
                    // them.
                    utf8JsonReaderDiscriminator.Read();

                    // A non-string kind value such as a number makes GetString throw
                    // InvalidOperationException; a JSON null gives null and matches no branch.
                    if (discriminatorPropertyName?.Equals("kind") ?? false)
                    {
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // A fresh copy of the caller's reader, still on the start token, so
                            // the variant deserializer sees the whole object including "kind"
                            // while the discriminator copy keeps its own position; each of the
                            // four branches works the same way.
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
                            Utf8JsonReader utf8JsonReaderReadOkCostPlusContract = utf8JsonReader;
                            readOkCostPlusContract = JsonSerializer.Deserialize<ReadOkCostPlusContract>(ref utf8JsonReaderReadOkCostPlusContract, jsonSerializerOptions);
                        }
                    }
                }
            }

            // Second pass on the caller's reader itself; it has to end on the matching closing
            // token, because a JsonConverter must leave the reader at the end of the value it
            // read.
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

                    // When "kind" appears more than once, each occurrence overwrites kind, while
                    // the first pass may already have filled more than one variant.
                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null leaves kind unset, so such input is reported as a missing
                        // property rather than a null one.
                        if (kindRawValue != null)
                        {
                            ReadOutcomeCostPlusContract.KindEnum? kindValue = ReadOutcomeCostPlusContract.KindEnumFromStringOrDefault(kindRawValue);
                            // A string outside the four values, e.g. "Ok", fails the read here; it
                            // also matched no branch in the first pass.
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Client.Option<ReadOutcomeCostPlusContract.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // Reached when no direct "kind" string was found, which includes every array input.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeCostPlusContract.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostPlusContract.");

            // Fixed priority when several variants were filled: denied, then empty, then failed,
            // then ok. With {"kind":"ok","kind":"denied"} both readOkCostPlusContract and
            // readDenied are set and the denied wrapper is returned.
            if (readDenied != null)
                return new ReadOutcomeCostPlusContract(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeCostPlusContract(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeCostPlusContract(readFailed);

            if (readOkCostPlusContract != null)
                return new ReadOutcomeCostPlusContract(readOkCostPlusContract);

            // Reached when every variant deserialized for the kind values found came back null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeCostPlusContract" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostPlusContract"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeCostPlusContract readOutcomeCostPlusContract, JsonSerializerOptions jsonSerializerOptions)
        {
            // Variants are not nested under a property name; their members go straight into this
            // one object.
            writer.WriteStartObject();

            // Takes the first registered converter that accepts the variant's runtime type and
            // casts it to the concrete converter to call WriteProperties; with no such converter
            // First throws InvalidOperationException, and a different first match fails the cast
            // with InvalidCastException.
            if (readOutcomeCostPlusContract.ReadOkCostPlusContract != null)
                ((ReadOkCostPlusContractJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostPlusContract.ReadOkCostPlusContract.GetType()))).WriteProperties(writer, readOutcomeCostPlusContract.ReadOkCostPlusContract, jsonSerializerOptions);
            if (readOutcomeCostPlusContract.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostPlusContract.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeCostPlusContract.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeCostPlusContract.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostPlusContract.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeCostPlusContract.ReadFailed, jsonSerializerOptions);
            if (readOutcomeCostPlusContract.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostPlusContract.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeCostPlusContract.ReadDenied, jsonSerializerOptions);

            // Adds this type's own members, of which there are none, so the output holds only what
            // the variants wrote; if several variant properties are set, all their members land in
            // the same object in the order ok, empty, failed, denied.
            WriteProperties(writer, readOutcomeCostPlusContract, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeCostPlusContract" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostPlusContract"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeCostPlusContract readOutcomeCostPlusContract, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
