/*
 * Carries the outcome of a unit catalogue read as one of four variants, ReadOkUnitCatalogue,
 * ReadEmpty, ReadFailed or ReadDenied, chosen by the JSON "kind" string. The converter's Read
 * looks ahead on a copy of the reader to find "kind" and deserializes the full object into the
 * matching variant from another copy. It then walks the caller's reader to the closing token,
 * validating "kind" on the way. Write opens one JSON object and lets the registered converter of
 * each non-null variant write its properties into it. Static helpers translate between KindEnum
 * members and the strings denied, ok, empty and error.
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
    /// Get one unit&#39;s registry.
    /// </summary>
    public class ReadOutcomeUnitCatalogue : IValidatableObject
    {
        /// <summary>
        /// Internal constructor used by Read for kind "ok"; only ReadOkUnitCatalogue is assigned,
        /// the other variant properties remain null.
        /// </summary>
        internal ReadOutcomeUnitCatalogue(ReadOkUnitCatalogue readOkUnitCatalogue)
        {
            ReadOkUnitCatalogue = readOkUnitCatalogue;
        }

        /// <summary>
        /// Assigns ReadEmpty alone, matching kind "empty".
        /// </summary>
        internal ReadOutcomeUnitCatalogue(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Assigns ReadFailed alone, matching kind "error".
        /// </summary>
        internal ReadOutcomeUnitCatalogue(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Assigns ReadDenied alone, matching kind "denied".
        /// </summary>
        internal ReadOutcomeUnitCatalogue(ReadDenied readDenied)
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
            // Ordinal, case-sensitive comparisons: "OK" matches nothing and reaches the throw, and
            // a null argument throws NullReferenceException on this first call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Any other text, for example "unknown", raises NotImplementedException; the converter
            // uses the non-throwing variant instead.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value.ToString()}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Matches exactly like KindEnumFromString, but an unmatched string gives null, which
            // Read converts into a JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Null signals a string outside the four wire values.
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
            // Maps each named member back to its lowercase wire string, the reverse of
            // KindEnumFromString.
            if (value == KindEnum.Denied)
                return "denied";
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Only non-member values get here, such as default(KindEnum), which is 0 since the
            // members are numbered 1 to 4.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Holds the "ok" result. Because the setters are public, several variants can be non-null
        /// at once, and Write then emits the fields of each of them.
        /// </summary>
        public ReadOkUnitCatalogue ReadOkUnitCatalogue { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Produces just the class name and empty braces, without any variant content.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeUnitCatalogue {\n");
            sb.Append("}\n");
            return sb.ToString();
        }


        /// To validate all properties of the instance
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Delegates to BaseValidate, which yields nothing, so no validation errors are ever
            // returned.
            return BaseValidate(validationContext);
        }

        /// To validate all properties of the instance
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(ValidationContext validationContext)
        {
            // Empty iterator: enumerating it ends at once with zero results.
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
    /// A Json converter for type <see cref="ReadOutcomeUnitCatalogue" />
    /// </summary>
    public class ReadOutcomeUnitCatalogueJsonConverter : JsonConverter<ReadOutcomeUnitCatalogue>
    {
        /// <summary>
        /// Returns the ReadOutcomeUnitCatalogue from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeUnitCatalogue Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Starting depth; direct property names are at currentDepth + 1 and the closing token
            // returns to currentDepth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Objects and arrays both pass this check, but an array has no property names at the
            // required depth, so kind is never found and ArgumentException follows.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            // Unset until a recognised kind string is parsed in the second pass.
            Option<ReadOutcomeUnitCatalogue.KindEnum?> kind = default;


            // Candidate variants. If more than one is filled, the checks at the end pick denied,
            // then empty, then error, then ok.
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkUnitCatalogue readOkUnitCatalogue = null;


            // Copies of a struct reader: advancing them does not move the caller's reader, which
            // stays on the start token.
            Utf8JsonReader utf8JsonReaderOuterObject = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            // Look-ahead pass over the whole object, because "kind" need not be the first
            // property.
            while (utf8JsonReaderDiscriminator.Read())
            {
                // The closing brace at the starting depth ends the scan; inner closing braces are
                // at greater depths.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Restricts the match to properties of this object, so nested "kind" fields do not
                // select a variant.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
                {
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();
                    // Step from the property name to its value before reading it.
                    utf8JsonReaderDiscriminator.Read();

                    if (discriminator?.Equals("kind") == true)
                    {
                        // A non-string, non-null value such as true makes GetString throw
                        // InvalidOperationException.
                        switch (utf8JsonReaderDiscriminator.GetString())
                        {
                            // Resetting the outer copy to the start token before each
                            // deserialization gives the variant the entire object, kind included.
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
                                readOkUnitCatalogue = JsonSerializer.Deserialize<ReadOkUnitCatalogue>(ref utf8JsonReaderOuterObject, jsonSerializerOptions);
                                break;
                            // Unknown kind strings pick no variant here; the second pass throws
                            // JsonException for them.
                            default:
                                break;
                        }
                    }
                }
            }

            // The caller's reader must end on this object's closing token for the surrounding
            // deserialization to continue; this pass does that and parses kind for validation.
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
                            // kind: null skips the assignment and later causes ArgumentException;
                            // an unknown string throws JsonException right here.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeUnitCatalogue.KindEnum?>(ReadOutcomeUnitCatalogue.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;

                        default:
                            break;
                    }
                }
            }

            // Example: {"items": []} contains no kind, so nothing is set and ArgumentException is
            // thrown.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeUnitCatalogue.", nameof(kind));

            // Rejects a kind that is present but has no value.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeUnitCatalogue.");

            // Example: duplicate kinds "empty" and "error" fill both readEmpty and readFailed;
            // empty is returned because it is checked first.
            if (readDenied != null)
                return new ReadOutcomeUnitCatalogue(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeUnitCatalogue(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeUnitCatalogue(readFailed);

            if (readOkUnitCatalogue != null)
                return new ReadOutcomeUnitCatalogue(readOkUnitCatalogue);

            // Thrown when kind was valid but the chosen variant deserialized to null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the ReadOutcomeUnitCatalogue to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeUnitCatalogue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeUnitCatalogue readOutcomeUnitCatalogue, JsonSerializerOptions jsonSerializerOptions)
        {
            // A single object wraps the output; each variant converter's WriteProperties runs
            // inside it, so variant fields are written directly into this object.
            writer.WriteStartObject();

            if (readOutcomeUnitCatalogue.ReadOkUnitCatalogue != null)
            {
                // Finds the first registered converter that can handle the runtime type and casts
                // it. If none exists, First throws InvalidOperationException; if an unrelated
                // converter matches first, the cast throws InvalidCastException.
                ReadOkUnitCatalogueJsonConverter converter = (ReadOkUnitCatalogueJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeUnitCatalogue.ReadOkUnitCatalogue.GetType()));
                converter.WriteProperties(writer, readOutcomeUnitCatalogue.ReadOkUnitCatalogue, jsonSerializerOptions);
            }
            if (readOutcomeUnitCatalogue.ReadEmpty != null)
            {
                // Variants are written in the order ok, empty, failed, denied, each only when
                // non-null.
                ReadEmptyJsonConverter converter = (ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeUnitCatalogue.ReadEmpty.GetType()));
                converter.WriteProperties(writer, readOutcomeUnitCatalogue.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeUnitCatalogue.ReadFailed != null)
            {
                ReadFailedJsonConverter converter = (ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeUnitCatalogue.ReadFailed.GetType()));
                converter.WriteProperties(writer, readOutcomeUnitCatalogue.ReadFailed, jsonSerializerOptions);
            }
            if (readOutcomeUnitCatalogue.ReadDenied != null)
            {
                ReadDeniedJsonConverter converter = (ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeUnitCatalogue.ReadDenied.GetType()));
                converter.WriteProperties(writer, readOutcomeUnitCatalogue.ReadDenied, jsonSerializerOptions);
            }

            // Runs after the variant fields, just before the closing brace.
            WriteProperties(writer, readOutcomeUnitCatalogue, jsonSerializerOptions);
            writer.WriteEndObject();
        }


        /// <summary>
        /// Serializes the properties of ReadOutcomeUnitCatalogue
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeUnitCatalogue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeUnitCatalogue readOutcomeUnitCatalogue, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
