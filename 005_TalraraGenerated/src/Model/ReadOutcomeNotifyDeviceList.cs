/*
 * Models a read result for a device list as one of four variants, ok, empty, error or denied, each
 * held in its own nullable property. Each internal constructor sets exactly one of these
 * properties. The JSON converter finds the object's top-level "kind" string and deserializes the
 * whole object a second time as the matching variant type, using an untouched copy of the reader.
 * It then walks the real reader to the object's end and wraps that variant. Writing merges the
 * properties of each set variant into one object through their registered converters, and static
 * helpers map KindEnum to and from the strings "denied", "ok", "empty" and "error".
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
    /// Defines ReadOutcomeNotifyDeviceList
    /// </summary>
    public class ReadOutcomeNotifyDeviceList : IValidatableObject
    {
        /// <summary>
        /// Each internal constructor leaves the other three variant properties null, and the
        /// converter below chooses which constructor to call from the kind string it read.
        /// </summary>
        internal ReadOutcomeNotifyDeviceList(ReadOkNotifyDeviceList readOkNotifyDeviceList)
        {
            ReadOkNotifyDeviceList = readOkNotifyDeviceList;
        }

        internal ReadOutcomeNotifyDeviceList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeNotifyDeviceList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeNotifyDeviceList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // The tests use string.Equals, which is ordinal and case-sensitive, so "Denied" or "
            // ok" fall through to the NotImplementedException. A null argument throws
            // NullReferenceException on this first call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Any string that names no kind ends here.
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
            // This is the non-throwing twin of KindEnumFromString. It returns null rather than
            // throwing for any other text.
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
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // These strings are the exact inverse of KindEnumFromString, so Ok becomes "ok" and
            // turns back into Ok.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Only a value outside the four members gets here. For example, default(KindEnum) is 0
            // because the members start at 1, so it throws.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }


        /// <summary>
        /// Gets or Sets ReadOkNotifyDeviceList
        /// </summary>
        public ReadOkNotifyDeviceList ReadOkNotifyDeviceList { get; set; }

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
            // The text holds only the class name and empty braces; no variant property appears in
            // it.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeNotifyDeviceList {\n");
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
            // BaseValidate yields no results, so this method never reports an error, whichever
            // variant is set.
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
    /// A Json converter for type <see cref="ReadOutcomeNotifyDeviceList" />
    /// </summary>
    public class ReadOutcomeNotifyDeviceListJsonConverter : JsonConverter<ReadOutcomeNotifyDeviceList>
    {

        /// <summary>
        /// Returns a <see cref="ReadOutcomeNotifyDeviceList" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeNotifyDeviceList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start token and its depth are saved so that both loops below stop at the end
            // token of this same value, and not at one that closes a nested object or array.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A value that starts as a string, number, literal or null is rejected before anything
            // else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            Option<ReadOutcomeNotifyDeviceList.KindEnum?> kind = default;
            ReadDenied readDenied = default;
            ReadEmpty readEmpty = default;
            ReadFailed readFailed = default;
            ReadOkNotifyDeviceList readOkNotifyDeviceList = default;

            // Utf8JsonReader is a struct, so this assignment copies its position. Advancing the
            // copy leaves the caller's reader on the start token, ready for the variant
            // deserialization and the second loop.
            Utf8JsonReader utf8JsonReaderOrigin = utf8JsonReader;
            // Try to fetch a discriminator value without changing current Utf8JsonReader
            while (utf8JsonReaderOrigin.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOrigin.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOrigin.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOrigin.CurrentDepth)
                    break;

                // Only names directly inside the starting value count. If the object opens at
                // depth 0, its own property names are at depth 1, while names inside nested values
                // sit at depth 2 or deeper and are skipped. An array has no property names
                // directly inside it, so an array start never finds kind.
                if (utf8JsonReaderOrigin.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOrigin.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReaderOrigin.GetString();
                    utf8JsonReaderOrigin.Read();

                    if (jsonPropertyName?.Equals("kind") == true)
                    {
                        // A JSON null value gives a null discriminator, which matches none of the
                        // branches below.
                        string? discriminator = utf8JsonReaderOrigin.GetString();

                        if (discriminator?.Equals("denied") == true)
                        {
                            // This second copy is taken from the untouched reader, which still
                            // sits on the start token. The serializer therefore reads the whole
                            // object, kind included, as a ReadDenied.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = (ReadDenied)JsonSerializer.Deserialize(ref utf8JsonReaderReadDenied, typeof(ReadDenied), jsonSerializerOptions)!;
                        }

                        if (discriminator?.Equals("empty") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = (ReadEmpty)JsonSerializer.Deserialize(ref utf8JsonReaderReadEmpty, typeof(ReadEmpty), jsonSerializerOptions)!;
                        }

                        // The JSON string "error" selects the ReadFailed type.
                        if (discriminator?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = (ReadFailed)JsonSerializer.Deserialize(ref utf8JsonReaderReadFailed, typeof(ReadFailed), jsonSerializerOptions)!;
                        }

                        // If kind occurs more than once at the top level, each occurrence
                        // deserializes its own variant here, so several locals can end up set. The
                        // return order further down decides which of them is used.
                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkNotifyDeviceList = utf8JsonReader;
                            readOkNotifyDeviceList = (ReadOkNotifyDeviceList)JsonSerializer.Deserialize(ref utf8JsonReaderReadOkNotifyDeviceList, typeof(ReadOkNotifyDeviceList), jsonSerializerOptions)!;
                        }

                    }
                }
            }

            // This second pass moves the real reader to the closing token of the value, which is
            // where System.Text.Json expects a converter to leave it. Only kind is parsed; every
            // other property is passed over.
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
                            // A null kind leaves the option unset, which leads to the
                            // ArgumentException below. An unrecognized string such as "OK" throws
                            // JsonException at once.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeNotifyDeviceList.KindEnum?>(ReadOutcomeNotifyDeviceList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // For example, {"data":1} has no kind property, so this throws ArgumentException with
            // parameter name kind rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeNotifyDeviceList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeNotifyDeviceList.");

            // Variants are checked in the fixed order denied, empty, failed, ok. For
            // {"kind":"empty"} only readEmpty was filled, so the second test builds the result
            // from it.
            if(readDenied != null)
                return new ReadOutcomeNotifyDeviceList(readDenied);

            if(readEmpty != null)
                return new ReadOutcomeNotifyDeviceList(readEmpty);

            if(readFailed != null)
                return new ReadOutcomeNotifyDeviceList(readFailed);

            if(readOkNotifyDeviceList != null)
                return new ReadOutcomeNotifyDeviceList(readOkNotifyDeviceList);

            // This is reached when kind was valid but no variant local holds a non-null value.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="ReadOutcomeNotifyDeviceList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeNotifyDeviceList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeNotifyDeviceList readOutcomeNotifyDeviceList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Each set variant writes into this one object rather than into a nested object of its
            // own.
            writer.WriteStartObject();

            // The converter used is the first entry in jsonSerializerOptions.Converters whose
            // CanConvert accepts the variant's runtime type. Enumerable.First throws
            // InvalidOperationException if none matches, and the cast throws InvalidCastException
            // if the first match is a different converter type.
            if(readOutcomeNotifyDeviceList.ReadOkNotifyDeviceList != null)
            {
                ((ReadOkNotifyDeviceListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyDeviceList.ReadOkNotifyDeviceList.GetType()))).WriteProperties(writer, readOutcomeNotifyDeviceList.ReadOkNotifyDeviceList, jsonSerializerOptions);
            }
            // Each variant is tested on its own. If the public setters have filled more than one,
            // all of them write into the same object in the order ok, empty, failed, denied, and
            // if none is set the output is {}.
            if(readOutcomeNotifyDeviceList.ReadEmpty != null)
            {
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyDeviceList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeNotifyDeviceList.ReadEmpty, jsonSerializerOptions);
            }
            if(readOutcomeNotifyDeviceList.ReadFailed != null)
            {
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyDeviceList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeNotifyDeviceList.ReadFailed, jsonSerializerOptions);
            }
            if(readOutcomeNotifyDeviceList.ReadDenied != null)
            {
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeNotifyDeviceList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeNotifyDeviceList.ReadDenied, jsonSerializerOptions);
            }

            // This converter's own WriteProperties is empty, so it writes no kind property itself;
            // any output inside the braces comes from the variant converters above.
            WriteProperties(writer, readOutcomeNotifyDeviceList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the <see cref="ReadOutcomeNotifyDeviceList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeNotifyDeviceList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeNotifyDeviceList readOutcomeNotifyDeviceList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
