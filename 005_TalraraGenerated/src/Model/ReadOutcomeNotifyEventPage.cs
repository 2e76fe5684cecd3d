/*
 * Represents the outcome of reading an event page as one of four variants, ok, empty, error or
 * denied, each stored in its own nullable property. Each internal constructor sets exactly one of
 * them. On reading, the converter scans a copy of the reader for the top-level "kind" string and
 * deserializes the entire object as the matching variant type. It then advances the real reader to
 * the closing token, validates kind and wraps the variant it found. On writing, it opens one
 * object and lets each set variant's registered converter add its properties, while static helpers
 * translate KindEnum to and from its JSON strings.
 */
using Microsoft.Extensions.Primitives;
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines ReadOutcomeNotifyEventPage
    /// </summary>
    public class ReadOutcomeNotifyEventPage : IValidatableObject
    {
        /// <summary>
        /// Only the ReadOkNotifyEventPage property is set here; the other three stay null. The
        /// converter calls this constructor when the kind string is "ok".
        /// </summary>
        internal ReadOutcomeNotifyEventPage(ReadOkNotifyEventPage readOkNotifyEventPage)
        {
            ReadOkNotifyEventPage = readOkNotifyEventPage;
        }

        internal ReadOutcomeNotifyEventPage(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeNotifyEventPage(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeNotifyEventPage(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // Comparison is ordinal and case-sensitive, so "Empty" or "ok " do not match. Passing
            // null throws NullReferenceException on this first Equals.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Every other string reaches this throw.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This returns null instead of throwing for any other string. The converter turns that
            // null into JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // The tests run in the same order and with the same exact matching as
            // KindEnumFromString. For example, "error" misses denied, ok and empty, then returns
            // KindEnum.Error.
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
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // The output strings mirror the inputs accepted by KindEnumFromString, so converting a
            // member and parsing it back gives the same member.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // This is reached only by values outside the four declared members. An example is
            // (KindEnum)0, the default, since the numbering starts at 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }


        /// <summary>
        /// Gets or Sets ReadOkNotifyEventPage
        /// </summary>
        public ReadOkNotifyEventPage ReadOkNotifyEventPage { get; set; }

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
            // No property values are included; every instance prints the same two lines.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeNotifyEventPage {\n");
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
            // The work is delegated to BaseValidate, which yields nothing, so no ValidationResult
            // is ever produced for this type.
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
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeNotifyEventPage" />
    /// </summary>
    public class ReadOutcomeNotifyEventPageJsonConverter : JsonConverter<ReadOutcomeNotifyEventPage>
    {

        /// <summary>
        /// Returns a <see cref="ReadOutcomeNotifyEventPage" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeNotifyEventPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The token type and depth recorded here let both loops recognise the end token that
            // closes this value, even when nested objects or arrays close earlier at deeper
            // levels.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array may start the value; anything else throws JsonException
            // immediately.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // kind begins unset, and each variant local stays null unless the scan meets a kind
            // string that names it.
            Option<ReadOutcomeNotifyEventPage.KindEnum?> kind = default;
            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            ReadOkNotifyEventPage readOkNotifyEventPage = default;

            // Because Utf8JsonReader is a struct, this copy keeps its own position. Reading ahead
            // with it does not move the caller's reader, which stays on the start token.
            Utf8JsonReader utf8JsonReaderOrigin = utf8JsonReader;
            // Try to fetch a discriminator value without changing current Utf8JsonReader
            while (utf8JsonReaderOrigin.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOrigin.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOrigin.CurrentDepth)
                    break;

                // A property name counts only if it lies one level below the start token, for
                // example at depth 1 for an object opened at depth 0. Names in nested objects are
                // ignored. A top-level array holds no property names at that level, so it never
                // yields a kind.
                if (utf8JsonReaderOrigin.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOrigin.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReaderOrigin.GetString();
                    // Moves from the property name onto its value so that GetString reads the
                    // value.
                    utf8JsonReaderOrigin.Read();

                    if (jsonPropertyName?.Equals("kind") == true)
                    {
                        // If kind holds JSON null, GetString returns null and none of the four
                        // branches runs.
                        string? discriminator = utf8JsonReaderOrigin.GetString();

                        if (discriminator?.Equals("denied") == true)
                        {
                            // This copy is taken from the unmoved reader, which still sits on the
                            // start token. The whole object, including its kind property, is
                            // therefore handed to the serializer as a ReadDenied.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = (ReadDenied)JsonSerializer.Deserialize(ref utf8JsonReaderReadDenied, typeof(ReadDenied), jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("empty") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = (ReadEmpty)JsonSerializer.Deserialize(ref utf8JsonReaderReadEmpty, typeof(ReadEmpty), jsonSerializerOptions)!;
                        }

                        // The discriminator "error" deserializes to ReadFailed.
                        if (discriminator?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = (ReadFailed)JsonSerializer.Deserialize(ref utf8JsonReaderReadFailed, typeof(ReadFailed), jsonSerializerOptions)!;
                        }

                        // A repeated top-level kind triggers one deserialization per occurrence,
                        // so more than one local can be filled. The priority order of the returns
                        // below then picks the result.
                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkNotifyEventPage = utf8JsonReader;
                            readOkNotifyEventPage = (ReadOkNotifyEventPage)JsonSerializer.Deserialize(ref utf8JsonReaderReadOkNotifyEventPage, typeof(ReadOkNotifyEventPage), jsonSerializerOptions)!;
                        }

                    }
                }
            }

            // The real reader is now advanced to this value's end token, which is the position
            // System.Text.Json requires after a converter returns. Properties other than kind are
            // skipped.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (jsonPropertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // When the raw value is null, kind remains unset and the
                            // required-property check below throws ArgumentException. A string
                            // such as "Denied" makes KindEnumFromStringOrDefault return null,
                            // which becomes JsonException here.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeNotifyEventPage.KindEnum?>(ReadOutcomeNotifyEventPage.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // For example, {"items":[]} has no top-level kind, so this throws ArgumentException
            // naming kind.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeNotifyEventPage.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeNotifyEventPage.");

            // The first non-null variant in the order denied, empty, failed, ok is wrapped. For
            // {"kind":"ok"} only readOkNotifyEventPage is set, so the fourth test returns it.
            if(readDenied != null)
                return new ReadOutcomeNotifyEventPage(readDenied);

            if(readEmpty != null)
                return new ReadOutcomeNotifyEventPage(readEmpty);

            if(readFailed != null)
                return new ReadOutcomeNotifyEventPage(readFailed);

            if(readOkNotifyEventPage != null)
                return new ReadOutcomeNotifyEventPage(readOkNotifyEventPage);

            // Thrown when kind parsed correctly but every variant local is still null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="ReadOutcomeNotifyEventPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeNotifyEventPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeNotifyEventPage readOutcomeNotifyEventPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // All set variants share this single object; none gets a nested object of its own.
            writer.WriteStartObject();

            // The first converter in jsonSerializerOptions.Converters that can handle the
            // variant's runtime type is cast to ReadOkNotifyEventPageJsonConverter. If none is
            // registered, First throws InvalidOperationException, and a different first match
            // makes the cast throw InvalidCastException.
            if(readOutcomeNotifyEventPage.ReadOkNotifyEventPage != null)
            {
                ((ReadOkNotifyEventPageJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyEventPage.ReadOkNotifyEventPage.GetType()))).WriteProperties(writer, readOutcomeNotifyEventPage.ReadOkNotifyEventPage, jsonSerializerOptions);
            }
            // The checks are independent rather than exclusive. With several variants set, their
            // properties follow one another in the order ok, empty, failed, denied, and with none
            // set the result is {}.
            if(readOutcomeNotifyEventPage.ReadEmpty != null)
            {
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyEventPage.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeNotifyEventPage.ReadEmpty, jsonSerializerOptions);
            }
            if(readOutcomeNotifyEventPage.ReadFailed != null)
            {
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyEventPage.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeNotifyEventPage.ReadFailed, jsonSerializerOptions);
            }
            if(readOutcomeNotifyEventPage.ReadDenied != null)
            {
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyEventPage.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeNotifyEventPage.ReadDenied, jsonSerializerOptions);
            }

            // This class's own WriteProperties does nothing, so this converter adds no kind
            // property of its own.
            WriteProperties(writer, readOutcomeNotifyEventPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the <see cref="ReadOutcomeNotifyEventPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeNotifyEventPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeNotifyEventPage readOutcomeNotifyEventPage, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
