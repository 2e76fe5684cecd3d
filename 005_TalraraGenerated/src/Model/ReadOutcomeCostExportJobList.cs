/*
 * Holds the result of reading a cost export job list as one of four variant objects, and converts
 * it to and from JSON. Each internal constructor fills one variant property. The converter's Read
 * decides which constructor to call: it scans a copy of the reader for the top-level "kind"
 * string, deserializes the whole object again as the matching variant type, then moves the real
 * reader to the closing token while checking "kind". Write flattens whichever variants are set
 * into a single JSON object through their own converters' WriteProperties, so those converters
 * must be registered in the serializer options. The string helpers map the enum to and from the
 * lowercase JSON words.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// ReadOutcomeCostExportJobList
    /// </summary>
    public class ReadOutcomeCostExportJobList : IValidatableObject
    {
        /// <summary>
        /// Each constructor sets one variant and leaves the other three null. Read relies on this
        /// by calling exactly one of them for each object it returns.
        /// </summary>
        internal ReadOutcomeCostExportJobList(ReadOkCostExportJobList readOkCostExportJobList)
        {
            ReadOkCostExportJobList = readOkCostExportJobList;
        }

        internal ReadOutcomeCostExportJobList(ReadEmpty readEmpty)
        {
            ReadEmpty = readEmpty;
        }

        internal ReadOutcomeCostExportJobList(ReadFailed readFailed)
        {
            ReadFailed = readFailed;
        }

        internal ReadOutcomeCostExportJobList(ReadDenied readDenied)
        {
            ReadDenied = readDenied;
        }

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
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // string.Equals is ordinal and case-sensitive, so "Denied" or " ok" fall through to
            // the throw. A null value throws NullReferenceException before any comparison is made.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unlike KindEnumFromStringOrDefault, an unknown word throws NotImplementedException
            // here instead of returning null. The converter's Read uses the OrDefault form.
            throw new NotImplementedException("Could not convert value to type KindEnum: '" + value + "'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Each kind maps to a member. Any other text returns null, and Read turns that null
            // into a JsonException.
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
        /// Returns a <see cref="string"/>
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // The throw below is reached only for a value cast from an undefined integer.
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
        /// Gets or Sets ReadOkCostExportJobList
        /// </summary>
        public ReadOkCostExportJobList ReadOkCostExportJobList { get; set; }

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
        public override string ToString()
        {
            // Prints only the class name and empty braces. No variant property appears, so the
            // text is the same for every instance.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeCostExportJobList {\n");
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
            // BaseValidate yields no results, so validating this type reports nothing, whichever
            // variant is set.
            foreach (var x in BaseValidate(validationContext)) yield return x;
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
    /// A Json converter for type ReadOutcomeCostExportJobList
    /// </summary>
    public class ReadOutcomeCostExportJobListJsonConverter : JsonConverter<ReadOutcomeCostExportJobList>
    {

        /// <summary>
        /// Returns a ReadOutcomeCostExportJobList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ReadOutcomeCostExportJobList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token anchors both scans. This object's properties sit at
            // currentDepth + 1, and its end token comes back to currentDepth. For a root object at
            // depth 0, "kind" is read at depth 1, and a "kind" inside a nested object at depth 2
            // is ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other current token, such as a string, number or null, is rejected before either
            // reader moves.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // kind is an Option so that an absent key can be told apart after the loops. The four
            // variant locals stay null unless the first pass matches their word.
            Option<ReadOutcomeCostExportJobList.KindEnum?> kind = default;
            ReadDenied? readDenied = null;
            ReadEmpty? readEmpty = null;
            ReadFailed? readFailed = null;
            ReadOkCostExportJobList? readOkCostExportJobList = null;

            // Utf8JsonReader is a struct, so this assignment copies its position. The first pass
            // can read ahead through the whole object while utf8JsonReader still sits on the
            // opening token.
            Utf8JsonReader utf8JsonReaderDuplicate = utf8JsonReader;
            while (utf8JsonReaderDuplicate.Read())
            {
                // The scan stops only at an end token whose depth equals the start depth, so the
                // closing tokens of nested objects or arrays do not end it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReaderDuplicate.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReaderDuplicate.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReaderDuplicate.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReaderDuplicate.CurrentDepth)
                    break;

                if (utf8JsonReaderDuplicate.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDuplicate.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDuplicate.GetString();
                    // Moves from the property name to its value. For an object or array value this
                    // lands on its start token, and the loop then walks its contents at a greater
                    // depth.
                    utf8JsonReaderDuplicate.Read();

                    switch (propertyName ?? string.Empty)
                    {
                        case "kind":
                            // GetString throws InvalidOperationException if "kind" holds a number,
                            // boolean, object or array. For a JSON null it returns null, and then
                            // none of the branches below match.
                            string? kindRawValue = utf8JsonReaderDuplicate.GetString();

                            // Each branch copies the original reader, still on the opening token,
                            // and deserializes the entire object, "kind" included, as the variant
                            // type. The copy is thrown away, so the original position survives for
                            // the second pass. If "kind" occurs twice with different words, both
                            // variants are filled here.
                            if (kindRawValue?.Equals("denied") == true)
                            {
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
                                Utf8JsonReader utf8JsonReaderReadOk = utf8JsonReader;
                                readOkCostExportJobList = JsonSerializer.Deserialize<ReadOkCostExportJobList>(ref utf8JsonReaderReadOk, jsonSerializerOptions);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // The second pass moves the real reader to the closing token. System.Text.Json
            // requires a converter to leave the reader on the last token of its value. This pass
            // also turns "kind" into the enum; with duplicate keys, the last value is the one
            // kept.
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

                    switch (propertyName ?? string.Empty)
                    {
                        case "kind":
                            string? kindRawValue = utf8JsonReader.GetString();
                            // Any value that names no kind makes KindEnumFromStringOrDefault
                            // return null and so throws here. A null "kind" is skipped and is then
                            // caught below as missing.
                            if (kindRawValue != null)
                                kind = new Option<ReadOutcomeCostExportJobList.KindEnum?>(ReadOutcomeCostExportJobList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new JsonException());

                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing "kind", or one given as JSON null, ends here with ArgumentException rather
            // than JsonException.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReadOutcomeCostExportJobList.", nameof(kind));

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeCostExportJobList.");

            // Variants are tested in the order denied, empty, failed, ok. When duplicate "kind"
            // keys filled more than one, the earliest in that order wins. For example, "kind":"ok"
            // followed by "kind":"denied" sets both readOkCostExportJobList and readDenied, and a
            // ReadDenied wrapper is returned.
            if (readDenied is not null)
                return new ReadOutcomeCostExportJobList(readDenied);
            if (readEmpty is not null)
                return new ReadOutcomeCostExportJobList(readEmpty);
            if (readFailed is not null)
                return new ReadOutcomeCostExportJobList(readFailed);
            if (readOkCostExportJobList is not null)
                return new ReadOutcomeCostExportJobList(readOkCostExportJobList);

            // Reached when "kind" held a known word but no variant was captured, that is, when the
            // matching variant deserialization returned null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a ReadOutcomeCostExportJobList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostExportJobList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReadOutcomeCostExportJobList readOutcomeCostExportJobList, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties, not Write, is called on each set variant, so no nested object is
            // opened here and the variant's fields go into this one object. If the public setters
            // were used to set several variants, each is written in turn into the same object.
            writer.WriteStartObject();

            // The converter used is the first in jsonSerializerOptions.Converters whose CanConvert
            // accepts the variant's runtime type. First throws InvalidOperationException if none
            // does, and the cast expects that first match to be a
            // ReadOkCostExportJobListJsonConverter.
            if (readOutcomeCostExportJobList.ReadOkCostExportJobList != null)
                (jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostExportJobList.ReadOkCostExportJobList.GetType())) as ReadOkCostExportJobListJsonConverter)!.WriteProperties(writer, readOutcomeCostExportJobList.ReadOkCostExportJobList, jsonSerializerOptions);
            if (readOutcomeCostExportJobList.ReadEmpty != null)
                (jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostExportJobList.ReadEmpty.GetType())) as ReadEmptyJsonConverter)!.WriteProperties(writer, readOutcomeCostExportJobList.ReadEmpty, jsonSerializerOptions);
            if (readOutcomeCostExportJobList.ReadFailed != null)
                (jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostExportJobList.ReadFailed.GetType())) as ReadFailedJsonConverter)!.WriteProperties(writer, readOutcomeCostExportJobList.ReadFailed, jsonSerializerOptions);
            if (readOutcomeCostExportJobList.ReadDenied != null)
                (jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeCostExportJobList.ReadDenied.GetType())) as ReadDeniedJsonConverter)!.WriteProperties(writer, readOutcomeCostExportJobList.ReadDenied, jsonSerializerOptions);

            // This converter's own WriteProperties has an empty body, so nothing more is added at
            // this level.
            WriteProperties(writer, readOutcomeCostExportJobList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of ReadOutcomeCostExportJobList
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="readOutcomeCostExportJobList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReadOutcomeCostExportJobList readOutcomeCostExportJobList, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
