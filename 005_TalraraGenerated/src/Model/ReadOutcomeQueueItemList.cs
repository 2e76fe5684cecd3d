/*
 * Holds the result of reading a queue item list as one of four variants: a list result, an empty
 * result, a failure or a denial. Each internal constructor fills exactly one matching nullable
 * property. The converter's Read makes two passes over the same JSON object. The first, on a
 * copied reader, finds "kind" and deserializes the whole object as the named variant. The second
 * moves the caller's reader to the end while checking that "kind" exists and is known. Write
 * flattens each set variant's fields into one object through converters found in the serializer
 * options, and the KindEnum helpers translate between enum and string.
 */
#nullable enable

using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeQueueItemList
    /// </summary>
    public class ReadOutcomeQueueItemList : IValidatableObject
    {
        /// <summary>
        /// Chosen by the converter for kind "ok". The other three properties stay null.
        /// </summary>
        internal ReadOutcomeQueueItemList(ReadOkQueueItemList readOkQueueItemList)
        {
            this.ReadOkQueueItemList = readOkQueueItemList;
        }

        internal ReadOutcomeQueueItemList(ReadEmpty readEmpty)
        {
            this.ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Chosen for kind "error". The variant type is named ReadFailed, not after its JSON
        /// spelling.
        /// </summary>
        internal ReadOutcomeQueueItemList(ReadFailed readFailed)
        {
            this.ReadFailed = readFailed;
        }

        /// <summary>
        /// Chosen for kind "denied". This variant has the highest priority in the converter's final
        /// selection.
        /// </summary>
        internal ReadOutcomeQueueItemList(ReadDenied readDenied)
        {
            this.ReadDenied = readDenied;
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


        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static ReadOutcomeQueueItemList.KindEnum KindEnumFromString(string value)
        {
            // Each test is an ordinal, case-sensitive string.Equals, so only the exact lowercase
            // spellings match. Calling Equals on a null value throws NullReferenceException.
            if (value.Equals("denied"))
                return ReadOutcomeQueueItemList.KindEnum.Denied;
            // Any string other than "denied", "ok", "empty" or "error" lands here.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unrecognised text raises NotImplementedException, not JsonException. The converter
            // uses the OrDefault form so it can raise a JSON error instead.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="KindEnum"/>?</returns>
        public static ReadOutcomeQueueItemList.KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same four exact comparisons as KindEnumFromString, but a mismatch returns null
            // rather than throwing.
            if (value.Equals("denied"))
                return ReadOutcomeQueueItemList.KindEnum.Denied;
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // For example, "EMPTY" or "failed" ends here with null, which the converter turns into
            // a JsonException.
            return null;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/> to String
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="string"/></returns>
        public static string KindEnumToJsonValue(ReadOutcomeQueueItemList.KindEnum value)
        {
            // Each member has a JSON spelling. Any other numeric value cast to KindEnum reaches
            // the throw.
            if (value == ReadOutcomeQueueItemList.KindEnum.Denied)
                return "denied";

            // Mapping back from the enum gives the same spellings the parsers accept, so "empty"
            // becomes Empty (3) and then "empty" again.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkQueueItemList
        /// </summary>
        public ReadOkQueueItemList? ReadOkQueueItemList { get; set; }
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
            // Only the class name and empty braces are produced. The variant properties are not
            // included, so all instances print identically.
            var sb = new System.Text.StringBuilder();
            sb.Append("class ReadOutcomeQueueItemList {\n");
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
            // This is reachable only through the IValidatableObject interface and delegates to
            // BaseValidate.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // The iterator yields nothing, so validation never reports an error for any
            // combination of set or unset variants.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeQueueItemList" />
    /// </summary>
    public class ReadOutcomeQueueItemListJsonConverter : JsonConverter<ReadOutcomeQueueItemList>
    {
        /// <summary>
        /// Returns a <see cref="ReadOutcomeQueueItemList"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ReadOutcomeQueueItemList? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token serves two purposes. A closing token at this depth
            // ends the value, and property names one level deeper are the object's own members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a string or null, is rejected
            // immediately.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The Option wrapper separates a "kind" that was never seen (IsSet false) from one
            // that was read.
            Option<ReadOutcomeQueueItemList.KindEnum?> kind = default;
            // Only the look-ahead pass assigns these variant locals. The second pass reads nothing
            // but kind.
            ReadOkQueueItemList? readOkQueueItemList = default;
            ReadEmpty? readEmpty = default;
            ReadFailed? readFailed = default;
            ReadDenied? readDenied = default;

            // Assigning the struct copies the reader's state. The look-ahead below advances the
            // copy only, leaving utf8JsonReader on the opening token for the later variant copies
            // and the second pass.
            Utf8JsonReader tempReader = utf8JsonReader;

            // This pass finds the discriminator before anything is built, since "kind" may appear
            // after other members and the variant type depends on it.
            while (tempReader.Read())
            {
                // The loop ends at the closing token at the starting depth. Closing tokens of
                // nested containers are deeper and do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && tempReader.TokenType == JsonTokenType.EndObject && currentDepth == tempReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && tempReader.TokenType == JsonTokenType.EndArray && currentDepth == tempReader.CurrentDepth)
                    break;

                // Only direct members are examined, so a nested "kind" at depth plus two is
                // ignored. An array input has no property names at depth plus one and never yields
                // a kind.
                if (tempReader.TokenType == JsonTokenType.PropertyName && currentDepth == tempReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = tempReader.GetString();
                    tempReader.Read();

                    // The scan continues after a match. A repeated "kind" with a different value
                    // deserializes a second variant, and the priority checks below decide between
                    // them.
                    if (localVarJsonPropertyName?.Equals("kind") == true)
                    {
                        // A JSON null gives a null discriminator and no branch runs. A non-string
                        // value such as a number makes GetString throw InvalidOperationException.
                        string? discriminator = tempReader.GetString();
                        
                        if (discriminator?.Equals("denied") == true)
                        {
                            // This copies the untouched reader, still on the opening token, so the
                            // whole object, "kind" included, is handed to the variant
                            // deserializer. Each branch makes its own fresh copy.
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
                            // The "error" spelling maps to the ReadFailed type, the only case
                            // where spelling and type name differ.
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkQueueItemList = utf8JsonReader;
                            // For "ok", the list-carrying variant is deserialized from the whole
                            // object.
                            readOkQueueItemList = JsonSerializer.Deserialize<ReadOkQueueItemList>(ref utf8JsonReaderReadOkQueueItemList, jsonSerializerOptions);
                        }
                    }
                }
            }

            // The caller's reader is advanced here to the closing token, where a converter's Read
            // must leave it. Otherwise the serializer would resume in the middle of this object.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // This moves onto the member's value. Nested objects or arrays are then walked
                    // token by token, and the depth test skips their contents.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "kind":
                            // If "kind" is JSON null, kindRawValue is null and kind stays unset,
                            // which later produces the "required" ArgumentException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomeQueueItemList.KindEnum? kindValue = ReadOutcomeQueueItemList.KindEnumFromStringOrDefault(kindRawValue);
                                // An unrecognised string, for example "Empty", throws
                                // JsonException here, while the first pass had simply built no
                                // variant for it.
                                if (kindValue == null)
                                    throw new JsonException();

                                kind = new Option<ReadOutcomeQueueItemList.KindEnum?>(kindValue);
                            }
                            break;
                        // All other members are ignored in this pass, since the variant
                        // deserialization already consumed them.
                        default:
                            break;
                    }
                }
            }

            // An absent "kind" raises ArgumentException rather than a JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeQueueItemList.", nameof(kind));

            if (kind.IsSet)
                if (kind.Value == null)
                    throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeQueueItemList.");

            // When several variants were deserialized, the first non-null in the order denied,
            // empty, error, ok is returned and the rest are dropped.
            if (readDenied != null)
                return new ReadOutcomeQueueItemList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeQueueItemList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeQueueItemList(readFailed);

            if (readOkQueueItemList != null)
                return new ReadOutcomeQueueItemList(readOkQueueItemList);

            // This is reached when no variant local was filled, for example when the matching
            // deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeQueueItemList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeQueueItemList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeQueueItemList readOutcomeQueueItemList, JsonSerializerOptions jsonSerializerOptions)
        {
            // The variant's members are written directly into this object, with no enclosing
            // property.
            writer.WriteStartObject();

            // This finds the first converter in the options whose CanConvert accepts the variant's
            // runtime type and casts it to the expected converter class. LINQ First throws
            // InvalidOperationException when none matches, and the cast throws
            // InvalidCastException if another converter matches first.
            if (readOutcomeQueueItemList.ReadOkQueueItemList != null)
                ((ReadOkQueueItemListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeQueueItemList.ReadOkQueueItemList.GetType()))).WriteProperties(writer, readOutcomeQueueItemList.ReadOkQueueItemList, jsonSerializerOptions);
            // Each non-null property is written in turn: ok, empty, failed, denied. Two set
            // properties would merge their members into one object.
            if (readOutcomeQueueItemList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeQueueItemList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeQueueItemList.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeQueueItemList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeQueueItemList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeQueueItemList.ReadFailed, jsonSerializerOptions);
            if (readOutcomeQueueItemList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeQueueItemList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeQueueItemList.ReadDenied, jsonSerializerOptions);

            // This call writes nothing, since the local WriteProperties has an empty body. Any
            // "kind" member in the output therefore comes from the variant's converter.
            WriteProperties(writer, readOutcomeQueueItemList, jsonSerializerOptions);
            // An instance with all four properties null serializes as {}.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeQueueItemList"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeQueueItemList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeQueueItemList readOutcomeQueueItemList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
