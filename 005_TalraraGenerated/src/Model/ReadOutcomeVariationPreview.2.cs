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
    /// Read outcome variation preview: ok, empty, error, or denied.
    /// </summary>
    [DataContract]
    public class ReadOutcomeVariationPreview : IValidatableObject
    {
        /// <summary>
        /// Each internal constructor sets exactly one variant, so the other three stay null. Only
        /// the converter in this file builds instances this way.
        /// </summary>
        internal ReadOutcomeVariationPreview(ReadOkVariationPreview readOkVariationPreview)
        {
            ReadOkVariationPreview = readOkVariationPreview;
        }

        internal ReadOutcomeVariationPreview(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeVariationPreview(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeVariationPreview(ReadDenied readDenied)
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
            // This is an ordinal, case-sensitive match, so "Denied" does not match. A null value
            // throws NullReferenceException before any comparison.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Any string that names no kind ends here.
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
            // This uses the same case-sensitive match as KindEnumFromString, but an unknown string
            // gives null instead of throwing. A null argument still throws.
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
            // The throw below is reached only by a cast integer that is not a member.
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
        /// Gets or Sets ReadOkVariationPreview
        /// </summary>
        public ReadOkVariationPreview ReadOkVariationPreview { get; set; }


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
            // No variant or tag is printed, so two instances holding different variants give the
            // same text.
            sb.Append("class ReadOutcomeVariationPreview {\n");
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
            // No rules are checked here. Nothing enforces that exactly one variant property is
            // set.
            yield break;
        }

        /// <summary>
        /// The tags of the four variants. The converter also matches them as raw strings.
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
    /// A Json converter for type used to correctly deserialize ReadOutcomeVariationPreview
    /// </summary>
    public class ReadOutcomeVariationPreviewJsonConverter : JsonConverter<ReadOutcomeVariationPreview>
    {
        /// <summary>
        /// Returns a ReadOutcomeVariationPreview from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeVariationPreview Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets both passes look only at direct properties and stop at the
            // end token that matches this object or array.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<ReadOutcomeVariationPreview.KindEnum?> kind = default;
            ReadDenied readDenied = null;
            ReadEmpty readEmpty = null;
            ReadFailed readFailed = null;
            ReadOkVariationPreview readOkVariationPreview = null;
            // Utf8JsonReader is a struct, so this assignment copies its position. The first pass
            // can then look ahead for "kind" without moving the caller's reader.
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
                    // This moves from the property name onto its value.
                    utf8JsonReaderKind.Read();

                    switch(propertyName)
                    {
                        case "kind":
                           // GetString throws InvalidOperationException on a number, object or
                           // array value. A JSON null gives null, so no variant is filled.
                           var kindRawValue = utf8JsonReaderKind.GetString();

                            if (kindRawValue?.Equals("denied") == true)
                            {
                                // A fresh copy taken from the object's start lets the variant
                                // deserializer read the whole object, including "kind", while the
                                // scan copy keeps its place.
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
                                Utf8JsonReader utf8JsonReaderReadOkVariationPreview = utf8JsonReader;
                                readOkVariationPreview = JsonSerializer.Deserialize<ReadOkVariationPreview>(ref utf8JsonReaderReadOkVariationPreview, jsonSerializerOptions);
                            }
                            // If "kind" appears more than once, each occurrence can fill a
                            // different variant. The return order below then decides which one
                            // wins.
                            break;
                        default:
                            break;
                    }
                }
            }

            // This second pass moves the caller's reader onto the matching end token. A
            // converter's Read must leave the reader there.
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
                            // An explicit null leaves kind unset, which then fails the required
                            // check below.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            {
                                string kindRawValue = utf8JsonReader.GetString();
                                // Only the four variant tags map here. Any other non-null string
                                // makes the next line throw JsonException.
                                ReadOutcomeVariationPreview.KindEnum? kindRawValueForAssignment = ReadOutcomeVariationPreview.KindEnumFromStringOrDefault(kindRawValue);
                                if (kindRawValueForAssignment == null) throw new JsonException();
                                kind = new Option<ReadOutcomeVariationPreview.KindEnum?>(kindRawValueForAssignment);
                            }
                            break;
                        default:
                        break;
                    }
                }
            }

            // A missing or null "kind" throws ArgumentException rather than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeVariationPreview.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeVariationPreview.");


            // Precedence is denied, then empty, then error, then ok. It matters only when more
            // than one variant was filled.
            if (readDenied != null)
                return new ReadOutcomeVariationPreview(readDenied);
            if (readEmpty != null)
                return new ReadOutcomeVariationPreview(readEmpty);
            if (readFailed != null)
                return new ReadOutcomeVariationPreview(readFailed);
            if (readOkVariationPreview != null)
                return new ReadOutcomeVariationPreview(readOkVariationPreview);

            // This is reached when the tag matched no variant string, or the chosen variant
            // deserialized to null.
            throw new JsonException();
        }


        /// <summary>
        /// Serializes a ReadOutcomeVariationPreview
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeVariationPreview"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            ReadOutcomeVariationPreview readOutcomeVariationPreview,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All set variants write their properties flat into this one object, with no wrapper
            // property. If several are set, their properties are merged in the order written here.
            writer.WriteStartObject();
            // The cast requires the first converter in the options that accepts this runtime type
            // to be this exact converter class. Otherwise it throws InvalidCastException. If none
            // accepts it, First throws InvalidOperationException.
            if (readOutcomeVariationPreview.ReadOkVariationPreview != null)
            {
                ((ReadOkVariationPreviewJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationPreview.ReadOkVariationPreview.GetType()))).WriteProperties(writer, readOutcomeVariationPreview.ReadOkVariationPreview, jsonSerializerOptions);
            }
            if (readOutcomeVariationPreview.ReadEmpty != null)
            {
                ((ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationPreview.ReadEmpty.GetType()))).WriteProperties(writer, readOutcomeVariationPreview.ReadEmpty, jsonSerializerOptions);
            }
            if (readOutcomeVariationPreview.ReadFailed != null)
            {
                ((ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationPreview.ReadFailed.GetType()))).WriteProperties(writer, readOutcomeVariationPreview.ReadFailed, jsonSerializerOptions);
            }
            if (readOutcomeVariationPreview.ReadDenied != null)
            {
                ((ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeVariationPreview.ReadDenied.GetType()))).WriteProperties(writer, readOutcomeVariationPreview.ReadDenied, jsonSerializerOptions);
            }
            // The wrapper adds no properties of its own. The body below is empty.
            WriteProperties(writer, readOutcomeVariationPreview, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Helper to serialize just the properties of the actual object.
        /// This lets us use the propertyName and conditionally skip writing the start and end of the object.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeVariationPreview"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeVariationPreview readOutcomeVariationPreview, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
