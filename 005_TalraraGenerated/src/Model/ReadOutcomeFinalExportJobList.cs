/*
 * Deserializes and serializes ReadOutcomeFinalExportJobList, a wrapper built around one of four
 * branch objects that a top-level "kind" string selects ("denied", "empty", "error", "ok"). Read
 * looks ahead with a reader copy to find "kind", deserializes the entire object as the matching
 * branch from a second copy on the start token, then drives the caller's reader to the end token
 * while validating "kind" with KindEnumFromStringOrDefault, and wraps the filled branch through
 * one of the internal constructors. Write flattens each set branch into one JSON object via the
 * branch converters in the serializer options. The static helpers map between the four strings and
 * KindEnum.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for <see cref="ReadOutcomeFinalExportJobList" />
    /// </summary>
    public class ReadOutcomeFinalExportJobListJsonConverter : JsonConverter<ReadOutcomeFinalExportJobList>
    {
        /// <inheritdoc />
        public override ReadOutcomeFinalExportJobList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token, used to match the closing token and to accept only
            // properties one level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a JSON null or a string,
            // throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Left default until a recognised "kind" is parsed in the second pass; the check after
            // the loops treats this default as unset.
            Option<ReadOutcomeFinalExportJobList.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkFinalExportJobList? readOkFinalExportJobList = null;

            // Utf8JsonReader is a struct, so this is a separate copy; advancing it does not move
            // the caller's reader off the start token.
            Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // Only direct children match: object start at depth 0, property name at depth 1,
                // so 0 == 1 - 1.
                if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();
                    // Steps from the property name onto its value token.
                    utf8JsonReaderOuter.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // A non-string "kind" value such as a number makes GetString throw
                        // InvalidOperationException; a JSON null gives null and matches no branch.
                        string? discriminator = utf8JsonReaderOuter.GetString();

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // A fresh copy of the caller's reader, still on the start token, so
                            // ReadDenied is deserialized from the complete object rather than from
                            // the tokens after "kind".
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions)!;
                        }
                        
                        // These four checks are separate ifs; one value matches at most one, but a
                        // repeated "kind" property runs the block again and can fill a second
                        // branch.
                        if (discriminator?.Equals("empty") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions)!;
                        }
                        
                        if (discriminator?.Equals("error") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions)!;
                        }
                        
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkFinalExportJobList = utf8JsonReader;
                            readOkFinalExportJobList = JsonSerializer.Deserialize<ReadOkFinalExportJobList>(ref utf8JsonReaderReadOkFinalExportJobList, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // Second pass over the same tokens with the caller's reader, which must end on the
            // closing token for the serializer to continue after this value.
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

                    if (propertyName == "kind")
                    {
                        string? kindRawValue = utf8JsonReader.GetString();
                        // A JSON null "kind" is skipped, leaving kind unset, so it is reported as
                        // missing below.
                        if (kindRawValue != null)
                        {
                            // Ordinal, case-sensitive lookup: "ok" gives Ok, while "OK" gives null
                            // and is rejected with JsonException.
                            ReadOutcomeFinalExportJobList.KindEnum? kindValue = ReadOutcomeFinalExportJobList.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Option<ReadOutcomeFinalExportJobList.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // Missing "kind" throws ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeFinalExportJobList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeFinalExportJobList.");

            // When several branches were filled, this order (denied, empty, error, ok) picks the
            // one returned.
            if (readDenied != null)
                return new ReadOutcomeFinalExportJobList(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeFinalExportJobList(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeFinalExportJobList(readFailed);

            if (readOkFinalExportJobList != null)
                return new ReadOutcomeFinalExportJobList(readOkFinalExportJobList);

            // Each of the four strings that KindEnumFromStringOrDefault accepts has its own
            // discriminator block above, so after a valid "kind" this is only reached if a branch
            // deserializer returned null.
            throw new JsonException();
        }

        /// <inheritdoc />
        public override void Write(Utf8JsonWriter writer, ReadOutcomeFinalExportJobList readOutcomeFinalExportJobList, JsonSerializerOptions jsonSerializerOptions)
        {
            // All set branches share this one object; none is nested under a property name.
            writer.WriteStartObject();

            // Takes the first converter in options.Converters whose CanConvert accepts the
            // branch's runtime type and casts it; Enumerable.First throws if there is none, and
            // the cast throws if the first match is a different converter. Order written: ok,
            // empty, error, denied.
            if (readOutcomeFinalExportJobList.ReadOkFinalExportJobList != null)
                ((ReadOkFinalExportJobListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeFinalExportJobList.ReadOkFinalExportJobList.GetType()))).WriteProperties(writer, readOutcomeFinalExportJobList.ReadOkFinalExportJobList, jsonSerializerOptions);
            if (readOutcomeFinalExportJobList.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeFinalExportJobList.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeFinalExportJobList.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeFinalExportJobList.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeFinalExportJobList.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeFinalExportJobList.ReadFailed, jsonSerializerOptions);
            if (readOutcomeFinalExportJobList.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeFinalExportJobList.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeFinalExportJobList.ReadDenied, jsonSerializerOptions);

            // The wrapper's own WriteProperties is empty, so no "kind" or other property is added
            // at this level.
            WriteProperties(writer, readOutcomeFinalExportJobList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeFinalExportJobList readOutcomeFinalExportJobList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }

    /// <summary>
    /// ReadOutcomeFinalExportJobList.
    /// </summary>
    [JsonConverter(typeof(ReadOutcomeFinalExportJobListJsonConverter))]
    public class ReadOutcomeFinalExportJobList : IValidatableObject
    {

        /// <summary>
        /// Internal constructors, so outside this assembly an instance comes from deserialization;
        /// each sets one branch and leaves the other three null, though the public setters can
        /// change that later.
        /// </summary>
        internal ReadOutcomeFinalExportJobList(ReadOkFinalExportJobList readOkFinalExportJobList)
        {
            ReadOkFinalExportJobList = readOkFinalExportJobList;
        }

        internal ReadOutcomeFinalExportJobList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeFinalExportJobList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeFinalExportJobList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        
        /// <summary>
        /// The discriminator value used to support inheritance if present.
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // string.Equals(string) is ordinal and case-sensitive, so only these exact lowercase
            // strings match; a null value throws NullReferenceException at this call.
            if (value.Equals("denied"))
                return KindEnum.Denied;
            
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unlike KindEnumFromStringOrDefault, an unknown string such as "Ok" or "" throws
            // NotImplementedException instead of returning null.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// The discriminator value used to support inheritance if present.
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same mapping as KindEnumFromString, but an unknown string gives null; the
            // converter's Read relies on that to turn a bad "kind" into JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;
            
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // For example "Denied" or "none" end here.
            return null;
        }
        
        /// <summary>
        /// The discriminator value used to support inheritance if present.
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Inverse of KindEnumFromString: KindEnumFromString("error") gives Error, and
            // KindEnumToJsonValue(Error) gives "error" back.
            if (value == KindEnum.Denied)
                return "denied";
            
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Reached for any number outside the four members, such as default(KindEnum), which is
            // 0 because the members start at 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// ReadOkFinalExportJobList.
        /// </summary>
        public ReadOkFinalExportJobList? ReadOkFinalExportJobList { get; set; }
        /// <summary>
        /// ReadEmpty.
        /// </summary>
        public ReadEmpty? ReadEmpty { get; set; }
        /// <summary>
        /// ReadFailed.
        /// </summary>
        public ReadFailed? ReadFailed { get; set; }
        /// <summary>
        /// ReadDenied.
        /// </summary>
        public ReadDenied? ReadDenied { get; set; }
        /// <summary>
        /// Defines Kind.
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

        /// <inheritdoc/>
        public override string ToString()
        {
            // Shows only the class name and braces, whichever branch is set.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeFinalExportJobList {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance.
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Explicit interface implementation, so it is reachable only through an
            // IValidatableObject reference; all work is passed to BaseValidate.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance.
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Yields no results, so every instance passes validation, including one with no branch
            // set or with several.
            yield break;
        }
    }
}
