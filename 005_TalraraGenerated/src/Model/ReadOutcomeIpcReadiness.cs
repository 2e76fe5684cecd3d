/*
 * Represents the outcome of a readiness read as one of four alternatives (a readiness payload on
 * success, or an empty, failed or denied marker) and maps it to and from JSON. Reading takes two
 * passes over the same object: a copied reader finds the top-level "kind" string and deserializes
 * the whole object as the matching variant type. The real reader then runs to the closing token
 * while "kind" is checked against the four accepted strings. Writing opens one object and lets
 * each non-null variant's own converter write its fields into it, so those converters must be
 * present in the serializer options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// Outcome of a read: ok, empty, failed or denied.
    /// </summary>
    public class ReadOutcomeIpcReadiness : IValidatableObject
    {
        /// <summary>
        /// An instance built through these constructors carries one variant and three nulls; Read
        /// chooses the constructor from whichever variant it managed to deserialize.
        /// </summary>
        internal ReadOutcomeIpcReadiness(ReadOkIpcReadiness readOkIpcReadiness)
        {
            ReadOkIpcReadiness = readOkIpcReadiness;
        }

        internal ReadOutcomeIpcReadiness(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeIpcReadiness(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeIpcReadiness(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Nothing stops callers from setting a second variant through these public setters; Write
        /// would then merge the fields of both into one JSON object.
        /// </summary>
        public ReadOkIpcReadiness ReadOkIpcReadiness { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Only the class name and empty braces are produced; the variant that is set is not
            // shown.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeIpcReadiness {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Enumeration of values.
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 1,

            /// <summary>
            /// Enum Empty for value: empty
            /// </summary>
            Empty = 2,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 3,

            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 4
        }
        /// <summary>
        /// Comparison is ordinal, so "Denied" with a capital letter is not matched and ends in
        /// NotImplementedException; a null argument throws NullReferenceException on the first
        /// Equals call.
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns null for anything outside "denied", "empty", "error" and "ok" rather than
        /// throwing; Read relies on this to report bad values as JsonException.
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            return null;
        }

        /// <summary>
        /// Maps each member back to its JSON string, so
        /// KindEnumToJsonValue(KindEnumFromString("error")) gives "error"; an undefined value such
        /// as (KindEnum)7 throws.
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            if (value == KindEnum.Ok)
                return "ok";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Validation always returns an empty sequence, because BaseValidate stops before
            // yielding anything.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            yield break;
        }
    }

    /// <summary>
    /// A JsonConverter for type ReadOutcomeIpcReadiness
    /// </summary>
    public class ReadOutcomeIpcReadinessJsonConverter : JsonConverter<ReadOutcomeIpcReadiness>
    {

        public ReadOutcomeIpcReadinessJsonConverter()
        {
        }
       
        /// <summary>
        /// Returns a ReadOutcomeIpcReadiness from the Json object
        /// </summary>
        /// <param name="utf8JsonReader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        /// <returns>A ReadOutcomeIpcReadiness</returns>
        public override ReadOutcomeIpcReadiness Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: when this object is the value of a parent property it
            // opens at depth 1, so its own properties are the ones found at depth 2.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            // Any token other than StartObject or StartArray, for example a number or null, is
            // rejected with JsonException before anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<ReadOutcomeIpcReadiness.KindEnum?> kind = default;
            
            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            ReadOkIpcReadiness readOkIpcReadiness = default;
            // Copying the struct gives a look-ahead reader; the original stays on the opening
            // token so it can be copied again for each variant deserialization and then walked in
            // the second loop.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            
            while (utf8JsonReaderDiscriminator.Read())
            {
                // Stops at the closing token at the starting depth; a closing brace of a nested
                // object has a greater depth and does not end the scan.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth
                  || startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps to the value of the property; a non-string value such as a number
                    // makes GetString throw InvalidOperationException.
                    utf8JsonReaderDiscriminator.Read();
                    if (propertyName?.Equals("kind") == true)
                    {
                        string discriminator = utf8JsonReaderDiscriminator.GetString();
                        // A matching discriminator deserializes the object from its start through
                        // another copy of the original reader, so the variant sees every field.
                        // Because these are independent ifs, a duplicated "kind" key with
                        // different values fills each named variant.
                        if (discriminator?.Equals("denied") == true)
                        {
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
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkIpcReadiness = utf8JsonReader;
                            readOkIpcReadiness = JsonSerializer.Deserialize<ReadOkIpcReadiness>(ref utf8JsonReaderReadOkIpcReadiness, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The real reader must be advanced to the end of the object so the next token the
            // caller reads follows it; this pass also turns "kind" into the enum. An array start
            // passes the check above but holds no direct property names, so it ends with kind
            // unset.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth
                  || startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();

                    utf8JsonReader.Read();
                    switch (propertyName)
                    {
                        case "kind":
                            string kindRawValue = utf8JsonReader.GetString();
                            // "kind": null skips the assignment, leaving kind unset so it is
                            // treated as missing below.
                            if (kindRawValue != null)
                            {
                                // A value such as "unknown" gives null and the method throws
                                // JsonException; "empty" gives KindEnum.Empty.
                                ReadOutcomeIpcReadiness.KindEnum? kindEnum = ReadOutcomeIpcReadiness.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindEnum == null)
                                    throw new JsonException();

                                kind = new Option<ReadOutcomeIpcReadiness.KindEnum?>(kindEnum);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // With no usable top-level "kind", Read fails with ArgumentException, not
            // JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeIpcReadiness.", nameof(kind));
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeIpcReadiness.");
            
            // Variants are tried as denied, then empty, then failed, then ok; with
            // {"kind":"empty","kind":"error"} both empty and failed are filled and empty wins.
            // Reaching the last line means every attempted variant deserialization returned null.
            if (readDenied != null)
                return new ReadOutcomeIpcReadiness(readDenied);
            
            if (readEmpty != null)
                return new ReadOutcomeIpcReadiness(readEmpty);
            
            if (readFailed != null)
                return new ReadOutcomeIpcReadiness(readFailed);
            
            if (readOkIpcReadiness != null)
                return new ReadOutcomeIpcReadiness(readOkIpcReadiness);
            
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeIpcReadiness.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="readOutcomeIpcReadiness">The readOutcomeIpcReadiness.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeIpcReadiness readOutcomeIpcReadiness, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The variant's converter is found as the first entry in the options whose CanConvert
            // accepts the variant's runtime type, then cast to its concrete type so its
            // WriteProperties can add fields to the object already opened here. An empty options
            // list makes First throw InvalidOperationException, and a different converter type
            // earlier in the list causes InvalidCastException.
            if (readOutcomeIpcReadiness.ReadOkIpcReadiness != null)
                ((ReadOkIpcReadinessJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcReadiness.ReadOkIpcReadiness.GetType()))).WriteProperties(writer, readOutcomeIpcReadiness.ReadOkIpcReadiness, jsonSerializerOptions);
            if (readOutcomeIpcReadiness.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcReadiness.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeIpcReadiness.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeIpcReadiness.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcReadiness.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeIpcReadiness.ReadFailed, jsonSerializerOptions);
            if (readOutcomeIpcReadiness.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcReadiness.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeIpcReadiness.ReadDenied, jsonSerializerOptions);

            // Adds nothing, since this type's WriteProperties has an empty body; the closing brace
            // follows the variant fields.
            WriteProperties(writer, readOutcomeIpcReadiness, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ReadOutcomeIpcReadiness.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="readOutcomeIpcReadiness">The readOutcomeIpcReadiness.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeIpcReadiness readOutcomeIpcReadiness, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
