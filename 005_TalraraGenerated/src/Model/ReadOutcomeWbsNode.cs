using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Read outcome WBS node: ok, empty, error, or denied. 
    /// </summary>
    [DataContract]
    public class ReadOutcomeWbsNode : IValidatableObject
    {
        /// <summary>
        /// Each internal constructor fills one variant and leaves the other three null. The
        /// converter below is the only shown caller.
        /// </summary>
        internal ReadOutcomeWbsNode(ReadOkWbsNode readOkWbsNode)
        {
            ReadOkWbsNode = readOkWbsNode;
        }

        internal ReadOutcomeWbsNode(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeWbsNode(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeWbsNode(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // This is a case-sensitive ordinal match. A null value throws NullReferenceException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Every other string throws here, because KindEnum has no other member.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>, or null when the value is not known
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // This matches the same way as KindEnumFromString but returns null for unknown
            // strings. A null argument still throws.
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
        /// <param name="value"></param>
        /// <returns></returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Only an out-of-range cast value reaches the throw.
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
        /// Gets or Sets ReadOkWbsNode
        /// </summary>
        public ReadOkWbsNode ReadOkWbsNode { get; set; }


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
            StringBuilder sb = new StringBuilder();
            // No fields are included, so every instance prints the same text.
            sb.Append("class ReadOutcomeWbsNode {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // No checks are made, and nothing ensures that exactly one variant is set.
            yield break;
        }

        /// <summary>
        /// Every kind is listed. The converter also compares "ok", "empty" and "error" as plain
        /// strings.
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
    /// A Json converter for type used to correctly deserialize ReadOutcomeWbsNode
    /// </summary>
    public class ReadOutcomeWbsNodeJsonConverter : JsonConverter<ReadOutcomeWbsNode>
    {
        /// <summary>
        /// Returns a ReadOutcomeWbsNode from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeWbsNode Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The recorded depth confines both passes to this object's own properties and finds
            // its closing token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeWbsNode.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkWbsNode readOkWbsNode = null;
            // Copying the struct reader lets the tag scan run ahead while the caller's reader
            // stays at the start token.
            Utf8JsonReader utf8JsonReaderKind = utf8JsonReader;
            while (utf8JsonReaderKind.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderKind.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderKind.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderKind.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderKind.CurrentDepth)
                    break;

                if (utf8JsonReaderKind.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderKind.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReaderKind.GetString();
                    // This steps onto the property's value.
                    utf8JsonReaderKind.Read();

                    switch(propertyName)
                    {
                        case "kind":
                           // A non-string value makes GetString throw InvalidOperationException. A
                           // JSON null yields null and fills no variant.
                           var kindRawValue = utf8JsonReaderKind.GetString();

                            if (kindRawValue?.Equals("denied") == true)
                            {
                                // Each variant is read from a copy positioned at the object start,
                                // so it sees every property, "kind" included.
                                Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                                readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("empty") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                                readEmpty = JsonSerializer.Deserialize<ReadEmpty>(ref utf8JsonReaderReadEmpty, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("error") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                                readFailed = JsonSerializer.Deserialize<ReadFailed>(ref utf8JsonReaderReadFailed, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("ok") == true)
                            {
                                Utf8JsonReader utf8JsonReaderReadOkWbsNode = utf8JsonReader;
                                readOkWbsNode = JsonSerializer.Deserialize<ReadOkWbsNode>(ref utf8JsonReaderReadOkWbsNode, jsonSerializerOptions);
                            }
                            // A repeated "kind" property can fill several variants. The return
                            // order below picks one of them.
                            break;
                        default:
                            break;
                    }
                }
            }

            // This consumes the original reader up to the matching end token, which is where the
            // serializer expects a converter to leave it.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // A null "kind" value is skipped, which leaves kind unset.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            {
                                string kindRawValue = utf8JsonReader.GetString();
                                // Each kind converts here. Any other string throws
                                // JsonException on the next line.
                                ReadOutcomeWbsNode.KindEnum? kindRawValueForAssignment = ReadOutcomeWbsNode.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindRawValueForAssignment == null) throw new JsonException();
                                kind = new Option<ReadOutcomeWbsNode.KindEnum?>(kindRawValueForAssignment);
                            }
                            break;
                        default:
                        break;
                    }
                }
            }

            // An absent or null "kind" is reported as ArgumentException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeWbsNode.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeWbsNode.");


            // The order is denied, empty, error, then ok. It decides the result only when more
            // than one variant was filled.
            if (readDenied != null)
                return new ReadOutcomeWbsNode(readDenied);
            if (readEmpty != null)
                return new ReadOutcomeWbsNode(readEmpty);
            if (readFailed != null)
                return new ReadOutcomeWbsNode(readFailed);
            if (readOkWbsNode != null)
                return new ReadOutcomeWbsNode(readOkWbsNode);

            // An unmatched tag, or a variant that deserialized to null, ends here.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeWbsNode
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeWbsNode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            ReadOutcomeWbsNode readOutcomeWbsNode,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The set variants write into one shared object without a wrapper key. If more than
            // one is set, their properties are combined in this order.
            writer.WriteStartObject();
            // The first converter in the options that accepts the runtime type must be this exact
            // class. Otherwise the cast throws InvalidCastException, or First throws
            // InvalidOperationException when none matches.
            if (readOutcomeWbsNode.ReadOkWbsNode != null)
            {
                ((ReadOkWbsNodeJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeWbsNode.ReadOkWbsNode.GetType()))).WriteProperties(writer, readOutcomeWbsNode.ReadOkWbsNode, jsonSerializerOptions);
            }
            if (readOutcomeWbsNode.ReadEmpty != null)
            {
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeWbsNode.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeWbsNode.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeWbsNode.ReadFailed != null)
            {
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeWbsNode.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeWbsNode.ReadFailed, jsonSerializerOptions);
            }
            if (readOutcomeWbsNode.ReadDenied != null)
            {
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeWbsNode.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeWbsNode.ReadDenied, jsonSerializerOptions);
            }
            // This contributes nothing, because the wrapper has no properties of its own.
            WriteProperties(writer, readOutcomeWbsNode, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Helper to serialize just the properties of the actual object.
        /// This lets us use the propertyName and conditionally skip writing the start and end of the object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeWbsNode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeWbsNode readOutcomeWbsNode, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
