/*
 * Represents the result of listing unit type names as one of four variants, ReadOkUnitTypeList,
 * ReadEmpty, ReadFailed or ReadDenied, selected by the JSON "kind" value. Reading happens in two
 * passes. A copy of the reader first finds "kind" and deserializes the whole object as the
 * matching variant. Then the caller's reader is advanced to the closing token while "kind" is
 * parsed and checked. Writing emits one JSON object whose contents come from the registered
 * converters of the non-null variants. The KindEnum helpers convert between members and the
 * lowercase strings denied, ok, empty and error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// List all unit type names.
    /// </summary>
    public class ReadOutcomeUnitTypeList : IValidatableObject
    {
        /// <summary>
        /// Used by Read when kind is "ok"; sets ReadOkUnitTypeList and leaves the other three
        /// variants null.
        /// </summary>
        internal ReadOutcomeUnitTypeList(ReadOkUnitTypeList readOkUnitTypeList)
        {
            ReadOkUnitTypeList = readOkUnitTypeList;
        }

        /// <summary>
        /// Sets only ReadEmpty, for kind "empty".
        /// </summary>
        internal ReadOutcomeUnitTypeList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Sets only ReadFailed, for kind "error".
        /// </summary>
        internal ReadOutcomeUnitTypeList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Sets only ReadDenied, for kind "denied".
        /// </summary>
        internal ReadOutcomeUnitTypeList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // Exact, case-sensitive matching: "Error" is not "error" and leads to the throw.
            // Passing null throws NullReferenceException at this call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Anything unmatched, e.g. "", raises NotImplementedException.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value.ToString()}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Like KindEnumFromString, but returns null for unmatched strings; Read converts that
            // null into JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Null means the string is none of the four wire values.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Reverse mapping from each named member to its wire string.
            if (value == KindEnum.Denied)
                return "denied";
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Hit by values outside the named members, such as (KindEnum)0, the default, since
            // numbering starts at 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// The "ok" result. The public setters allow several variants to be non-null together, and
        /// Write then includes the fields of all of them.
        /// </summary>
        public ReadOkUnitTypeList ReadOkUnitTypeList { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Returns only the class name with empty braces; variant data is not shown.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeUnitTypeList {\n");
            sb.Append("}\n");
            return sb.ToString();
        }


        /// To validate all properties of the instance
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Forwards to BaseValidate, which yields no results, so validation always passes.
            return BaseValidate(validationContext);
        }

        /// To validate all properties of the instance
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Ends enumeration immediately with no results.
            yield break;
        }
        /// <summary>
        /// An enumeration.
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
    /// A Json converter for type <see cref="ReadOutcomeUnitTypeList" />
    /// </summary>
    public class ReadOutcomeUnitTypeListJsonConverter : JsonConverter<ReadOutcomeUnitTypeList>
    {
        /// <summary>
        /// Returns the ReadOutcomeUnitTypeList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeUnitTypeList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Captured so the loops can tell this object's own properties (depth + 1) and its
            // closing token (same depth) from nested content.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start passes this check but contains no property names at depth + 1, so it
            // ends in ArgumentException because kind is missing.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            // Stays unset unless the second pass reads a recognised kind string.
            Option<ReadOutcomeUnitTypeList.KindEnum?> kind = default;


            // Filled by the look-ahead pass. The final checks prefer denied, then empty, then
            // error, then ok when more than one is set.
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkUnitTypeList readOkUnitTypeList = null;


            // Struct copies: reading through them leaves the caller's reader positioned on the
            // start token.
            Utf8JsonReader utf8JsonReaderOuterObject = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            // Look-ahead pass: search the whole object for "kind", wherever it appears among the
            // properties.
            while (utf8JsonReaderDiscriminator.Read())
            {
                // Ends the scan at the closing token of the starting object, identified by the
                // starting depth.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only this object's own properties are considered; a "kind" in a nested object is
                // skipped.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
                {
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();
                    // Advance to the value token so GetString returns the kind text.
                    utf8JsonReaderDiscriminator.Read();

                    if (discriminator?.Equals("kind") == true)
                    {
                        // GetString throws InvalidOperationException for a number, boolean or
                        // structure in place of the kind string.
                        switch (utf8JsonReaderDiscriminator.GetString())
                        {
                            // Each branch rewinds the outer copy to the start token, so the
                            // variant is deserialized from the whole object rather than from the
                            // middle.
                            case "denied":
                                utf8JsonReaderOuterObject = utf8JsonReader;
                                readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderOuterObject, jsonSerializerOptions);
                                break;
                            case "empty":
                                utf8JsonReaderOuterObject = utf8JsonReader;
                                readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderOuterObject, jsonSerializerOptions);
                                break;
                            case "error":
                                utf8JsonReaderOuterObject = utf8JsonReader;
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderOuterObject, jsonSerializerOptions);
                                break;
                            case "ok":
                                utf8JsonReaderOuterObject = utf8JsonReader;
                                readOkUnitTypeList = JsonSerializer.Deserialize<ReadOkUnitTypeList>(ref utf8JsonReaderOuterObject, jsonSerializerOptions);
                                break;
                            // No variant is chosen for an unknown kind; the second pass raises
                            // JsonException for it.
                            default:
                                break;
                        }
                    }
                }
            }

            // Walks the caller's reader to the closing token, as a converter's Read must, and
            // parses kind on the way so a missing or unknown value is rejected.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A null kind leaves the Option unset, which produces
                            // ArgumentException below. An unknown string throws JsonException
                            // here.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeUnitTypeList.KindEnum?>(ReadOutcomeUnitTypeList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;

                        default:
                            break;
                    }
                }
            }

            // Example: {"names": ["a"]} lacks kind and ends here with ArgumentException.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeUnitTypeList.", nameof(kind));

            // Guards against a kind that is set without a value.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeUnitTypeList.");

            // Example: kinds "ok" then "error" in one object fill two variants; error wins, since
            // it is tested before ok.
            if (readDenied != null)
                return new ReadOutcomeUnitTypeList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeUnitTypeList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeUnitTypeList(readFailed);

            if (readOkUnitTypeList != null)
                return new ReadOutcomeUnitTypeList(readOkUnitTypeList);

            // Occurs when kind was valid but the variant deserializer produced null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the ReadOutcomeUnitTypeList to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeUnitTypeList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeUnitTypeList readOutcomeUnitTypeList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Opens the single output object. Every variant converter writes through
            // WriteProperties inside it instead of nesting its own object.
            writer.WriteStartObject();

            if (readOutcomeUnitTypeList.ReadOkUnitTypeList != null)
            {
                // Picks the first registered converter whose CanConvert accepts the runtime type
                // and casts it. First throws InvalidOperationException if none is registered, and
                // the cast fails with InvalidCastException if another converter matches earlier.
                ReadOkUnitTypeListJsonConverter converter = (ReadOkUnitTypeListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeUnitTypeList.ReadOkUnitTypeList.GetType()));
                converter.WriteProperties(writer, readOutcomeUnitTypeList.ReadOkUnitTypeList, jsonSerializerOptions);
            }
            if (readOutcomeUnitTypeList.ReadEmpty != null)
            {
                // Variants are emitted in the order ok, empty, failed, denied, skipping null ones.
                ReadEmptyJsonConverter converter = (ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeUnitTypeList.ReadEmpty.GetType()));
                converter.WriteProperties(writer, readOutcomeUnitTypeList.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeUnitTypeList.ReadFailed != null)
            {
                ReadFailedJsonConverter converter = (ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeUnitTypeList.ReadFailed.GetType()));
                converter.WriteProperties(writer, readOutcomeUnitTypeList.ReadFailed, jsonSerializerOptions);
            }
            if (readOutcomeUnitTypeList.ReadDenied != null)
            {
                ReadDeniedJsonConverter converter = (ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeUnitTypeList.ReadDenied.GetType()));
                converter.WriteProperties(writer, readOutcomeUnitTypeList.ReadDenied, jsonSerializerOptions);
            }

            // Invoked after all variant fields, immediately before the object is closed.
            WriteProperties(writer, readOutcomeUnitTypeList, jsonSerializerOptions);
            writer.WriteEndObject();
        }


        /// <summary>
        /// Serializes the properties of ReadOutcomeUnitTypeList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeUnitTypeList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeUnitTypeList readOutcomeUnitTypeList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
