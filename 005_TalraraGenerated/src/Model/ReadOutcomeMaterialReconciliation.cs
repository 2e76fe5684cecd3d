/*
 * Represents one read result built around one of four payloads (a successful
 * material-reconciliation read, an empty read, a failed read or a denied read) and maps it to and
 * from one flat JSON object. The converter's Read first scans a copy of the reader for the
 * top-level "kind" string and deserializes the whole object again as the matching payload type. It
 * then walks the real reader to the object's end, checking "kind" against KindEnum. Write opens
 * one object and lets each non-null payload's converter add its properties to it, so payload
 * fields are not nested. The wrapper holds no state beyond the four payload properties.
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
    /// Response model for ReadOutcomeMaterialReconciliation
    /// </summary>
    public class ReadOutcomeMaterialReconciliation : IValidatableObject
    { 

        /// <summary>
        /// Each internal constructor fills one payload property and leaves the other three null;
        /// the converter's Read chooses which one to call.
        /// </summary>
        internal ReadOutcomeMaterialReconciliation(ReadOkMaterialReconciliation readOkMaterialReconciliation)
        {
            ReadOkMaterialReconciliation = readOkMaterialReconciliation;
        }

        /// <summary>
        /// Read calls this only when no denied payload was produced, because Read tests denied
        /// first.
        /// </summary>
        internal ReadOutcomeMaterialReconciliation(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Read reaches this after the denied and empty payloads both came out null.
        /// </summary>
        internal ReadOutcomeMaterialReconciliation(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Denied is tested first in Read, so this constructor wins whenever that payload is
        /// present.
        /// </summary>
        internal ReadOutcomeMaterialReconciliation(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }




        /// <summary>
        /// Holds the values of this wrapper's own "kind" field. The variant payloads
        /// are told apart by raw string in the converter, not through this enum.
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
            // Comparisons are ordinal and case-sensitive, so "Denied" or "OK" match nothing and
            // end at the throw below; a null value fails here with NullReferenceException before
            // any branch is tested.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unknown text raises NotImplementedException rather than a JSON error; the converter
            // uses the OrDefault variant instead of this method.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same mapping as KindEnumFromString, but an unknown string yields null so the caller
            // decides how to fail; Read turns that null into a JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // For example, "ERROR" or "failed" reaches here and returns null.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // These branches cover every defined value. A cast integer outside the enum falls
            // through to the throw.
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // default(KindEnum) is 0, which no member uses because numbering starts at 1, so an
            // unassigned KindEnum field ends here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkMaterialReconciliation
        /// </summary>
        public ReadOkMaterialReconciliation? ReadOkMaterialReconciliation { get; set; }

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
            // Only the class name is printed, with no payload, so every outcome produces the same
            // text.
            var sb = new StringBuilder();
            sb.Append("class ReadOutcomeMaterialReconciliation {\n");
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
            // Passes on whatever BaseValidate yields, which is nothing, so the payload properties
            // are not checked here.
            foreach(var x in BaseValidate(validationContext)) yield return x;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // No rule is enforced; the sequence is always empty.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type ReadOutcomeMaterialReconciliation
    /// </summary>
    public class ReadOutcomeMaterialReconciliationJsonConverter : JsonConverter<ReadOutcomeMaterialReconciliation>
    {
        /// <summary>
        /// Returns a ReadOutcomeMaterialReconciliation from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeMaterialReconciliation Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Both loops use it to find the matching closing token and
            // to pick out only direct child properties, whose names sit at this depth plus one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Scalar tokens are rejected before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so that each loop stops at the closing token of the same kind as the opening
            // one.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Stays unset until the second loop finds a valid "kind"; the required check after the
            // loops depends on that.
            Client.Option<ReadOutcomeMaterialReconciliation.KindEnum?> kind = default;
            // One slot per payload; a slot is filled only when the "kind" string matches its
            // value.
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkMaterialReconciliation? readOkMaterialReconciliation = null;

            // Utf8JsonReader is a struct, so this assignment makes an independent copy; scanning
            // with it leaves the caller's reader on the opening token for the payload
            // deserializers and the second loop.
            Utf8JsonReader utf8JsonReaderOkMessageContent = utf8JsonReader;
            while (utf8JsonReaderOkMessageContent.Read())
            {
                // Ends the pass at the closing brace at the starting depth and ignores the closing
                // braces of nested objects.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOkMessageContent.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOkMessageContent.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOkMessageContent.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOkMessageContent.CurrentDepth)
                    break;

                // Only names one level below the start count. With the object at depth 0,
                // {"kind":"ok","x":{"kind":"error"}} fills only the ok payload, because the nested
                // name sits at depth 2.
                if (utf8JsonReaderOkMessageContent.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOkMessageContent.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOkMessageContent.GetString();
                    // Moves from the property name to its value so that GetString reads the value.
                    utf8JsonReaderOkMessageContent.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // GetString returns null for a JSON null, so no payload branch
                            // matches; a number or boolean value makes it throw
                            // InvalidOperationException.
                            string? kindRawValue = utf8JsonReaderOkMessageContent.GetString();

                            if (kindRawValue?.Equals("denied") == true)
                            {
                                // Another copy of the untouched reader, still on the opening
                                // token, so the payload type reads the whole object, its "kind"
                                // field included.
                                Utf8JsonReader utf8JsonReaderDenied = utf8JsonReader;
                                // Goes through the serializer with the same options, so the
                                // converter those options supply for ReadDenied does the reading;
                                // the copy's final position is discarded.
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
                                readOkMaterialReconciliation = JsonSerializer.Deserialize<ReadOkMaterialReconciliation>(ref utf8JsonReaderOk, jsonSerializerOptions);
                            }

                            // If "kind" appears twice with different values, each occurrence fills
                            // its own payload, and the precedence after the loops decides which
                            // one is returned.
                            break;
                        default:
                            // Other properties are skipped here; the payload deserializers read
                            // their contents.
                            break;
                    }
                }
            }

            // The second pass moves the caller's reader to the closing token, where a converter
            // must leave it on return, and validates "kind" on the way.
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
                            // The same value is read again; here it sets the enum rather than a
                            // payload.
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A null "kind" is skipped and leaves kind unset, so it ends in the
                            // ArgumentException below.
                            if (kindRawValue != null)
                            {
                                ReadOutcomeMaterialReconciliation.KindEnum? localVarKind = ReadOutcomeMaterialReconciliation.KindEnumFromStringOrDefault(kindRawValue);
                                // An unrecognized string, such as one that differs only in case,
                                // stops reading with JsonException.
                                if (localVarKind == null)
                                    throw new JsonException();

                                // Wrapping the value in Option marks the property as present for
                                // the checks below.
                                kind = new Client.Option<ReadOutcomeMaterialReconciliation.KindEnum?>(localVarKind);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }


            // A missing "kind" ends here. An array start token has no direct property names at
            // all, so arrays always fail at this point.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeMaterialReconciliation.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeMaterialReconciliation.");



            // Precedence is denied, then empty, then failed, then ok; the first non-null payload
            // decides which constructor runs.
            if (readDenied != null)
                return new ReadOutcomeMaterialReconciliation(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeMaterialReconciliation(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeMaterialReconciliation(readFailed);

            if (readOkMaterialReconciliation != null)
                return new ReadOutcomeMaterialReconciliation(readOkMaterialReconciliation);

            // Reached when "kind" was valid yet every payload slot is still null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the object to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeMaterialReconciliation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeMaterialReconciliation readOutcomeMaterialReconciliation, JsonSerializerOptions jsonSerializerOptions)
        {
            // One object is opened here and closed at the end; the payload converters write only
            // properties inside it.
            writer.WriteStartObject();

            // Takes the first registered converter that can convert the payload's runtime type and
            // casts it to that payload's converter type. First throws InvalidOperationException
            // when none matches, and the cast throws InvalidCastException if a different converter
            // comes first.
            if (readOutcomeMaterialReconciliation.ReadOkMaterialReconciliation != null)
                ((ReadOkMaterialReconciliationJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMaterialReconciliation.ReadOkMaterialReconciliation.GetType()))).WriteProperties(writer, readOutcomeMaterialReconciliation.ReadOkMaterialReconciliation, jsonSerializerOptions);
            // Every non-null payload is written, in the order ok, empty, failed, denied, which
            // differs from the precedence Read uses.
            if (readOutcomeMaterialReconciliation.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMaterialReconciliation.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeMaterialReconciliation.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeMaterialReconciliation.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMaterialReconciliation.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeMaterialReconciliation.ReadFailed, jsonSerializerOptions);
            if (readOutcomeMaterialReconciliation.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeMaterialReconciliation.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeMaterialReconciliation.ReadDenied, jsonSerializerOptions);

            // Adds the wrapper's own properties; there are none, so the output holds only payload
            // fields.
            WriteProperties(writer, readOutcomeMaterialReconciliation, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the properties of json object to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeMaterialReconciliation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeMaterialReconciliation readOutcomeMaterialReconciliation, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
