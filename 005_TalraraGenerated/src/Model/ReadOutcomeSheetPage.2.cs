/*
 * Holds one of four read results for a sheet page (a ReadOkSheetPage, ReadEmpty, ReadFailed or
 * ReadDenied) and converts it to and from JSON, with the string in the JSON "kind" property
 * choosing which one. The converter's Read first scans a copy of the reader for "kind". It then
 * deserializes the whole object into the matching variant from a second copy, and finally advances
 * the caller's reader to the object's end while parsing "kind" again to enforce it. Each internal
 * constructor fills one variant property. Write puts the properties of every non-null variant into
 * a single JSON object, using the variant converters registered in the serializer options. The
 * KindEnum helpers map between the four lowercase wire strings and the enum members.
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
    /// A page of one sheet&#x27;s registry.
    /// </summary>
    public partial class ReadOutcomeSheetPage : IValidatableObject
    {
        /// <summary>
        /// Internal, so instances come from code in this assembly such as the converter's Read.
        /// This overload fills ReadOkSheetPage and leaves the other three variant properties null.
        /// </summary>
        internal ReadOutcomeSheetPage(ReadOkSheetPage readOkSheetPage)
        {
            ReadOkSheetPage = readOkSheetPage;
        }

        /// <summary>
        /// Fills ReadEmpty only; Read uses it when kind is "empty".
        /// </summary>
        internal ReadOutcomeSheetPage(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        /// <summary>
        /// Fills ReadFailed only; the wire value that selects it is "error", not "failed".
        /// </summary>
        internal ReadOutcomeSheetPage(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        /// <summary>
        /// Fills ReadDenied only; Read uses it when kind is "denied".
        /// </summary>
        internal ReadOutcomeSheetPage(ReadDenied readDenied)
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
            // string.Equals compares ordinally and is case-sensitive, so "Denied" or "ok " fall
            // through to the throw. A null value throws NullReferenceException here, before any
            // comparison.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Every string outside the four wire values ends here; for example "pending" raises
            // NotImplementedException. Read avoids this path by calling
            // KindEnumFromStringOrDefault instead.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value.ToString()}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same ordinal, case-sensitive matching as KindEnumFromString, but an unknown string
            // yields null instead of throwing. Read turns that null into a JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Null means "not one of denied, ok, empty, error".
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
            // Inverse of KindEnumFromString: each named member maps back to its lowercase wire
            // string, so a round trip of "ok" gives back "ok".
            if (value == KindEnum.Denied)
                return "denied";
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            // Reached by values that are not named members. Examples are default(KindEnum), which
            // is 0 because the members start at 1, or a cast such as (KindEnum)7.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
        /// <summary>
        /// Set for an "ok" outcome. Write serializes every variant property that is non-null, so
        /// setting more than one through these public setters puts all their fields into the same
        /// JSON object.
        /// </summary>
        public ReadOkSheetPage ReadOkSheetPage { get; set; }

        public ReadEmpty ReadEmpty { get; set; }

        public ReadFailed ReadFailed { get; set; }

        public ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text holds only the class name and empty braces; none of the variant properties
            // appear in it.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeSheetPage {\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns true if ReadOutcomeSheetPage instances are equal
        /// </summary>
        /// <param name="input">Instance of ReadOutcomeSheetPage to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ReadOutcomeSheetPage input)
        {
            if (input == null)
                return false;
            return true;
        }


        /// To validate all properties of the instance
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so IValidatableObject validation reports no errors whichever
            // variant is set.
            yield break;
        }

        /// To validate all properties of the instance
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(ValidationContext validationContext)
        {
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
    /// A Json converter for type <see cref="ReadOutcomeSheetPage" />
    /// </summary>
    public class ReadOutcomeSheetPageJsonConverter : JsonConverter<ReadOutcomeSheetPage>
    {
        /// <summary>
        /// Returns the ReadOutcomeSheetPage from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeSheetPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Property names that belong directly to this object sit
            // at currentDepth + 1, and the closing token comes back to currentDepth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted too. Arrays hold no property names one level down, so for
            // an array kind stays unset and the method ends with ArgumentException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            // Option separates "kind never seen" (IsSet false) from a parsed value; below it is
            // only ever assigned from a recognised string.
            Option<ReadOutcomeSheetPage.KindEnum?> kind = default;


            // One of these is filled for each distinct known kind value found. They are tested
            // below in the order denied, empty, error, ok.
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkSheetPage readOkSheetPage = null;


            // Utf8JsonReader is a struct, so these assignments copy the reader's position. Reading
            // ahead through the copies leaves the caller's reader on the start token.
            Utf8JsonReader utf8JsonReaderOuterObject = utf8JsonReader;
            Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            // First pass: scan a copy to the end of this object for a top-level "kind", since the
            // discriminator may come after other fields.
            while (utf8JsonReaderDiscriminator.Read())
            {
                // Stop at the token that closes the starting object, recognised by being back at
                // the starting depth.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only names one level below the start count, so a "kind" inside a nested object
                // is ignored.
                if (utf8JsonReaderDiscriminator.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReaderDiscriminator.CurrentDepth - 1))
                {
                    string? discriminator = utf8JsonReaderDiscriminator.GetString();
                    // Move the copy onto the property's value so the GetString below reads the
                    // value rather than the name.
                    utf8JsonReaderDiscriminator.Read();

                    if (discriminator?.Equals("kind") == true)
                    {
                        // GetString throws InvalidOperationException when the value is neither a
                        // string nor null, e.g. "kind": 3.
                        switch (utf8JsonReaderDiscriminator.GetString())
                        {
                            // Each case first resets the outer copy to the start token. That way
                            // the variant deserializer receives the complete object, including its
                            // kind field, instead of starting mid-object at the discriminator
                            // copy's position.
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
                                readOkSheetPage = JsonSerializer.Deserialize<ReadOkSheetPage>(ref utf8JsonReaderOuterObject, jsonSerializerOptions);
                                break;
                            // An unrecognised kind selects no variant here; the second pass then
                            // rejects the same value with JsonException.
                            default:
                                break;
                        }
                    }
                }
            }

            // Second pass on the caller's own reader. A converter must leave the reader on the
            // closing token of the value it read, and this pass also re-reads kind so its presence
            // and value can be enforced.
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
                            // A JSON null for kind leaves the Option unset, which leads to the
                            // ArgumentException below. A string outside the four values throws
                            // JsonException immediately.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeSheetPage.KindEnum?>(ReadOutcomeSheetPage.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;

                        default:
                            break;
                    }
                }
            }

            // Example: {"rows": []} has no top-level kind, so both passes find nothing and this
            // throws ArgumentException.
            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class ReadOutcomeSheetPage.", nameof(kind));

            // Enforces that kind, once present, also carries a value.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeSheetPage.");

            // If kind appears twice with different values, e.g. "ok" then "denied", the first pass
            // fills both variables and this order makes denied win.
            if (readDenied != null)
                return new ReadOutcomeSheetPage(readDenied);

            if (readEmpty != null)
                return new ReadOutcomeSheetPage(readEmpty);

            if (readFailed != null)
                return new ReadOutcomeSheetPage(readFailed);

            if (readOkSheetPage != null)
                return new ReadOutcomeSheetPage(readOkSheetPage);

            // Reached when kind was valid but the selected variant deserialized to null.
            throw new JsonException();
        }

        /// <summary>
        /// Writes the ReadOutcomeSheetPage to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeSheetPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeSheetPage readOutcomeSheetPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // The variant converters are called through WriteProperties between this start and the
            // end below, so the variant's fields are written into this one object.
            writer.WriteStartObject();

            if (readOutcomeSheetPage.ReadOkSheetPage != null)
            {
                // Takes the first registered converter whose CanConvert accepts the variant's
                // runtime type and casts it to the concrete converter. First throws
                // InvalidOperationException if none matches, and the cast throws
                // InvalidCastException if a different converter matches earlier.
                ReadOkSheetPageJsonConverter converter = (ReadOkSheetPageJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheetPage.ReadOkSheetPage.GetType()));
                converter.WriteProperties(writer, readOutcomeSheetPage.ReadOkSheetPage, jsonSerializerOptions);
            }
            if (readOutcomeSheetPage.ReadEmpty != null)
            {
                // Same lookup for ReadEmpty. Each non-null variant is written in turn: ok, empty,
                // failed, denied.
                ReadEmptyJsonConverter converter = (ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheetPage.ReadEmpty.GetType()));
                converter.WriteProperties(writer, readOutcomeSheetPage.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeSheetPage.ReadFailed != null)
            {
                ReadFailedJsonConverter converter = (ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheetPage.ReadFailed.GetType()));
                converter.WriteProperties(writer, readOutcomeSheetPage.ReadFailed, jsonSerializerOptions);
            }
            if (readOutcomeSheetPage.ReadDenied != null)
            {
                ReadDeniedJsonConverter converter = (ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeSheetPage.ReadDenied.GetType()));
                converter.WriteProperties(writer, readOutcomeSheetPage.ReadDenied, jsonSerializerOptions);
            }

            // Called after all variant fields and before the object is closed.
            WriteProperties(writer, readOutcomeSheetPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }


        /// <summary>
        /// Serializes the properties of ReadOutcomeSheetPage
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeSheetPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeSheetPage readOutcomeSheetPage, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
