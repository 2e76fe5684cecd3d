/*
 * Holds a read result as one of four variant payloads (denied, empty, error, ok) and converts it
 * to and from a flat JSON object whose "kind" string picks the variant. On read, the converter
 * scans a copy of the reader for a top-level "kind". It then deserializes the whole object into
 * the matching variant type, using a second copy still positioned at the start token. It then
 * walks the real reader to the closing token and checks that "kind" names a known enum value. On
 * write, the converter of whichever variant is set, found in the serializer options, writes that
 * variant's properties inside one shared object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Read outcome for project terms
    /// </summary>
    public class ReadOutcomeProjectTerms : IValidatableObject
    {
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
        /// Each internal constructor sets exactly one variant property and leaves the other three
        /// null; Read chooses which one to call, but the public setters still allow more than one
        /// variant to be set later.
        /// </summary>
        internal ReadOutcomeProjectTerms(ReadOkProjectTerms readOkProjectTerms)
        {
            ReadOkProjectTerms = readOkProjectTerms;
        }

        internal ReadOutcomeProjectTerms(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeProjectTerms(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeProjectTerms(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // string.Equals is ordinal and case-sensitive, so "OK" or " ok" do not match; a null
            // value throws NullReferenceException before any comparison.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Any other string, for example "unknown", ends here; KindEnumFromStringOrDefault is
            // the non-throwing form.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same mapping as KindEnumFromString, but an unrecognised string yields null; Read
            // turns that null into its own JsonException.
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
        /// Returns the value of the <see cref="KindEnum"/>
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Inverse of the parsers: each defined member maps back to the lowercase string it
            // came from, e.g. KindEnum.Empty (3) gives "empty".
            if (value == KindEnum.Denied)
                return "denied";

            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Reached only for an integer cast to KindEnum outside 1 to 4, such as (KindEnum)0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkProjectTerms
        /// </summary>
        public ReadOkProjectTerms? ReadOkProjectTerms { get; set; }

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
            // Only the class name and empty braces are emitted; none of the variant properties
            // appear in the text.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeProjectTerms {\n");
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
            // BaseValidate yields nothing, so validation reports no errors whichever variant, if
            // any, is set.
            foreach (var x in BaseValidate(validationContext))
                yield return x;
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
    }

    /// <summary>
    /// A Json converter for type <see cref="ReadOutcomeProjectTerms" />
    /// </summary>
    public class ReadOutcomeProjectTermsJsonConverter : JsonConverter<ReadOutcomeProjectTerms>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReadOutcomeProjectTerms" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override ReadOutcomeProjectTerms? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names of this object sit exactly one level deeper than this, and its
            // closing token comes back to this same depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other token, such as a string or a null literal, is rejected before either pass
            // begins.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so each loop stops only at the closing token of the same kind and depth; an
            // array start passes this check but holds no property names, so it ends in the
            // missing-"kind" ArgumentException.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Option separates "kind never seen" (IsSet false) from a parsed value; the
            // required-property check after the second pass depends on that.
            Option<ReadOutcomeProjectTerms.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkProjectTerms? readOkProjectTerms = null;

            // Utf8JsonReader is a struct, so this copies the position; scanning with the copy
            // leaves the caller's reader on the start token for the second pass.
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;

            while (utf8JsonReaderDiscriminator.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only top-level properties count: with the object at depth 0 its names report
                // depth 1, so a "kind" inside a nested object (depth 2 or more) is ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves onto the property's value; for an object or array value the loop keeps
                    // reading through its inner tokens, and the depth test skips their names.
                    utf8JsonReaderDiscriminator.Read();

                    if (propertyName?.Equals("kind") == true)
                    {
                        // GetString returns null for a JSON null, which matches no branch; for a
                        // number or boolean value it throws InvalidOperationException.
                        string? discriminator = utf8JsonReaderDiscriminator.GetString();

                        if (discriminator?.Equals("denied") == true)
                        {
                            // A fresh copy of the untouched reader starts on the opening token, so
                            // the variant deserializer receives the entire object. For example,
                            // with {"kind":"denied"} the whole object, braces included, goes to
                            // ReadDenied. The three branches below follow the same pattern.
                            Utf8JsonReader utf8JsonReaderReadDenied = utf8JsonReader;
                            readDenied = (ReadDenied?)JsonSerializer.Deserialize(ref utf8JsonReaderReadDenied, typeof(ReadDenied), jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("empty") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadEmpty = utf8JsonReader;
                            readEmpty = (ReadEmpty?)JsonSerializer.Deserialize(ref utf8JsonReaderReadEmpty, typeof(ReadEmpty), jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("error") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadFailed = utf8JsonReader;
                            readFailed = (ReadFailed?)JsonSerializer.Deserialize(ref utf8JsonReaderReadFailed, typeof(ReadFailed), jsonSerializerOptions);
                        }

                        if (discriminator?.Equals("ok") == true)
                        {
                            Utf8JsonReader utf8JsonReaderReadOkProjectTerms = utf8JsonReader;
                            readOkProjectTerms = (ReadOkProjectTerms?)JsonSerializer.Deserialize(ref utf8JsonReaderReadOkProjectTerms, typeof(ReadOkProjectTerms), jsonSerializerOptions);
                        }
                    }
                }
            }

            // This pass advances the caller's reader to the matching closing token, as a
            // JsonConverter must, so the serializer can continue after this value; the variants
            // were read from copies and did not move it.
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
                            // A JSON null here leaves kind unset, so {"kind":null} fails with the
                            // required-property ArgumentException rather than a JsonException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue != null)
                            {
                                ReadOutcomeProjectTerms.KindEnum? kindRawValueParsed = ReadOutcomeProjectTerms.KindEnumFromStringOrDefault(kindRawValue);
                                // A string outside the four known values, such as "pending", is
                                // rejected here; the first pass simply built no variant for it.
                                if(kindRawValueParsed == null)
                                    throw new JsonException();
                                kind = new Option<ReadOutcomeProjectTerms.KindEnum?>(kindRawValueParsed);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // Raised when no top-level "kind" was found or it held null; this check runs before
            // the variant checks, so a missing discriminator surfaces as ArgumentException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeProjectTerms.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeProjectTerms.");

            // If a repeated "kind" built more than one variant, the first non-null in the order
            // denied, empty, error, ok wins; "kind" given as "ok" and then "error" yields the
            // ReadFailed form.
            if (readDenied != null)
                return new ReadOutcomeProjectTerms(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeProjectTerms(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeProjectTerms(readFailed);

            if (readOkProjectTerms != null)
                return new ReadOutcomeProjectTerms(readOkProjectTerms);

            // A valid "kind" always entered one of the four branches above, so this is reached
            // only when that variant's deserializer returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="ReadOutcomeProjectTerms"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeProjectTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeProjectTerms readOutcomeProjectTerms, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every set variant writes into this single object, so their properties share one
            // level with no wrapper per variant.
            writer.WriteStartObject();

            // The converter is the first entry in jsonSerializerOptions.Converters whose
            // CanConvert accepts the variant's runtime type, cast to its concrete type to reach
            // WriteProperties. First throws InvalidOperationException if none matches, and the
            // cast throws if the first match is another type, so these converters must be
            // registered in the options.
            if (readOutcomeProjectTerms.ReadOkProjectTerms != null)
                ((ReadOkProjectTermsJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectTerms.ReadOkProjectTerms.GetType()))).WriteProperties(writer, readOutcomeProjectTerms.ReadOkProjectTerms, jsonSerializerOptions);
            if (readOutcomeProjectTerms.ReadEmpty != null)
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectTerms.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeProjectTerms.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeProjectTerms.ReadFailed != null)
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectTerms.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeProjectTerms.ReadFailed, jsonSerializerOptions);
            if (readOutcomeProjectTerms.ReadDenied != null)
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectTerms.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeProjectTerms.ReadDenied, jsonSerializerOptions);
            // This type's own WriteProperties adds nothing, so the output holds only the variant
            // properties above; with every variant null the result is {}.
            WriteProperties(writer, readOutcomeProjectTerms, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ReadOutcomeProjectTerms" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeProjectTerms"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeProjectTerms readOutcomeProjectTerms, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
