/*
 * Represents the outcome of reading a list of sheets as a wrapper whose internal constructors each
 * fill one of four results: a successful list, an empty read, a failure or a denial. It uses the
 * same two-pass JSON scheme as ReadOutcomeSheet. A copy of the reader finds the top-level "kind"
 * string and deserializes the matching variant from the object's start. The real reader is then
 * walked to the closing token while "kind" is checked against the four known strings. Write merges
 * the set variant's fields into one object through that variant's registered converter. The static
 * helpers convert between "denied", "ok", "empty" and "error" and KindEnum.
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
    /// Instances are normally produced by ReadOutcomeSheetListJsonConverter.Read, since every
    /// constructor is internal. The public setters can still change which variants are set.
    /// </summary>
    public class ReadOutcomeSheetList : IValidatableObject
    {
        /// <summary>
        /// Sets only the successful list; the other three properties stay null, which is how Write
        /// tells which variant's fields to emit.
        /// </summary>
        internal ReadOutcomeSheetList(ReadOkSheetList readOkSheetList)
        {
            ReadOkSheetList = readOkSheetList;
        }

        internal ReadOutcomeSheetList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeSheetList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeSheetList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// The match is exact and case-sensitive. A null value throws NullReferenceException, and
        /// anything that names no kind throws NotImplementedException.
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
        /// Returns null instead of throwing for an unknown string, so the converter can raise a
        /// JsonException for it. A null argument still throws NullReferenceException because Equals
        /// is called on it.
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
        /// Inverse of KindEnumFromString. Example: KindEnum.Empty gives "empty", and passing the
        /// result back through KindEnumFromString returns KindEnum.Empty.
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

            // Only values that are not one of the four members get here, such as 0 or any other
            // integer cast to KindEnum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// The converter ignores these attribute names and writes the set variant's properties
        /// directly into the outer object.
        /// </summary>
        [JsonPropertyName("ReadOkSheetList")]
        public ReadOkSheetList ReadOkSheetList { get; set; }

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
            // The result contains only the class name and empty braces, so the output never shows
            // which variant is set.
            var sb = new StringBuilder();
            sb.Append("class ReadOutcomeSheetList {\n");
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
            // The call goes through BaseValidate, which yields nothing, so this object never
            // reports a validation error.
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
        /// Numbering starts at 1, so default(KindEnum) is 0 and has no JSON string.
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
    /// A <see cref="JsonConverter"/> for <see cref="ReadOutcomeSheetList"/>.
    /// </summary>
    public class ReadOutcomeSheetListJsonConverter : JsonConverter<ReadOutcomeSheetList>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadOutcomeSheetListJsonConverter"/> class.
        /// </summary>
        public ReadOutcomeSheetListJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeSheetList"/>
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomeSheetList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Used to tell this object's own properties, one level deeper, from nested ones, and
            // to recognise this object's own end token. For a root object the depth is 0 and its
            // properties are at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A non-container token such as a string or null is rejected with JsonException before
            // any reading starts.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // An Option that is still unset means no usable "kind" was seen. The four variant
            // locals stay null unless the first pass matches their kind string.
            Option<ReadOutcomeSheetList.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkSheetList readOkSheetList = null;

            // Copying the struct reader gives an independent cursor, so the look-ahead pass does
            // not move utf8JsonReader off its opening token.
            Utf8JsonReader discriminatorReader = utf8JsonReader;
            while (discriminatorReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && discriminatorReader.TokenType == JsonTokenType.EndObject && currentDepth == discriminatorReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && discriminatorReader.TokenType == JsonTokenType.EndArray && currentDepth == discriminatorReader.CurrentDepth)
                    break;

                // Property names inside nested objects fail this depth check, so a "kind" key
                // inside a child object cannot pick the variant.
                if (discriminatorReader.TokenType == JsonTokenType.PropertyName && currentDepth == discriminatorReader.CurrentDepth - 1)
                {
                    var propertyName = discriminatorReader.GetString();
                    // Steps onto the property value. A nested value is then walked token by token
                    // by the loop, not skipped in one step.
                    discriminatorReader.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // A non-string value makes GetString throw InvalidOperationException,
                        // while JSON null yields null and selects no variant.
                        var value = discriminatorReader.GetString();

                        // Each value is compared separately, so a duplicate "kind" key with
                        // another value can fill a second slot, and the return order below decides
                        // between them.
                        if (value?.Equals("denied") ?? false)
                        {
                            // Taken from the outer reader rather than discriminatorReader, so the
                            // variant sees the full object from its first token, including "kind".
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
                            Utf8JsonReader readOkSheetListReader = utf8JsonReader;
                            readOkSheetList = JsonSerializer.Deserialize<ReadOkSheetList>(ref readOkSheetListReader, jsonSerializerOptions);
                        }
                    }
                }
            }

            // This pass moves the caller's reader to the matching EndObject or EndArray, which the
            // serializer expects once Read returns, and along the way checks kind.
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
                            // For "kind": null, nothing is stored, so kind stays unset and the
                            // required check below fails.
                            if (kindRawValue != null)
                            {
                                ReadOutcomeSheetList.KindEnum? kindRawValueEnumNullable = ReadOutcomeSheetList.KindEnumFromStringOrDefault(kindRawValue);
                                // An unrecognised kind string, for example "partial", fails here
                                // with JsonException.
                                if (kindRawValueEnumNullable == null)
                                    throw new JsonException();

                                kind = new Option<ReadOutcomeSheetList.KindEnum?>(kindRawValueEnumNullable);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing kind, or one that was JSON null, throws ArgumentException naming kind.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeSheetList.", nameof(kind));
            

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeSheetList.");
            

            // The first non-null slot wins, in the order denied, empty, error, ok. Normally only
            // the slot matching kind is non-null.
            if (readDenied != null)
                return new ReadOutcomeSheetList(readDenied);
            if (readEmpty != null)
                return new ReadOutcomeSheetList(readEmpty);
            if (readFailed != null)
                return new ReadOutcomeSheetList(readFailed);
            if (readOkSheetList != null)
                return new ReadOutcomeSheetList(readOkSheetList);
            throw new JsonException();

        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeSheetList"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeSheetList readOutcomeSheetList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Produces a single flat object. Each non-null variant adds its own fields, and a null
            // readOutcomeSheetList throws NullReferenceException at the first property access.
            writer.WriteStartObject();

            // Looks up the first converter in the options that can convert the variant's runtime
            // type and casts it to ReadOkSheetListJsonConverter. No match throws
            // InvalidOperationException, and a match of another converter class throws
            // InvalidCastException.
            if (readOutcomeSheetList.ReadOkSheetList != null)
                ((ReadOkSheetListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheetList.ReadOkSheetList.GetType()))).WriteProperties(writer, readOutcomeSheetList.ReadOkSheetList, jsonSerializerOptions);
            if (readOutcomeSheetList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheetList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeSheetList.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeSheetList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheetList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeSheetList.ReadFailed, jsonSerializerOptions);
            if (readOutcomeSheetList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheetList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeSheetList.ReadDenied, jsonSerializerOptions);
            // This wrapper contributes no properties of its own, so only variant fields appear
            // between the braces.
            WriteProperties(writer, readOutcomeSheetList, jsonSerializerOptions);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeSheetList"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeSheetList readOutcomeSheetList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
