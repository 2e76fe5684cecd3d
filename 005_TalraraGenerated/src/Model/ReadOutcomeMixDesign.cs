/*
 * Wraps one read result for mix designs as one of four payloads (ok, empty, failed or denied) and
 * carries the JSON converter that reads and writes it as a single flat object. Reading happens in
 * two passes: a copied reader finds the top-level "kind" and has the matching payload type
 * deserialize the whole object, then the caller's reader is advanced to the closing token while
 * "kind" is checked against KindEnum. Writing puts the properties of every non-null payload,
 * produced by that payload's own converter, into one shared object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model 
{
    /// <summary>
    /// Response model for ReadOutcomeMixDesign
    /// </summary>
    public class ReadOutcomeMixDesign : IValidatableObject
    { 

        /// <summary>
        /// Every internal constructor sets a single payload property and leaves the rest null; only
        /// Read selects among them.
        /// </summary>
        internal ReadOutcomeMixDesign(ReadOkMixDesign readOkMixDesign)
        {
            ReadOkMixDesign = readOkMixDesign;
        }

        /// <summary>
        /// Used by Read only when the denied slot is empty.
        /// </summary>
        internal ReadOutcomeMixDesign(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Read picks this after the denied and empty slots turn out null.
        /// </summary>
        internal ReadOutcomeMixDesign(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Denied is checked first in Read, so this one wins if its payload is present.
        /// </summary>
        internal ReadOutcomeMixDesign(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }




        /// <summary>
        /// Holds the values of this wrapper's own "kind" field. The variant payloads
        /// are told apart by raw string in the converter.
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
        public static KindEnum KindEnumFromString(string value)
        {
            // Exact ordinal matches only; "Ok" with a capital letter falls through to the throw,
            // and a null argument fails on this first Equals call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unrecognized input ends in NotImplementedException; the converter does not call this
            // method.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same table as KindEnumFromString, but an unmatched string yields null instead of
            // throwing; Read turns that null into a JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // For example, "denied " with a trailing space lands here.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Each defined member maps back to the string that KindEnumFromString accepts.
            // default(KindEnum) is 0, which is not a member, so it falls through to the throw.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Any value outside 1 to 4, such as (KindEnum)5, is rejected here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkMixDesign
        /// </summary>
        public ReadOkMixDesign? ReadOkMixDesign { get; set; }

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
            // Prints only the class name; payload contents do not appear.
            var sb = new StringBuilder();
            sb.Append("class ReadOutcomeMixDesign {\n");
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
            // Delegates to BaseValidate, which yields no results, so validation always passes.
            foreach(var x in BaseValidate(validationContext)) yield return x;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // The sequence ends immediately and reports no errors.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type ReadOutcomeMixDesign
    /// </summary>
    public class ReadOutcomeMixDesignJsonConverter : JsonConverter<ReadOutcomeMixDesign>
    {
        /// <summary>
        /// Returns a ReadOutcomeMixDesign from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeMixDesign Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The start token's depth, used to find the matching end token and to select
            // properties that sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array can start a value here; anything else throws at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Stored so that each loop closes only on the end token that matches this start.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Becomes set only in the second loop, and only with a recognized value.
            Client.Option<ReadOutcomeMixDesign.KindEnum?> kind = default;
            // Payload slots; at most the one named by each "kind" occurrence gets filled.
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkMixDesign? readOkMixDesign = null;

            // Copying the struct reader lets this pass look ahead without moving the caller's
            // reader, which must still sit on the start token for the payload reads below.
            Utf8JsonReader utf8JsonReaderOkMessageContent = utf8JsonReader;
            while (utf8JsonReaderOkMessageContent.Read())
            {
                // Stops at the brace that closes the starting object, not at one from a nested
                // object.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOkMessageContent.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOkMessageContent.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOkMessageContent.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOkMessageContent.CurrentDepth)
                    break;

                // A property name at the start depth plus one belongs directly to this object;
                // names inside nested values are skipped.
                if (utf8JsonReaderOkMessageContent.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOkMessageContent.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOkMessageContent.GetString();
                    // Steps onto the value token for the name just read.
                    utf8JsonReaderOkMessageContent.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // Yields null for a JSON null value, which matches no branch; a
                            // non-string value makes GetString throw InvalidOperationException.
                            string? kindRawValue = utf8JsonReaderOkMessageContent.GetString();

                            // Separate ifs; with one value at most one branch runs.
                            if (kindRawValue?.Equals("denied") == true)
                            {
                                // A fresh copy of the caller's reader, still at the start token,
                                // so the payload receives the complete object.
                                Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                                // Reads with the same options, so whatever converter those options
                                // give ReadDenied is used; the advanced copy is then dropped.
                                readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderDenied, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("empty") == true)
                            {
                                Utf8JsonReader utf8JsonReaderEmpty = utf8JsonReader;
                                readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderEmpty, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("error") == true)
                            {
                                Utf8JsonReader utf8JsonReaderError = utf8JsonReader;
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderError, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("ok") == true)
                            {
                                Utf8JsonReader utf8JsonReaderOk = utf8JsonReader;
                                readOkMixDesign = JsonSerializer.Deserialize<ReadOkMixDesign>(ref utf8JsonReaderOk, jsonSerializerOptions);
                            }

                            // A repeated "kind" runs this case again, and each value fills its own
                            // slot.
                            break;
                        default:
                            // Non-"kind" properties are left to the payload deserializers.
                            break;
                    }
                }
            }

            // Moves the caller's reader to the closing token, which is where a converter must
            // leave it, and parses "kind" for validation.
            while (utf8JsonReader.Read())
            {
                // Same depth-matched exit as in the first pass.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct properties are examined, as in the first pass.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advance to the value of this property.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // Read again, this time to produce the enum value.
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null skips the mapping, so kind stays unset and the required
                            // check fails.
                            if (kindRawValue != null)
                            {
                                // Maps the text without throwing; the null check below turns an
                                // unknown value into a JSON error.
                                ReadOutcomeMixDesign.KindEnum? localVarKind = ReadOutcomeMixDesign.KindEnumFromStringOrDefault(kindRawValue);
                                // An unknown value aborts deserialization with JsonException.
                                if (localVarKind == null)
                                    throw new JsonException();

                                // Option records that the property was present.
                                kind = new Client.Option<ReadOutcomeMixDesign.KindEnum?>(localVarKind);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }


            // Thrown when no direct "kind" was found; an array never has one, so it always ends
            // here.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeMixDesign.", nameof(kind));

            // Guards against a present but null kind before any payload is chosen.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeMixDesign.");



            // First non-null slot wins, in the order denied, empty, failed, ok.
            if (readDenied != null)
                return new ReadOutcomeMixDesign(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeMixDesign(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeMixDesign(readFailed);

            if (readOkMixDesign != null)
                return new ReadOutcomeMixDesign(readOkMixDesign);

            // All slots are null even though "kind" validated.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the object to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeMixDesign"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeMixDesign readOutcomeMixDesign, JsonSerializerOptions jsonSerializerOptions)
        {
            // The single output object that all payload properties share.
            writer.WriteStartObject();

            // Finds the first converter in the options that can convert the runtime type and casts
            // it to ReadOkMixDesignJsonConverter. First throws InvalidOperationException if none
            // can, and the cast throws InvalidCastException if a different converter is found
            // first.
            if (readOutcomeMixDesign.ReadOkMixDesign != null)
                ((ReadOkMixDesignJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMixDesign.ReadOkMixDesign.GetType()))).WriteProperties(writer, readOutcomeMixDesign.ReadOkMixDesign, jsonSerializerOptions);
            // Each present payload is written in turn: ok, then empty, failed and denied.
            if (readOutcomeMixDesign.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMixDesign.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeMixDesign.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeMixDesign.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMixDesign.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeMixDesign.ReadFailed, jsonSerializerOptions);
            if (readOutcomeMixDesign.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMixDesign.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeMixDesign.ReadDenied, jsonSerializerOptions);

            // The wrapper adds no properties of its own, so only payload fields appear.
            WriteProperties(writer, readOutcomeMixDesign, jsonSerializerOptions);
            // Closes the object opened at the start of Write.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the properties of json object to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeMixDesign"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeMixDesign readOutcomeMixDesign, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
