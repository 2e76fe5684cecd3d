using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Read outcome weather alerts: ok, empty, error, or denied. 
    /// </summary>
    [DataContract]
    public class ReadOutcomeWeatherAlerts : IValidatableObject
    {
        /// <summary>
        /// Each internal constructor sets one variant property. The remaining three stay null.
        /// </summary>
        internal ReadOutcomeWeatherAlerts(ReadOkWeatherAlerts readOkWeatherAlerts)
        {
            ReadOkWeatherAlerts = readOkWeatherAlerts;
        }

        internal ReadOutcomeWeatherAlerts(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeWeatherAlerts(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeWeatherAlerts(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // The comparison is ordinal and case-sensitive. Passing null throws
            // NullReferenceException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // No enum member exists for any other tag, so all others throw here.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>, or null when the value is not known
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This matches like KindEnumFromString but returns null instead of throwing for
            // unknown text. A null argument still throws.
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
        /// <param name="value"></param>
        /// <returns></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Every member is handled, so the throw below needs a cast value that is not a member.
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
        /// Gets or Sets ReadOkWeatherAlerts
        /// </summary>
        public ReadOkWeatherAlerts ReadOkWeatherAlerts { get; set; }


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
            StringBuilder sb = new StringBuilder();
            // The output omits the variant and the tag, so it is identical for every instance.
            sb.Append("class ReadOutcomeWeatherAlerts {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // No validation is done, and the one-variant rule is not checked.
            yield break;
        }

        /// <summary>
        /// The tags of the four variants. The converter also matches them as literal strings.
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
    /// A Json converter for type used to correctly deserialize ReadOutcomeWeatherAlerts
    /// </summary>
    public class ReadOutcomeWeatherAlertsJsonConverter : JsonConverter<ReadOutcomeWeatherAlerts>
    {
        /// <summary>
        /// Returns a ReadOutcomeWeatherAlerts from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeWeatherAlerts Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth taken here limits both passes to direct properties and marks the end token
            // that closes this value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeWeatherAlerts.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkWeatherAlerts readOkWeatherAlerts = null;
            // Assigning the struct copies the reader's state, so scanning for "kind" leaves the
            // caller's reader untouched.
            Utf8JsonReader utf8JsonReaderKind = utf8JsonReader;
            while (utf8JsonReaderKind.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderKind.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderKind.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderKind.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderKind.CurrentDepth)
                    break;

                if (utf8JsonReaderKind.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderKind.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReaderKind.GetString();
                    // This advances from the name token to the value token.
                    utf8JsonReaderKind.Read();

                    switch(propertyName)
                    {
                        case "kind":
                           // GetString throws InvalidOperationException for a non-string value. A
                           // JSON null returns null, and no variant is read.
                           var kindRawValue = utf8JsonReaderKind.GetString();

                            if (kindRawValue?.Equals("denied") == true)
                            {
                                // Deserializing from a copy at the object start gives the variant
                                // the complete object, including its "kind" property.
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
                                Utf8JsonReader utf8JsonReaderReadOkWeatherAlerts = utf8JsonReader;
                                readOkWeatherAlerts = JsonSerializer.Deserialize<ReadOkWeatherAlerts>(ref utf8JsonReaderReadOkWeatherAlerts, jsonSerializerOptions);
                            }
                            // Duplicate "kind" properties can fill more than one variant. The
                            // checks below then return the first by precedence.
                            break;
                        default:
                            break;
                    }
                }
            }

            // The original reader must finish on the matching end token for the serializer to
            // continue. This pass gets it there.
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
                            // An explicit null "kind" is ignored here, so the required check below
                            // fails.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            {
                                string kindRawValue = utf8JsonReader.GetString();
                                // Only the four variant tags are recognised. Any other non-null
                                // string causes JsonException on the next line.
                                ReadOutcomeWeatherAlerts.KindEnum? kindRawValueForAssignment = ReadOutcomeWeatherAlerts.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindRawValueForAssignment == null) throw new JsonException();
                                kind = new Option<ReadOutcomeWeatherAlerts.KindEnum?>(kindRawValueForAssignment);
                            }
                            break;
                        default:
                        break;
                    }
                }
            }

            // A missing or null "kind" raises ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeWeatherAlerts.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeWeatherAlerts.");


            // The precedence is denied, empty, error, then ok, and applies when several variants
            // were filled.
            if (readDenied != null)
                return new ReadOutcomeWeatherAlerts(readDenied);
            if (readEmpty != null)
                return new ReadOutcomeWeatherAlerts(readEmpty);
            if (readFailed != null)
                return new ReadOutcomeWeatherAlerts(readFailed);
            if (readOkWeatherAlerts != null)
                return new ReadOutcomeWeatherAlerts(readOkWeatherAlerts);

            // This is reached when no variant string matched, or the matched variant deserialized
            // to null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeWeatherAlerts
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeWeatherAlerts"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            ReadOutcomeWeatherAlerts readOutcomeWeatherAlerts,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Set variants write their properties directly into this one object. Multiple set
            // variants are merged in this order.
            writer.WriteStartObject();
            // This needs the first converter in the options that accepts the runtime type to be
            // this exact class. Otherwise it throws InvalidCastException, or
            // InvalidOperationException from First when none accepts it.
            if (readOutcomeWeatherAlerts.ReadOkWeatherAlerts != null)
            {
                ((ReadOkWeatherAlertsJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeWeatherAlerts.ReadOkWeatherAlerts.GetType()))).WriteProperties(writer, readOutcomeWeatherAlerts.ReadOkWeatherAlerts, jsonSerializerOptions);
            }
            if (readOutcomeWeatherAlerts.ReadEmpty != null)
            {
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeWeatherAlerts.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeWeatherAlerts.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeWeatherAlerts.ReadFailed != null)
            {
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeWeatherAlerts.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeWeatherAlerts.ReadFailed, jsonSerializerOptions);
            }
            if (readOutcomeWeatherAlerts.ReadDenied != null)
            {
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeWeatherAlerts.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeWeatherAlerts.ReadDenied, jsonSerializerOptions);
            }
            // The wrapper itself has no properties to write, so this call adds nothing.
            WriteProperties(writer, readOutcomeWeatherAlerts, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Helper to serialize just the properties of the actual object.
        /// This lets us use the propertyName and conditionally skip writing the start and end of the object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeWeatherAlerts"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeWeatherAlerts readOutcomeWeatherAlerts, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
