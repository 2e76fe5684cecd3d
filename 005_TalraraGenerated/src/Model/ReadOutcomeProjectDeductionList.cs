/*
 * Wraps the result of reading a project deduction list, carrying one of four variant objects
 * chosen by a "kind" string, and supplies its JSON conversion. The converter first scans a copy of
 * the reader to locate the top-level "kind" and deserializes the matching variant from the full
 * object. It then reads the real input through to the closing token, checking that "kind" exists
 * and is one of the four known values. On output, the properties of every non-null variant are
 * written into one object by that variant's own converter. ToString and validation report no
 * content.
 */
using System;
using System.Linq;
using System.Text;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Outcome of reading the project deduction list
    /// </summary>
    public class ReadOutcomeProjectDeductionList : System.ComponentModel.DataAnnotations.IValidatableObject 
    {
        /// <summary>
        /// One internal constructor per variant; each sets its own property and leaves the other
        /// three null. Public setters mean that the one-variant rule holds only at construction.
        /// </summary>
        internal ReadOutcomeProjectDeductionList(Talrara.Generated.Model.ReadOkProjectDeductionList readOkProjectDeductionList) => (ReadOkProjectDeductionList) = (readOkProjectDeductionList);
        internal ReadOutcomeProjectDeductionList(Talrara.Generated.Model.ReadEmpty readEmpty) => (ReadEmpty) = (readEmpty);
        internal ReadOutcomeProjectDeductionList(Talrara.Generated.Model.ReadFailed readFailed) => (ReadFailed) = (readFailed);
        internal ReadOutcomeProjectDeductionList(Talrara.Generated.Model.ReadDenied readDenied) => (ReadDenied) = (readDenied);

        /// <summary>
        /// Defines KindEnum
        /// </summary>
        public enum KindEnum
        {
            /// <summary>
            /// Enum Denied for denied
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
        /// Converts the json value to a KindEnum
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The KindEnum.</returns>
        public static KindEnum KindEnumFromString(string value)
        {
            // Each check is an exact, ordinal, case-sensitive match, and a null argument fails on
            // the first Equals call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            // Any other string throws. Use the OrDefault form to get null instead.
            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unmatched text throws NotImplementedException carrying that text; for example "Deny"
            // ends here.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the json value to a KindEnum
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The KindEnum, or null if the value is unknown.</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Same exact comparisons as above, but no exception is thrown. Read calls this version
            // and converts a null result into JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Returned for any other text, such as "Empty" with a capital letter.
            return null;
        }

        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The json value as a string.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Any cast value outside the defined members reaches the throw below.
            if (value == KindEnum.Denied)
                return "denied";

            // The strings produced here are the exact inputs the two parsers accept, so Error goes
            // to "error" and back to Error unchanged.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkProjectDeductionList
        /// </summary>
        public Talrara.Generated.Model.ReadOkProjectDeductionList ReadOkProjectDeductionList { get; set; }

        /// <summary>
        /// Gets or Sets ReadEmpty
        /// </summary>
        public Talrara.Generated.Model.ReadEmpty ReadEmpty { get; set; }

        /// <summary>
        /// Gets or Sets ReadFailed
        /// </summary>
        public Talrara.Generated.Model.ReadFailed ReadFailed { get; set; }

        /// <summary>
        /// Gets or Sets ReadDenied
        /// </summary>
        public Talrara.Generated.Model.ReadDenied ReadDenied { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output lists no properties, so it is the same fixed text for every instance
            // whatever variant it holds.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeProjectDeductionList {\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> System.ComponentModel.DataAnnotations.IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // Called only through an IValidatableObject reference, because it is implemented
            // explicitly. It simply returns BaseValidate's sequence.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext) 
        {
            // Ends at once with no results. Being non-virtual, it cannot be overridden to add
            // checks.
            yield break;
        }
    }

  /// <summary>
  /// A Json converter for type <see cref="ReadOutcomeProjectDeductionList" />
  /// </summary>
  public class ReadOutcomeProjectDeductionListJsonConverter : System.Text.Json.Serialization.JsonConverter<Talrara.Generated.Model.ReadOutcomeProjectDeductionList>
  {
    /// <summary>
    /// Returns a ReadOutcomeProjectDeductionList
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns>A ReadOutcomeProjectDeductionList</returns>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override Talrara.Generated.Model.ReadOutcomeProjectDeductionList Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
            // The two passes compare against this depth to spot the matching closing token, and
            // against this depth plus one to spot top-level property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Rejects input that does not open an object or array, such as a number, before
            // anything is read.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            // A struct copy taken at the opening token, kept only so the loops can tell whether to
            // wait for EndObject or EndArray.
            System.Text.Json.Utf8JsonReader startingUtf8JsonReader = utf8JsonReader;

            // kind stays unset unless a top-level string "kind" is read in the second pass, and
            // the variant locals stay null unless the first pass fills them.
            Talrara.Generated.Client.Option<Talrara.Generated.Model.ReadOutcomeProjectDeductionList.KindEnum?> kind = default;
            Talrara.Generated.Model.ReadDenied readDenied = null;
            Talrara.Generated.Model.ReadEmpty readEmpty = null;
            Talrara.Generated.Model.ReadFailed readFailed = null;
            Talrara.Generated.Model.ReadOkProjectDeductionList readOkProjectDeductionList = null;

            // Lookahead pass on a separate copy, so the caller's reader keeps its position on the
            // opening token.
            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                // Compares depth as well as token type, so closing a nested object such as an
                // entry in a list does not end the scan early.
                if (startingUtf8JsonReader.TokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth ||
                    startingUtf8JsonReader.TokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only names exactly one level inside the start are considered; a "kind" inside a
                // nested entry never selects the variant.
                if (utf8JsonReaderDiscriminator.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Advances onto the property's value. Unmatched properties have their values
                    // stepped over by the loop itself.
                    utf8JsonReaderDiscriminator.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // Requires a string or null token; any other token type makes
                            // GetString throw InvalidOperationException.
                            string kindRawValue = utf8JsonReaderDiscriminator.GetString();
                            if (kindRawValue?.Equals("denied") ?? false)
                            {
                                // A copy of the caller's reader, still at the opening token, is
                                // handed to the deserializer so the variant parses the entire
                                // object. For {"kind":"error"} only readFailed is filled.
                                System.Text.Json.Utf8JsonReader readDeniedUtf8JsonReader = utf8JsonReader;
                                readDenied = System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadDenied>(ref readDeniedUtf8JsonReader, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("empty") ?? false)
                            {
                                System.Text.Json.Utf8JsonReader readEmptyUtf8JsonReader = utf8JsonReader;
                                readEmpty = System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadEmpty>(ref readEmptyUtf8JsonReader, jsonSerializerOptions);
                            }

                            if (kindRawValue?.Equals("error") ?? false)
                            {
                                System.Text.Json.Utf8JsonReader readFailedUtf8JsonReader = utf8JsonReader;
                                readFailed = System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadFailed>(ref readFailedUtf8JsonReader, jsonSerializerOptions);
                            }

                            // Only the success case uses a deduction-list-specific type, and the
                            // failure-related variants are shared types.
                            if (kindRawValue?.Equals("ok") ?? false)
                            {
                                System.Text.Json.Utf8JsonReader readOkProjectDeductionListUtf8JsonReader = utf8JsonReader;
                                readOkProjectDeductionList = System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOkProjectDeductionList>(ref readOkProjectDeductionListUtf8JsonReader, jsonSerializerOptions);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // Drives the caller's reader to the matching closing token, as the serializer expects
            // on return. The lookahead pass did not move it.
            while (utf8JsonReader.Read())
            {
                if (startingUtf8JsonReader.TokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth ||
                    startingUtf8JsonReader.TokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // A null token yields null here and leaves kind unset.
                            string kindRawValue = utf8JsonReader.GetString();
                            // Unknown text, for instance "ok!", throws JsonException. Repeated
                            // top-level "kind" properties overwrite kind, so the last one counts.
                            if (kindRawValue != null)
                                kind = new Talrara.Generated.Client.Option<Talrara.Generated.Model.ReadOutcomeProjectDeductionList.KindEnum?>(Talrara.Generated.Model.ReadOutcomeProjectDeductionList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new System.Text.Json.JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absent or null "kind" raises ArgumentException. Arrays always end here, since they
            // contain no property names.
            if (!kind.IsSet)
                throw new System.ArgumentException("Property is required for class ReadOutcomeProjectDeductionList.", nameof(kind));

            // Past these checks kind plays no further part; the result's case is shown only by
            // which variant property is set.
            if (kind.IsSet && kind.Value == null)
                throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeProjectDeductionList.");

            // Checked in the order denied, empty, error, ok. If repeated "kind" values filled both
            // readEmpty and readOkProjectDeductionList, the empty variant is returned.
            if (readDenied != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectDeductionList(readDenied);

            if (readEmpty != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectDeductionList(readEmpty);

            if (readFailed != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectDeductionList(readFailed);

            if (readOkProjectDeductionList != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectDeductionList(readOkProjectDeductionList);

            // Thrown when kind is valid but all four variant locals are null.
            throw new System.Text.Json.JsonException();
    }

    /// <summary>
    /// Writes the ReadOutcomeProjectDeductionList as a json string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeProjectDeductionList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, Talrara.Generated.Model.ReadOutcomeProjectDeductionList readOutcomeProjectDeductionList, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // A single object receives the properties of every non-null variant, merged at the top
        // level.
        writer.WriteStartObject();

        if (readOutcomeProjectDeductionList.ReadOkProjectDeductionList != null)
        {
            // Takes the first converter in the options whose CanConvert accepts the variant's
            // runtime type and casts it to the concrete converter. First throws
            // InvalidOperationException with no match, and the cast throws InvalidCastException if
            // an unrelated converter matches first.
            Talrara.Generated.Model.ReadOkProjectDeductionListJsonConverter converter = (Talrara.Generated.Model.ReadOkProjectDeductionListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectDeductionList.ReadOkProjectDeductionList.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectDeductionList.ReadOkProjectDeductionList, jsonSerializerOptions);
        }
        
        if (readOutcomeProjectDeductionList.ReadEmpty != null)
        {
            Talrara.Generated.Model.ReadEmptyJsonConverter converter = (Talrara.Generated.Model.ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectDeductionList.ReadEmpty.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectDeductionList.ReadEmpty, jsonSerializerOptions);
        }
        
        if (readOutcomeProjectDeductionList.ReadFailed != null)
        {
            Talrara.Generated.Model.ReadFailedJsonConverter converter = (Talrara.Generated.Model.ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectDeductionList.ReadFailed.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectDeductionList.ReadFailed, jsonSerializerOptions);
        }
        
        if (readOutcomeProjectDeductionList.ReadDenied != null)
        {
            Talrara.Generated.Model.ReadDeniedJsonConverter converter = (Talrara.Generated.Model.ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectDeductionList.ReadDenied.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectDeductionList.ReadDenied, jsonSerializerOptions);
        }
        
        // WriteProperties here has an empty body, so the object closes with only the variants'
        // properties inside.
        WriteProperties(writer, readOutcomeProjectDeductionList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Writes the ReadOutcomeProjectDeductionList properties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeProjectDeductionList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, Talrara.Generated.Model.ReadOutcomeProjectDeductionList readOutcomeProjectDeductionList, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
    }
  }
}
