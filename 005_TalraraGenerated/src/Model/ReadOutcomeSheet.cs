/*
 * Represents the outcome of reading a sheet as a wrapper whose internal constructors each fill one
 * of four results: a successful sheet, an empty read, a failure or a denial.
 * ReadOutcomeSheetJsonConverter.Read first scans a copy of the reader for the top-level "kind"
 * property. For the matching kind, it deserializes the whole object again as that variant from a
 * second copy still on the opening token. It then walks the real reader to the closing token,
 * validating "kind" along the way. Write flattens the chosen variant's fields into one JSON object
 * by delegating to that variant's converter from the serializer options. The KindEnum helpers map
 * between the four wire strings and enum members.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Because the constructors are internal, outside code normally gets an instance from the
    /// converter's Read. The public setters still let callers assign any of the four variant
    /// properties afterwards.
    /// </summary>
    public class ReadOutcomeSheet : IValidatableObject
    {
        /// <summary>
        /// Each constructor sets only its own variant and leaves the other three null. Write emits
        /// fields for every non-null variant, so a single set property yields a single variant's
        /// fields.
        /// </summary>
        internal ReadOutcomeSheet(ReadOkSheet readOkSheet)
        {
            ReadOkSheet = readOkSheet;
        }

        internal ReadOutcomeSheet(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeSheet(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeSheet(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. A null value throws NullReferenceException, and
        /// any unknown string throws NotImplementedException. For example, "ok" gives KindEnum.Ok
        /// but "OK" throws.
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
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
        /// Uses the same matching as KindEnumFromString, but an unknown string returns null instead
        /// of throwing, so the converter can turn it into a JsonException. A null argument still
        /// throws NullReferenceException.
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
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
        /// Each KindEnum member maps to its JSON string.
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Reached only for values outside the four named members. One example is
            // default(KindEnum), which is 0 because numbering starts at 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// The converter below does not use these attribute names. It writes the set variant's own
        /// properties flat into the object instead of nesting them under "ReadOkSheet" and similar
        /// keys.
        /// </summary>
        [JsonPropertyName("ReadOkSheet")]
        public ReadOkSheet ReadOkSheet { get; set; }

        [JsonPropertyName("ReadEmpty")]
        public ReadEmpty ReadEmpty { get; set; }

        [JsonPropertyName("ReadFailed")]
        public ReadFailed ReadFailed { get; set; }

        [JsonPropertyName("ReadDenied")]
        public ReadDenied ReadDenied { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        public override string ToString()
        {
            // Only the class name and empty braces are printed, so the output never shows which
            // variant is set.
            var sb = new StringBuilder();
            sb.Append("class ReadOutcomeSheet {\n");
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
            // BaseValidate yields no results, so validating this wrapper reports no errors
            // whichever variants are set.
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
        /// Members are numbered from 1, so the zero value is not a named kind and
        /// KindEnumToJsonValue throws for it.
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
    /// A <see cref="JsonConverter"/> for <see cref="ReadOutcomeSheet"/>.
    /// </summary>
    public class ReadOutcomeSheetJsonConverter : JsonConverter<ReadOutcomeSheet>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeSheetJsonConverter"/> class.
        /// </summary>
        public ReadOutcomeSheetJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeSheet"/>
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomeSheet Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. A property belongs to this object when its
            // depth is one more, and the end token at this same depth stops a scan. Example: in
            // {"kind":"ok","a":{"kind":"x"}} the outer kind is at depth 1 and is used, while the
            // inner one at depth 2 is skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted here; a scalar or null token throws before
            // anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind stays unset unless a string "kind" property is found at the top level. The four
            // variant slots are filled only by the discriminator pass below.
            Option<ReadOutcomeSheet.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkSheet readOkSheet = null;

            // Utf8JsonReader is a struct, so this assignment copies the reader's position.
            // Scanning the copy leaves utf8JsonReader on the opening token for the variant
            // deserialization and for the second pass.
            Utf8JsonReader discriminatorReader = utf8JsonReader;
            while (discriminatorReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && discriminatorReader.TokenType == JsonTokenType.EndObject && currentDepth == discriminatorReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && discriminatorReader.TokenType == JsonTokenType.EndArray && currentDepth == discriminatorReader.CurrentDepth)
                    break;

                if (discriminatorReader.TokenType == JsonTokenType.PropertyName && currentDepth == discriminatorReader.CurrentDepth - 1)
                {
                    var propertyName = discriminatorReader.GetString();
                    // Moves onto the property's value. If that value is an object or array, later
                    // iterations walk into it, and the depth check ignores its inner property
                    // names.
                    discriminatorReader.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // GetString throws InvalidOperationException if kind holds a number,
                        // boolean, object or array. A JSON null returns null and matches no
                        // variant.
                        var value = discriminatorReader.GetString();

                        // These are independent checks, not else-ifs. If the object repeats "kind"
                        // with different values, more than one slot can be filled, and the return
                        // order below picks one.
                        if (value?.Equals("denied") ?? false)
                        {
                            // This copy comes from the untouched outer reader, so the variant
                            // deserializes the whole object from its opening token, including the
                            // "kind" property itself.
                            Utf8JsonReader readDeniedReader = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref readDeniedReader, jsonSerializerOptions);
                        }
                        if (value?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader readEmptyReader = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref readEmptyReader, jsonSerializerOptions);
                        }
                        if (value?.Equals("error") ?? false)
                        {
                            Utf8JsonReader readFailedReader = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref readFailedReader, jsonSerializerOptions);
                        }
                        if (value?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader readOkSheetReader = utf8JsonReader;
                            readOkSheet = JsonSerializer.Deserialize<ReadOkSheet>(ref readOkSheetReader, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The second pass runs on the real reader. It validates kind and advances to the
            // object's closing token, where a JsonConverter must leave the reader when Read
            // returns.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string kindRawValue = utf8JsonReader.GetString();
                            // A JSON null kind is skipped here, which leaves kind unset so the
                            // required check below throws.
                            if (kindRawValue != null)
                            {
                                ReadOutcomeSheet.KindEnum? kindRawValueEnumNullable = ReadOutcomeSheet.KindEnumFromStringOrDefault(kindRawValue);
                                // An unrecognised string such as "partial" becomes a JsonException
                                // here rather than a NotImplementedException.
                                if (kindRawValueEnumNullable == null)
                                    throw new JsonException();

                                kind = new Option<ReadOutcomeSheet.KindEnum?>(kindRawValueEnumNullable);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing or null kind ends deserialization with an ArgumentException, not a
            // JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeSheet.", nameof(kind));
            

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeSheet.");
            

            // Slots are checked in a fixed order: denied, empty, error, then ok. With a single
            // valid kind only one slot is filled, so the order matters only when several are.
            if (readDenied != null)
                return new ReadOutcomeSheet(readDenied);
            if (readEmpty != null)
                return new ReadOutcomeSheet(readEmpty);
            if (readFailed != null)
                return new ReadOutcomeSheet(readFailed);
            if (readOkSheet != null)
                return new ReadOutcomeSheet(readOkSheet);
            throw new JsonException();

        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeSheet"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeSheet readOutcomeSheet, JsonSerializerOptions jsonSerializerOptions)
        {
            // Opens one object and lets each non-null variant's converter write its fields into
            // it, so the JSON is flat. A null readOutcomeSheet throws NullReferenceException on
            // the first property access.
            writer.WriteStartObject();

            // The converter used is the first entry in jsonSerializerOptions.Converters whose
            // CanConvert accepts the variant's runtime type. First throws
            // InvalidOperationException if none matches, and the cast throws InvalidCastException
            // if the first match is a different converter class, so registration order matters.
            if (readOutcomeSheet.ReadOkSheet != null)
                ((ReadOkSheetJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheet.ReadOkSheet.GetType()))).WriteProperties(writer, readOutcomeSheet.ReadOkSheet, jsonSerializerOptions);
            if (readOutcomeSheet.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheet.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeSheet.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeSheet.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheet.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeSheet.ReadFailed, jsonSerializerOptions);
            if (readOutcomeSheet.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheet.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeSheet.ReadDenied, jsonSerializerOptions);
            // Adds this wrapper's own properties. It writes none, so the object holds only the
            // variant's fields.
            WriteProperties(writer, readOutcomeSheet, jsonSerializerOptions);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeSheet"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeSheet readOutcomeSheet, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
