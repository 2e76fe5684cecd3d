/*
 * Models one write result as a wrapper that holds one of six variant objects, chosen by the string
 * in a JSON "kind" property, and converts that wrapper to and from JSON. The converter's Read
 * first looks ahead on a copy of the reader to find "kind" and deserializes the whole object into
 * the matching variant type. It then advances the real reader past the object while parsing "kind"
 * into KindEnum, and finally wraps whichever variant was filled. Write does the reverse: each
 * non-null variant's own converter writes its properties into one shared JSON object. The static
 * KindEnum helpers map enum members to their JSON strings and back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// WriteOutcomeWbsNode
    /// </summary>
    public partial class WriteOutcomeWbsNode : IValidatableObject
    {
        /// <summary>
        /// Defines KindEnum
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum MismatchedIfMatch for value: mismatched_if_match
            /// </summary>
            MismatchedIfMatch = 1,
            /// <summary>
            /// Enum Conflict for value: conflict
            /// </summary>
            Conflict = 2,
            /// <summary>
            /// Enum TargetContended for value: target_contended
            /// </summary>
            TargetContended = 3,
            /// <summary>
            /// Enum Internal for value: internal
            /// </summary>
            Internal = 4,

            /// <summary>
            /// Enum Ok for value: ok
            /// </summary>
            Ok = 5,

            /// <summary>
            /// Enum Queued for value: queued
            /// </summary>
            Queued = 6,

            /// <summary>
            /// Enum Locked for value: locked
            /// </summary>
            Locked = 7,

            /// <summary>
            /// Enum Blocked for value: blocked
            /// </summary>
            Blocked = 8,

            /// <summary>
            /// Enum Denied for value: denied
            /// </summary>
            Denied = 9,

            /// <summary>
            /// Enum Error for value: error
            /// </summary>
            Error = 10,
        }

        /// <summary>
        /// Each internal constructor fills one variant property and leaves the other five null. The
        /// converter's Read below chooses which constructor to call.
        /// </summary>
        internal WriteOutcomeWbsNode(WriteBlocked writeBlocked)
        {
            WriteBlocked = writeBlocked;
        }
        internal WriteOutcomeWbsNode(WriteDenied writeDenied)
        {
            WriteDenied = writeDenied;
        }
        internal WriteOutcomeWbsNode(WriteFailed writeFailed)
        {
            WriteFailed = writeFailed;
        }
        internal WriteOutcomeWbsNode(WriteLocked writeLocked)
        {
            WriteLocked = writeLocked;
        }
        internal WriteOutcomeWbsNode(WriteOkWbsNode writeOkWbsNode)
        {
            WriteOkWbsNode = writeOkWbsNode;
        }
        internal WriteOutcomeWbsNode(WriteQueued writeQueued)
        {
            WriteQueued = writeQueued;
        }
        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "OK" or " ok" falls through to the
            // NotImplementedException, and a null value throws NullReferenceException from the
            // Equals call. Each string here is the one KindEnumToJsonValue returns for the same
            // member, so the two methods round-trip.
            if (value.Equals("mismatched_if_match"))
                return KindEnum.MismatchedIfMatch;

            if (value.Equals("conflict"))
                return KindEnum.Conflict;

            if (value.Equals("target_contended"))
                return KindEnum.TargetContended;

            if (value.Equals("internal"))
                return KindEnum.Internal;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("queued"))
                return KindEnum.Queued;

            if (value.Equals("locked"))
                return KindEnum.Locked;

            if (value.Equals("blocked"))
                return KindEnum.Blocked;

            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("error"))
                return KindEnum.Error;

            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum?"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Matches exactly as KindEnumFromString does, but unknown text yields null instead of
            // throwing. The converter's second pass turns that null into a JsonException. A null
            // argument still throws NullReferenceException.
            if (value.Equals("mismatched_if_match"))
                return KindEnum.MismatchedIfMatch;

            if (value.Equals("conflict"))
                return KindEnum.Conflict;

            if (value.Equals("target_contended"))
                return KindEnum.TargetContended;

            if (value.Equals("internal"))
                return KindEnum.Internal;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("queued"))
                return KindEnum.Queued;

            if (value.Equals("locked"))
                return KindEnum.Locked;

            if (value.Equals("blocked"))
                return KindEnum.Blocked;

            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("error"))
                return KindEnum.Error;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Members are numbered from 1, so default(KindEnum) is 0 and names no member. Like any
            // out-of-range cast such as (KindEnum)11, it reaches the throw at the end.
            if (value == KindEnum.MismatchedIfMatch)
                return "mismatched_if_match";

            if (value == KindEnum.Conflict)
                return "conflict";

            if (value == KindEnum.TargetContended)
                return "target_contended";

            if (value == KindEnum.Internal)
                return "internal";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Queued)
                return "queued";

            if (value == KindEnum.Locked)
                return "locked";

            if (value == KindEnum.Blocked)
                return "blocked";

            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets WriteOkWbsNode
        /// </summary>
        public WriteOkWbsNode WriteOkWbsNode { get; set; }

        /// <summary>
        /// Gets or Sets WriteQueued
        /// </summary>
        public WriteQueued WriteQueued { get; set; }

        /// <summary>
        /// Gets or Sets WriteLocked
        /// </summary>
        public WriteLocked WriteLocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteBlocked
        /// </summary>
        public WriteBlocked WriteBlocked { get; set; }

        /// <summary>
        /// Gets or Sets WriteDenied
        /// </summary>
        public WriteDenied WriteDenied { get; set; }

        /// <summary>
        /// Gets or Sets WriteFailed
        /// </summary>
        public WriteFailed WriteFailed { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text names only the class and lists no property values, so two wrappers holding
            // different variants print the same string.
            var sb = new StringBuilder();
            sb.Append("class WriteOutcomeWbsNode {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Because this is an explicit interface implementation, it is reachable only through
            // an IValidatableObject reference.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Yields no results, so validating the wrapper always succeeds. Nothing here validates
            // the variant objects it holds.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeWbsNode" />
    /// </summary>
    public class WriteOutcomeWbsNodeJsonConverter : JsonConverter<WriteOutcomeWbsNode>
    {
        /// <summary>
        /// Returns a WriteOutcomeWbsNode from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override WriteOutcomeWbsNode Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token. The object's own property names sit one level
            // deeper, and its closing token returns to this depth. For a root object, StartObject
            // and EndObject are at depth 0 and its property names at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted. An array passes this check but has no
            // property names one level down, so it never sets kind and ends in the
            // ArgumentException below.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind stays unset (IsSet false) until the second pass reads a non-null "kind" string.
            // The six variant locals stay null unless the first pass matches their kind string.
            Client.Option<WriteOutcomeWbsNode.KindEnum?> kind = default;
            WriteBlocked? writeBlocked = null;
            WriteDenied? writeDenied = null;
            WriteFailed? writeFailed = null;
            WriteLocked? writeLocked = null;
            WriteOkWbsNode? writeOkWbsNode = null;
            WriteQueued? writeQueued = null;

            // Utf8JsonReader is a struct, so this assignment makes an independent copy at the
            // start token. The first pass reads ahead on this copy while the caller's reader stays
            // where it was.
            Utf8JsonReader utf8JsonReaderUnionLookup = utf8JsonReader;

            while (utf8JsonReaderUnionLookup.Read())
            {
                // The scan stops at the end token that closes the starting object or array. Both
                // type and depth must match, so end tokens of nested objects do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderUnionLookup.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderUnionLookup.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderUnionLookup.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderUnionLookup.CurrentDepth)
                    break;

                // Only properties of the top-level object count. A "kind" inside a nested object
                // sits deeper and is skipped.
                if (utf8JsonReaderUnionLookup.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderUnionLookup.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReaderUnionLookup.GetString();
                    // Moves from the property name to its value, so GetString below reads the
                    // value.
                    utf8JsonReaderUnionLookup.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // GetString throws InvalidOperationException if the value is not a
                            // string or null. The string "error" selects WriteFailed, "ok" selects
                            // WriteOkWbsNode, and each other handled string selects the variant
                            // type of the same name.
                            var kindRawValue = utf8JsonReaderUnionLookup.GetString();
                            if (kindRawValue == "blocked")
                            {
                                // A fresh copy of the caller's reader, still at the start token,
                                // lets Deserialize read the whole object into the variant type,
                                // "kind" included. Neither the caller's reader nor the lookahead
                                // copy moves.
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeBlocked = JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "denied")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeDenied = JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "error")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeFailed = JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "locked")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeLocked = JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "ok")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeOkWbsNode = JsonSerializer.Deserialize<WriteOkWbsNode>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            if (kindRawValue == "queued")
                            {
                                Utf8JsonReader utf8JsonReaderOrigin_1 = utf8JsonReader;
                                writeQueued = JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReaderOrigin_1, jsonSerializerOptions);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // This second pass runs on the caller's reader itself. It must consume tokens up to
            // the closing end token, because the serializer expects the reader to rest on the last
            // token of this value when Read returns.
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
                            string? kindRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves kind unset, and text that names no KindEnum
                            // member throws JsonException. If "kind" appears twice, the later
                            // value overwrites the earlier one here, while the first pass may have
                            // filled two variants.
                            if (kindRawValue != null)
                                kind = new Client.Option<WriteOutcomeWbsNode.KindEnum?>(WriteOutcomeWbsNode.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing or null "kind" is reported as ArgumentException, not JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class WriteOutcomeWbsNode.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class WriteOutcomeWbsNode.");

            // The first non-null variant in this order wins. A kind that parses but has no variant
            // branch, such as "conflict" or "internal", leaves all six null and reaches the
            // JsonException at the end. For example, {"kind":"locked", ...} fills only writeLocked
            // and returns a wrapper built by the WriteLocked constructor.
            if (writeBlocked != null)
                return new WriteOutcomeWbsNode(writeBlocked);

            if (writeDenied != null)
                return new WriteOutcomeWbsNode(writeDenied);

            if (writeFailed != null)
                return new WriteOutcomeWbsNode(writeFailed);

            if (writeLocked != null)
                return new WriteOutcomeWbsNode(writeLocked);

            if (writeOkWbsNode != null)
                return new WriteOutcomeWbsNode(writeOkWbsNode);

            if (writeQueued != null)
                return new WriteOutcomeWbsNode(writeQueued);

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a WriteOutcomeWbsNode
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeWbsNode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeWbsNode writeOutcomeWbsNode, JsonSerializerOptions jsonSerializerOptions)
        {
            // All variant properties go into this one object, so the output is flat rather than
            // nested under a variant name. A wrapper whose variants are all null is written as {}.
            writer.WriteStartObject();

            if (writeOutcomeWbsNode.WriteOkWbsNode != null)
            {
                // The converter is the first one in the options whose CanConvert accepts the
                // variant's runtime type. First throws InvalidOperationException if none does, and
                // the cast throws InvalidCastException if the first match is a different converter
                // class.
                var writeOkWbsNodeConverter = (WriteOkWbsNodeJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWbsNode.WriteOkWbsNode.GetType()));
                writeOkWbsNodeConverter.WriteProperties(writer, writeOutcomeWbsNode.WriteOkWbsNode, jsonSerializerOptions);
            }
            if (writeOutcomeWbsNode.WriteQueued != null)
            {
                var writeQueuedConverter = (WriteQueuedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWbsNode.WriteQueued.GetType()));
                writeQueuedConverter.WriteProperties(writer, writeOutcomeWbsNode.WriteQueued, jsonSerializerOptions);
            }
            if (writeOutcomeWbsNode.WriteLocked != null)
            {
                var writeLockedConverter = (WriteLockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWbsNode.WriteLocked.GetType()));
                writeLockedConverter.WriteProperties(writer, writeOutcomeWbsNode.WriteLocked, jsonSerializerOptions);
            }
            if (writeOutcomeWbsNode.WriteBlocked != null)
            {
                var writeBlockedConverter = (WriteBlockedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWbsNode.WriteBlocked.GetType()));
                writeBlockedConverter.WriteProperties(writer, writeOutcomeWbsNode.WriteBlocked, jsonSerializerOptions);
            }
            if (writeOutcomeWbsNode.WriteDenied != null)
            {
                var writeDeniedConverter = (WriteDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWbsNode.WriteDenied.GetType()));
                writeDeniedConverter.WriteProperties(writer, writeOutcomeWbsNode.WriteDenied, jsonSerializerOptions);
            }
            if (writeOutcomeWbsNode.WriteFailed != null)
            {
                var writeFailedConverter = (WriteFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(writeOutcomeWbsNode.WriteFailed.GetType()));
                writeFailedConverter.WriteProperties(writer, writeOutcomeWbsNode.WriteFailed, jsonSerializerOptions);
            }

            // This call runs after all variant properties are written, and its body writes
            // nothing, so the wrapper itself adds no property of its own, not even kind.
            WriteProperties(writer, writeOutcomeWbsNode, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of WriteOutcomeWbsNode
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="writeOutcomeWbsNode"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, WriteOutcomeWbsNode writeOutcomeWbsNode, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
