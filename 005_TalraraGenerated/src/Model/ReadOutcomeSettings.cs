/*
 * Models a settings read outcome as one of four variant payloads (settings, empty, failed,
 * denied), distinguished in JSON by the "kind" string. The converter's Read scans a struct copy of
 * the reader for the top-level "kind" and deserializes the whole object as the variant it names.
 * It then advances the real reader to the closing token while parsing and requiring "kind", and
 * returns the first filled variant in a fixed priority. Write produces one object into which the
 * converter of each set variant writes its properties. Static helpers map KindEnum to and from its
 * four lowercase strings.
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
    /// A read outcome that can be modified.
    /// </summary>
    public class ReadOutcomeSettings : IValidatableObject
    {
        /// <summary>
        /// Each internal constructor assigns one variant and leaves the others null. Read uses
        /// exactly one of them per result, so a deserialized instance holds a single variant.
        /// </summary>
        internal ReadOutcomeSettings(ReadOkSettings readOkSettings)
        {
            ReadOkSettings = readOkSettings;
        }

        internal ReadOutcomeSettings(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Read builds this failed variant from the tag "error".
        /// </summary>
        internal ReadOutcomeSettings(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeSettings(ReadDenied readDenied)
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
            // Equals compares ordinally and case-sensitively, so "Empty" or "empty " falls through
            // to the throw. A null value throws NullReferenceException at this call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unknown input is signalled with NotImplementedException instead of a JSON or
            // argument exception type.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns the corresponding enum value, or null if not found.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Lookup is the same as in KindEnumFromString, but with null instead of an exception
            // for unknown text. Read converts that null into a JsonException.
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
            // Each member has a JSON string. Other numeric values, including 0, throw below.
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
        /// Gets or Sets ReadOkSettings
        /// </summary>
        public ReadOkSettings? ReadOkSettings { get; set; }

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
            // The output is fixed to the class name, so two instances with different variants
            // print identically.
            var sb = new StringBuilder();
            sb.Append("class ReadOutcomeSettings {\n");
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
            // Reachable only through IValidatableObject, for example via Validator, and forwards
            // to BaseValidate.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Nothing is yielded, so validation never reports a problem for this type, whatever
            // variants are set.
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
    /// A Converter used for serializing and deserializing ReadOutcomeSettings
    /// </summary>
    public class ReadOutcomeSettingsJsonConverter : JsonConverter<ReadOutcomeSettings>
    {
        /// <summary>
        /// Returns a ReadOutcomeSettings from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override ReadOutcomeSettings? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loops recognise their own closing token and treat only
            // depth + 1 property names as direct members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Input must start an object or array. Otherwise Read throws JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            // Option tells an absent "kind" apart from a parsed one. It is only set when a known
            // string is read.
            Option<ReadOutcomeSettings.KindEnum?> kind = default;
            ReadDenied? readDenied = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadOkSettings? readOkSettings = default;

            // Utf8JsonReader is a value type, so the look-ahead below moves only this copy and
            // utf8JsonReader stays on the opening token.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only direct properties are examined. In {"kind":"ok","x":{"kind":"denied"}} the
                // nested tag at depth 2 is skipped. Arrays produce no depth 1 property names, so
                // no tag is found for them.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Advances from the property name to its value. Nested tokens of an object or
                    // array value are handled as later iterations and skipped by the depth test.
                    utf8JsonReaderDiscriminator.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // For a non-string value such as a number, boolean, object or array,
                            // GetString throws InvalidOperationException. A JSON null yields null,
                            // and no branch below matches.
                            string discriminator = utf8JsonReaderDiscriminator.GetString()!;

                            // Each branch copies utf8JsonReader afresh at the opening token, so
                            // the chosen variant type deserializes the whole object, including
                            // "kind". Since the ifs are independent, repeated "kind" properties
                            // can fill more than one variable.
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
                            // The "error" tag maps to ReadFailed, consistent with the "error"
                            // string of KindEnum.Error.
                            if (discriminator?.Equals("error") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions)!;
                            }
                            if (discriminator?.Equals("ok") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadOkSettings = utf8JsonReader;
                                readOkSettings = JsonSerializer.Deserialize<ReadOkSettings>(ref utf8JsonReaderReadOkSettings, jsonSerializerOptions)!;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // Walking the real reader to the matching end token leaves it where the serializer
            // expects once the converter has read one value.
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
                            // A JSON null value does not set kind, so Read later throws
                            // ArgumentException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomeSettings.KindEnum? kindRawValueEnum = ReadOutcomeSettings.KindEnumFromStringOrDefault(kindRawValue);
                                // Text such as "ERROR" is rejected here with JsonException. The
                                // first pass built no variant for it either.
                                if (kindRawValueEnum == null)
                                    throw new JsonException();
                                kind = new Option<ReadOutcomeSettings.KindEnum?>(kindRawValueEnum);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing or null "kind" surfaces as ArgumentException naming kind. Array input
            // always ends here, because no direct property is found.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeSettings.", nameof(kind));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeSettings.");

            // If several variables were filled, denied takes precedence, then empty, then failed,
            // then the settings variant.
            if (readDenied != null)
                return new ReadOutcomeSettings(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeSettings(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeSettings(readFailed);

            if (readOkSettings != null)
                return new ReadOutcomeSettings(readOkSettings);

            // Raised when kind parsed yet no variant variable was filled.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the JSON representation of the ReadOutcomeSettings
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeSettings"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeSettings readOutcomeSettings, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write opens one object and emits no "kind" of its own. Any tag in the output comes
            // from the variant converters.
            writer.WriteStartObject();

            // The first converter in the options whose CanConvert accepts the variant's runtime
            // type does the writing. With no match, First throws InvalidOperationException. If a
            // converter of another class matches first, the cast throws InvalidCastException, so
            // ReadOkSettingsJsonConverter must be listed ahead of broader converters.
            if (readOutcomeSettings.ReadOkSettings != null)
                ((ReadOkSettingsJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSettings.ReadOkSettings.GetType()))).WriteProperties(writer, readOutcomeSettings.ReadOkSettings, jsonSerializerOptions);
            // Every non-null variant writes into the same object, in the order settings, empty,
            // failed, denied, which differs from the priority order in Read.
            if (readOutcomeSettings.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSettings.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeSettings.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeSettings.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSettings.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeSettings.ReadFailed, jsonSerializerOptions);
            if (readOutcomeSettings.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSettings.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeSettings.ReadDenied, jsonSerializerOptions);
            // This converter's WriteProperties is empty, so this call writes nothing.
            WriteProperties(writer, readOutcomeSettings, jsonSerializerOptions);

            // The object ends only after all set variants have added their properties.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes additional properties
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeSettings readOutcomeSettings, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
