/*
 * Wraps the result of reading a list of alerts as one of four variants, denied, empty, error or
 * ok, selected by the JSON "kind" string and stored in a matching property. On reading, the
 * converter first scans ahead with a copy of the reader to find the top-level "kind" and
 * deserializes the full object as that variant. It then advances the real reader to the end,
 * rejecting any unknown or missing "kind", and wraps the variant it found. On writing, every
 * non-null variant's fields are emitted inline into a single JSON object through the variant
 * converters registered in the serializer options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using System.ComponentModel.DataAnnotations;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Represents a response containing an array of alert success, empty, error, or access denied response.
    /// </summary>
    public class ReadOutcomeAlertList : IValidatableObject
    {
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
        /// Internal constructors: each sets one variant and leaves the rest null, matching what
        /// Read builds. Code outside the assembly cannot create instances this way.
        /// </summary>
        internal ReadOutcomeAlertList(ReadOkAlertList readOkAlertList)
        {
            ReadOkAlertList = readOkAlertList;
        }

        internal ReadOutcomeAlertList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeAlertList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeAlertList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a KindEnum from the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The enum value</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // The matches are exact and case-sensitive, so "Ok" is not accepted. Passing null
            // throws NullReferenceException at the first Equals call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a KindEnum from the json value, or null
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The enum value or null</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Each kind maps to an enum member. The converter turns the null returned for any
            // other text into a JsonException.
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
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Json value of the enum</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Only a value cast from an undefined integer, such as 0, reaches the throw below.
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
        /// Gets or Sets ReadOkAlertList
        /// </summary>
        public ReadOkAlertList ReadOkAlertList { get; set; }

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
            // The output never includes the variant properties, so it cannot tell one outcome from
            // another.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeAlertList {\n");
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
            // BaseValidate ends with yield break, so the sequence returned here is always empty.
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
    /// A Json converter for type <see cref="ReadOutcomeAlertList" />
    /// </summary>
    public class ReadOutcomeAlertListJsonConverter : JsonConverter<ReadOutcomeAlertList>
    {
        /// <summary>
        /// Deserializes json to <see cref=" ReadOutcomeAlertList"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeAlertList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is captured before any Read call. Top-level properties appear at
            // this depth + 1, and the closing token returns to this depth, which ends each loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Scalars and null literals cannot hold a "kind" and throw JsonException here.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind stays unset until a valid value is parsed. The variant locals are filled only
            // by the scan below.
            Option<ReadOutcomeAlertList.KindEnum?> kind = default;
            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            ReadOkAlertList readOkAlertList = default;

                // Copying the struct reader gives a look-ahead that leaves the caller's position
                // untouched, so the object can be read again afterwards.
                Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

                while (utf8JsonReaderDiscriminator.Read())
                {
                    if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                        break;

                    if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                        break;

                    // A "kind" nested deeper than the top level is ignored. Array input never has
                    // property names at depth + 1, so it ends in ArgumentException for the missing
                    // kind.
                    if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                    {
                        string propertyName = utf8JsonReaderDiscriminator.GetString();
                        // Advances from the property name to its value before the value is read.
                        utf8JsonReaderDiscriminator.Read();

                        if (propertyName?.Equals("kind") == true)
                        {
                            // A JSON null gives null here, and the null-conditional checks below
                            // then skip every branch.
                            string discriminator = utf8JsonReaderDiscriminator.GetString();

                            if (discriminator?.Equals("denied") == true)
                            {
                                // The variant is read from another copy of the reader positioned
                                // on the opening token, so it sees the whole object. The
                                // look-ahead copy itself continues scanning unaffected.
                                Utf8JsonReader utf8JsonReaderReadDeniedDiscriminator = utf8JsonReader;
                                readDenied = (ReadDenied)JsonSerializer.Deserialize(ref utf8JsonReaderReadDeniedDiscriminator, typeof(ReadDenied), jsonSerializerOptions);
                            }

                            if (discriminator?.Equals("empty") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadEmptyDiscriminator = utf8JsonReader;
                                readEmpty = (ReadEmpty)JsonSerializer.Deserialize(ref utf8JsonReaderReadEmptyDiscriminator, typeof(ReadEmpty), jsonSerializerOptions);
                            }

                            if (discriminator?.Equals("error") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadFailedDiscriminator = utf8JsonReader;
                                readFailed = (ReadFailed)JsonSerializer.Deserialize(ref utf8JsonReaderReadFailedDiscriminator, typeof(ReadFailed), jsonSerializerOptions);
                            }

                            if (discriminator?.Equals("ok") == true)
                            {
                                // Given {"kind":"ok", ...}, only readOkAlertList becomes non-null,
                                // and the return checks below wrap it.
                                Utf8JsonReader utf8JsonReaderReadOkAlertListDiscriminator = utf8JsonReader;
                                readOkAlertList = (ReadOkAlertList)JsonSerializer.Deserialize(ref utf8JsonReaderReadOkAlertListDiscriminator, typeof(ReadOkAlertList), jsonSerializerOptions);
                            }
                        }
                    }
                }

                // The real reader is walked to the matching end token here, which leaves it where
                // the serializer expects after a converter returns. Only "kind" is inspected; all
                // other properties and their nested tokens are passed over.
                while (utf8JsonReader.Read())
                {
                    if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                        break;

                    if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                        break;

                    if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                    {
                        string propertyName = utf8JsonReader.GetString();
                        utf8JsonReader.Read();

                        switch (propertyName)
                        {
                            case "kind":
                                string kindRawValue = utf8JsonReader.GetString();
                                // A "kind" whose value is JSON null is treated as absent, so it
                                // reaches the ArgumentException below.
                                if (kindRawValue != null)
                                {
                                    ReadOutcomeAlertList.KindEnum? kindRawValueParsed = ReadOutcomeAlertList.KindEnumFromStringOrDefault(kindRawValue);
                                    // An unrecognized string such as "partial" is ignored by the
                                    // look-ahead but fails here with JsonException.
                                    if (kindRawValueParsed == null)
                                        throw new JsonException();
                                    kind = new Option<ReadOutcomeAlertList.KindEnum?>(kindRawValueParsed);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

            // No usable "kind" was found, so the object is rejected with ArgumentException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeAlertList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeAlertList.");

            // Checked in the order denied, empty, error, ok. This order only decides the result
            // when a repeated "kind" filled more than one local.
            if (readDenied != null)
                return new ReadOutcomeAlertList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeAlertList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeAlertList(readFailed);

            if (readOkAlertList != null)
                return new ReadOutcomeAlertList(readOkAlertList);

            // Reached only when the variant deserializer for a known kind returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeAlertList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeAlertList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeAlertList readOutcomeAlertList, JsonSerializerOptions jsonSerializerOptions)
        {
            // A single object is opened, and each variant converter adds its fields directly into
            // it.
            writer.WriteStartObject();

            // Each variant property is tested separately, in the order ok, empty, error, denied,
            // so every non-null one is written.
            if (readOutcomeAlertList.ReadOkAlertList != null)
            {
                // The registered converters are searched for the first one whose CanConvert
                // accepts the runtime type, and the result is cast to the specific converter
                // class. With no such converter, First throws InvalidOperationException.
                var converterReadOkAlertList = (ReadOkAlertListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeAlertList.ReadOkAlertList.GetType()));
                converterReadOkAlertList.WriteProperties(writer, readOutcomeAlertList.ReadOkAlertList, jsonSerializerOptions);
            }

            if (readOutcomeAlertList.ReadEmpty != null)
            {
                var converterReadEmpty = (ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeAlertList.ReadEmpty.GetType()));
                converterReadEmpty.WriteProperties(writer, readOutcomeAlertList.ReadEmpty, jsonSerializerOptions);
            }

            if (readOutcomeAlertList.ReadFailed != null)
            {
                var converterReadFailed = (ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeAlertList.ReadFailed.GetType()));
                converterReadFailed.WriteProperties(writer, readOutcomeAlertList.ReadFailed, jsonSerializerOptions);
            }

            if (readOutcomeAlertList.ReadDenied != null)
            {
                var converterReadDenied = (ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeAlertList.ReadDenied.GetType()));
                converterReadDenied.WriteProperties(writer, readOutcomeAlertList.ReadDenied, jsonSerializerOptions);
            }

            // WriteProperties here writes nothing, so the closing brace follows directly after the
            // variant fields.
            WriteProperties(writer, readOutcomeAlertList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeAlertList"/>'s properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeAlertList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeAlertList readOutcomeAlertList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
