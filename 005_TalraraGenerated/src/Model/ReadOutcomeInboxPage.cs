/*
 * Converts ReadOutcomeInboxPage to and from JSON, where the top-level "kind" string ("denied",
 * "empty", "error" or "ok") decides which branch type the object is read as. Read scans ahead with
 * a copied reader, deserializes the whole object as the chosen branch from another copy on the
 * start token, then moves the caller's reader to the closing token while checking "kind" with
 * KindEnumFromStringOrDefault, and wraps the result through an internal constructor. Write merges
 * every set branch into a single JSON object through the branch converters held in the serializer
 * options. The wrapper class supplies the string and KindEnum mapping and an empty validation.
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
    /// A converter for <see cref="ReadOutcomeInboxPage" />
    /// </summary>
    public class ReadOutcomeInboxPageJsonConverter : JsonConverter<ReadOutcomeInboxPage>
    {
        /// <inheritdoc />
        public override ReadOutcomeInboxPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; it marks which end token closes this value and which
            // property names are direct children.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A reader positioned on anything but an object or array start throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Remains default unless the second pass reads a recognised "kind"; the required check
            // below treats that default as unset.
            Option<ReadOutcomeInboxPage.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkInboxPage? readOkInboxPage = null;

            // Struct copy of the reader used only for looking ahead; the caller's reader stays on
            // the start token.
            Utf8JsonReader utf8JsonReaderOuter = utf8JsonReader;

            while (utf8JsonReaderOuter.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderOuter.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderOuter.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderOuter.CurrentDepth)
                    break;

                // Example: start token at depth 2 inside a larger document, direct property names
                // at depth 3, and 2 == 3 - 1 matches; deeper "kind" names are skipped.
                if (utf8JsonReaderOuter.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderOuter.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderOuter.GetString();
                    // Advances from the property name to the value that GetString reads next.
                    utf8JsonReaderOuter.Read();

                    if (propertyName?.Equals("kind") ?? false)
                    {
                        // A number or boolean here makes GetString throw
                        // InvalidOperationException; a JSON null yields null and fills no branch.
                        string? discriminator = utf8JsonReaderOuter.GetString();

                        if (discriminator?.Equals("denied") ?? false)
                        {
                            // Copy of the caller's reader taken on the start token, so the branch
                            // deserializer consumes the full object including "kind".
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = JsonSerializer.Deserialize<ReadDenied>(ref utf8JsonReaderReadDenied, jsonSerializerOptions)!;
                        }
                        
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
                        
                        // Only one of the four checks can match a given value, but a second
                        // top-level "kind" reruns this block and can fill another branch as well.
                        if (discriminator?.Equals("ok") ?? false)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkInboxPage = utf8JsonReader;
                            readOkInboxPage = JsonSerializer.Deserialize<ReadOkInboxPage>(ref utf8JsonReaderReadOkInboxPage, jsonSerializerOptions)!;
                        }
                    }
                }
            }

            // Second pass with the caller's reader; ending on the closing token is what lets the
            // serializer continue with the next value.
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
                        // A JSON null "kind" is skipped and left unset, so it fails as a missing
                        // property.
                        if (kindRawValue != null)
                        {
                            // Exact, case-sensitive match: "empty" gives Empty, "Empty" gives null
                            // and throws JsonException.
                            ReadOutcomeInboxPage.KindEnum? kindValue = ReadOutcomeInboxPage.KindEnumFromStringOrDefault(kindRawValue);
                            if (kindValue == null)
                                throw new JsonException();

                            kind = new Option<ReadOutcomeInboxPage.KindEnum?>(kindValue);
                        }
                    }
                }
            }

            // Missing "kind" throws ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeInboxPage.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeInboxPage.");

            // With several branches filled, the first non-null in the order denied, empty, error,
            // ok is returned.
            if (readDenied != null)
                return new ReadOutcomeInboxPage(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeInboxPage(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeInboxPage(readFailed);

            if (readOkInboxPage != null)
                return new ReadOutcomeInboxPage(readOkInboxPage);

            // Every string accepted by KindEnumFromStringOrDefault has a matching discriminator
            // block above, so after a valid "kind" this is only reached when a branch deserializer
            // returned null.
            throw new JsonException();
        }

        /// <inheritdoc />
        public override void Write(Utf8JsonWriter writer, ReadOutcomeInboxPage readOutcomeInboxPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // One object holds the properties of all set branches; no branch gets its own nested
            // property.
            writer.WriteStartObject();

            // Finds the first converter in options.Converters whose CanConvert accepts the
            // branch's runtime type and casts it; First throws if none matches and the cast throws
            // if the first match is another converter. Branches are written in the order ok,
            // empty, error, denied.
            if (readOutcomeInboxPage.ReadOkInboxPage != null)
                ((ReadOkInboxPageJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeInboxPage.ReadOkInboxPage.GetType()))).WriteProperties(writer, readOutcomeInboxPage.ReadOkInboxPage, jsonSerializerOptions);
            if (readOutcomeInboxPage.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeInboxPage.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeInboxPage.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeInboxPage.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeInboxPage.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeInboxPage.ReadFailed, jsonSerializerOptions);
            if (readOutcomeInboxPage.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeInboxPage.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeInboxPage.ReadDenied, jsonSerializerOptions);

            // Empty method, so this level writes no properties and no "kind" value of its own.
            WriteProperties(writer, readOutcomeInboxPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeInboxPage readOutcomeInboxPage, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }

    /// <summary>
    /// ReadOutcomeInboxPage.
    /// </summary>
    [JsonConverter(typeof(ReadOutcomeInboxPageJsonConverter))]
    public class ReadOutcomeInboxPage : IValidatableObject
    {

        /// <summary>
        /// Internal, so code outside this assembly gets instances through deserialization; each
        /// constructor sets one branch and leaves the others null until the public setters are
        /// used.
        /// </summary>
        internal ReadOutcomeInboxPage(ReadOkInboxPage readOkInboxPage)
        {
            ReadOkInboxPage = readOkInboxPage;
        }

        internal ReadOutcomeInboxPage(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeInboxPage(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeInboxPage(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        
        /// <summary>
        /// The discriminator value used to support inheritance if present.
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public static KindEnum KindEnumFromString(string value)
        {
            // string.Equals(string) compares ordinally and case-sensitively; a null value throws
            // NullReferenceException at this call.
            if (value.Equals("denied"))
                return KindEnum.Denied;
            
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unknown strings throw NotImplementedException here, whereas
            // KindEnumFromStringOrDefault returns null for them.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// The discriminator value used to support inheritance if present.
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same four strings as KindEnumFromString; Read uses this version so an unknown "kind"
            // can become JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;
            
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // For example "OK" or "" returns null.
            return null;
        }
        
        /// <summary>
        /// The discriminator value used to support inheritance if present.
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Round trip with KindEnumFromString: Ok gives "ok", and KindEnumFromString("ok")
            // gives Ok.
            if (value == KindEnum.Denied)
                return "denied";
            
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Any value outside 1 to 4, including default(KindEnum) which is 0, ends here.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// ReadOkInboxPage.
        /// </summary>
        public ReadOkInboxPage? ReadOkInboxPage { get; set; }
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
            // Output holds only the class name and braces; branch contents are not included.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeInboxPage {\n");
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
            // Explicit interface member, reachable only through an IValidatableObject reference;
            // it hands everything to BaseValidate.
            return BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance.
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Produces no results, so any instance validates, whether it has one, several or no
            // branch set.
            yield break;
        }
    }
}
