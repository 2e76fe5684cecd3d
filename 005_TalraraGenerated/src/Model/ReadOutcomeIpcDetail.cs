/*
 * Models a read result as one of four alternative payloads (a detail payload on success, or an
 * empty, failed or denied marker) and converts it to and from JSON. On reading, the converter
 * scans a copy of the reader for the top-level "kind" string and deserializes the whole object
 * into the variant that string names. It then walks the real reader to the end of the object,
 * checking "kind" against the four allowed values, and wraps the variant through one of the
 * internal constructors. On writing, each non-null variant's own converter writes that variant's
 * properties flat into one JSON object.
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
    public class ReadOutcomeIpcDetail : IValidatableObject
    {
        /// <summary>
        /// Each constructor fills exactly one variant property and leaves the other three null, so
        /// an instance built by Read has a single variant set.
        /// </summary>
        internal ReadOutcomeIpcDetail(ReadOkIpcDetail readOkIpcDetail)
        {
            ReadOkIpcDetail = readOkIpcDetail;
        }

        internal ReadOutcomeIpcDetail(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeIpcDetail(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeIpcDetail(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// The four variant properties have public setters, so after construction more than one may
        /// be non-null; Write then emits the properties of every non-null one into the same object.
        /// </summary>
        public ReadOkIpcDetail ReadOkIpcDetail { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text holds only the class name and braces; none of the variant contents appear
            // in it.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeIpcDetail {\n");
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
        /// Matching is exact and case-sensitive: "ok" gives Ok, while "OK" or an empty string falls
        /// through to the NotImplementedException. A null value throws NullReferenceException from
        /// the instance Equals call before any comparison.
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
        /// Same mapping as KindEnumFromString, but an unrecognised string returns null instead of
        /// throwing; Read turns that null into a JsonException.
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
        /// Inverse of KindEnumFromString for the four named members; a value cast from any other
        /// integer, such as (KindEnum)0, reaches the exception.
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
            // BaseValidate yields nothing, so validating this type reports no errors whichever
            // variant is set.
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
    /// A JsonConverter for type ReadOutcomeIpcDetail
    /// </summary>
    public class ReadOutcomeIpcDetailJsonConverter : JsonConverter<ReadOutcomeIpcDetail>
    {

        public ReadOutcomeIpcDetailJsonConverter()
        {
        }
       
        /// <summary>
        /// Returns a ReadOutcomeIpcDetail from the Json object
        /// </summary>
        /// <param name="utf8JsonReader">The reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        /// <returns>A ReadOutcomeIpcDetail</returns>
        public override ReadOutcomeIpcDetail Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both loops below use this depth to find the matching closing token and to pick out
            // only properties that sit directly in this object, one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            // Precondition: the reader must be on the start of an object or array; any other
            // token, such as a bare string, fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<ReadOutcomeIpcDetail.KindEnum?> kind = default;
            
            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            ReadOkIpcDetail readOkIpcDetail = default;
            // Utf8JsonReader is a struct, so this assignment takes an independent copy; scanning
            // the copy for the discriminator leaves the real reader on the opening token for the
            // second pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            
            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth
                  || startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only top-level properties count: with the object opened at depth 0, its own
                // "kind" is read at depth 1, while a "kind" inside a nested object at depth 2 is
                // ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves onto the property's value; GetString below throws
                    // InvalidOperationException if that value is neither a JSON string nor null.
                    utf8JsonReaderDiscriminator.Read();
                    if (propertyName?.Equals("kind") == true)
                    {
                        string discriminator = utf8JsonReaderDiscriminator.GetString();
                        // Each branch hands the serializer a fresh copy of the original reader,
                        // still on the opening token, so the variant type deserializes the entire
                        // object, including fields other than "kind". The checks are separate ifs,
                        // so a repeated top-level "kind" can fill more than one variant.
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
                            Utf8JsonReader utf8JsonReaderReadOkIpcDetail = utf8JsonReader;
                            readOkIpcDetail = JsonSerializer.Deserialize<ReadOkIpcDetail>(ref utf8JsonReaderReadOkIpcDetail, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This pass must move the real reader to the closing token, because the caller expects
            // the converter to leave it there. For an array input no property name sits directly
            // inside, so kind stays unset.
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
                            // A JSON null for "kind" leaves kind unset, which the required check
                            // after the loop reports as ArgumentException rather than
                            // JsonException.
                            if (kindRawValue != null)
                            {
                                // An unknown value such as "pending" yields null here and becomes
                                // a JsonException; for {"kind":"ok"} kind is set to Ok.
                                ReadOutcomeIpcDetail.KindEnum? kindEnum = ReadOutcomeIpcDetail.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindEnum == null)
                                    throw new JsonException();

                                kind = new Option<ReadOutcomeIpcDetail.KindEnum?>(kindEnum);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // A missing top-level "kind" ends here with ArgumentException naming kind.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeIpcDetail.", nameof(kind));
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeIpcDetail.");
            
            // The order denied, empty, failed, ok decides the result when several variants were
            // filled: {"kind":"ok","kind":"denied"} fills both ok and denied, and denied is
            // returned. The final JsonException is reached only when no variant deserialization
            // produced an object.
            if (readDenied != null)
                return new ReadOutcomeIpcDetail(readDenied);
            
            if (readEmpty != null)
                return new ReadOutcomeIpcDetail(readEmpty);
            
            if (readFailed != null)
                return new ReadOutcomeIpcDetail(readFailed);
            
            if (readOkIpcDetail != null)
                return new ReadOutcomeIpcDetail(readOkIpcDetail);
            
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeIpcDetail.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="readOutcomeIpcDetail">The readOutcomeIpcDetail.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeIpcDetail readOutcomeIpcDetail, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // For each non-null variant, the first converter in the options that can convert its
            // runtime type is cast to that variant's converter and asked only for its properties,
            // so the variant's fields land directly in this object with no wrapper. If no
            // registered converter matches, First throws InvalidOperationException; if the first
            // match is another converter type, the cast throws InvalidCastException.
            if (readOutcomeIpcDetail.ReadOkIpcDetail != null)
                ((ReadOkIpcDetailJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcDetail.ReadOkIpcDetail.GetType()))).WriteProperties(writer, readOutcomeIpcDetail.ReadOkIpcDetail, jsonSerializerOptions);
            if (readOutcomeIpcDetail.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcDetail.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeIpcDetail.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeIpcDetail.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcDetail.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeIpcDetail.ReadFailed, jsonSerializerOptions);
            if (readOutcomeIpcDetail.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeIpcDetail.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeIpcDetail.ReadDenied, jsonSerializerOptions);

            // This type's own WriteProperties has an empty body, so the object holds only what the
            // variant converters wrote.
            WriteProperties(writer, readOutcomeIpcDetail, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ReadOutcomeIpcDetail.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="readOutcomeIpcDetail">The readOutcomeIpcDetail.</param>
        /// <param name="jsonSerializerOptions">The serializer options.</param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeIpcDetail readOutcomeIpcDetail, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
