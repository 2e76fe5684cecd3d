/*
 * Holds the result of reading a project client list as one of four variant objects and converts it
 * between JSON and that form. Read makes two passes over the same input. A lookahead copy of the
 * reader finds the top-level "kind" and deserializes the matching variant from the complete
 * object. The caller's reader is then advanced to the end of that object while "kind" is
 * validated. Write merges the properties of each non-null variant into a single JSON object using
 * converters found in the serializer options, and validation returns nothing.
 */
using System;
using System.Linq;
using System.Text;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Outcome of reading the project client list
    /// </summary>
    public class ReadOutcomeProjectClientList : System.ComponentModel.DataAnnotations.IValidatableObject 
    {
        /// <summary>
        /// Each overload stores its argument in one variant property and leaves the rest null. The
        /// converter picks one overload per read, but the public setters allow more than one
        /// variant to be set later.
        /// </summary>
        internal ReadOutcomeProjectClientList(Talrara.Generated.Model.ReadOkProjectClientList readOkProjectClientList) => (ReadOkProjectClientList) = (readOkProjectClientList);
        internal ReadOutcomeProjectClientList(Talrara.Generated.Model.ReadEmpty readEmpty) => (ReadEmpty) = (readEmpty);
        internal ReadOutcomeProjectClientList(Talrara.Generated.Model.ReadFailed readFailed) => (ReadFailed) = (readFailed);
        internal ReadOutcomeProjectClientList(Talrara.Generated.Model.ReadDenied readDenied) => (ReadDenied) = (readDenied);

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
            // The comparison is ordinal and case-sensitive, so only these four lowercase spellings
            // are recognized. Calling this with null fails on the Equals call.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Throws NotImplementedException for unrecognized text; "EMPTY" fails here although
            // "empty" succeeds.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the json value to a KindEnum
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The KindEnum, or null if the value is unknown.</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Tolerant twin of KindEnumFromString: it applies the same four exact comparisons but
            // returns null on no match. The converter relies on that null to raise its own
            // JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Any spelling outside the four exact values returns null here, for example "denied "
            // with a trailing space.
            return null;
        }

        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The json value as a string.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Any numeric value that is not a defined member falls through to the throw.
            if (value == KindEnum.Denied)
                return "denied";

            // Each member maps back to the same text that the parsers accept, so Empty round-trips
            // through "empty" to Empty.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkProjectClientList
        /// </summary>
        public Talrara.Generated.Model.ReadOkProjectClientList ReadOkProjectClientList { get; set; }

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
            // Prints only a fixed header and closing brace, with no variant data, so this string
            // cannot distinguish one instance from another.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeProjectClientList {\n");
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
            // Explicit interface implementation: it runs only when called through
            // IValidatableObject, and it delegates to BaseValidate.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext) 
        {
            // An iterator that immediately ends, so validation always reports no errors. It is not
            // virtual, so a derived type cannot replace it.
            yield break;
        }
    }

  /// <summary>
  /// A Json converter for type <see cref="ReadOutcomeProjectClientList" />
  /// </summary>
  public class ReadOutcomeProjectClientListJsonConverter : System.Text.Json.Serialization.JsonConverter<Talrara.Generated.Model.ReadOutcomeProjectClientList>
  {
    /// <summary>
    /// Returns a ReadOutcomeProjectClientList
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns>A ReadOutcomeProjectClientList</returns>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override Talrara.Generated.Model.ReadOutcomeProjectClientList Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
            // Remembered so both passes can recognize the closing token at this depth and the
            // top-level properties at this depth plus one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an opening brace or bracket is accepted; a null or scalar token throws
            // JsonException at once.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            // Copying the struct captures the starting token type, which the loop tests below
            // compare against to choose EndObject or EndArray.
            System.Text.Json.Utf8JsonReader startingUtf8JsonReader = utf8JsonReader;

            // Option starts with IsSet false, so a "kind" that is absent can be told apart after
            // both passes.
            Talrara.Generated.Client.Option<Talrara.Generated.Model.ReadOutcomeProjectClientList.KindEnum?> kind = default;
            Talrara.Generated.Model.ReadDenied readDenied = null;
            Talrara.Generated.Model.ReadEmpty readEmpty = null;
            Talrara.Generated.Model.ReadFailed readFailed = null;
            Talrara.Generated.Model.ReadOkProjectClientList readOkProjectClientList = null;

            // The lookahead copy reads forward independently, so the caller's reader remains on
            // the opening token for the per-variant copies and the second pass.
            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                // A nested end token has a greater depth and does not match, so only the closer of
                // the starting value ends the scan.
                if (startingUtf8JsonReader.TokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth ||
                    startingUtf8JsonReader.TokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Restricts matching to top-level names. In {"items":[{"kind":"ok"}]} the inner
                // "kind" lies deeper and is skipped.
                if (utf8JsonReaderDiscriminator.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Steps onto the value. For other property names the loop keeps reading
                    // through that value's tokens without acting on them.
                    utf8JsonReaderDiscriminator.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // The value must be a JSON string or null; GetString on a number or
                            // nested object throws InvalidOperationException.
                            string kindRawValue = utf8JsonReaderDiscriminator.GetString();
                            if (kindRawValue?.Equals("denied") ?? false)
                            {
                                // The variant deserializer gets a copy of the caller's reader
                                // positioned at the opening token, so it parses the whole object,
                                // including "kind". Example: {"kind":"empty"} fills only
                                // readEmpty.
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

                            // Only "ok" selects the client-list-specific success type; the other
                            // three cases share types with the sibling outcome classes.
                            if (kindRawValue?.Equals("ok") ?? false)
                            {
                                System.Text.Json.Utf8JsonReader readOkProjectClientListUtf8JsonReader = utf8JsonReader;
                                readOkProjectClientList = System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOkProjectClientList>(ref readOkProjectClientListUtf8JsonReader, jsonSerializerOptions);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            // This pass moves the caller's reader itself to the matching end token, which the
            // serializer requires before it continues. The lookahead copy's progress does not
            // carry over.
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
                            // The GetString call here faces the same token rules as in the first
                            // pass. A null result is ignored below.
                            string kindRawValue = utf8JsonReader.GetString();
                            // Valid text sets kind. Unknown text such as "ERROR" throws
                            // JsonException, and if "kind" appears twice the later value replaces
                            // the earlier one.
                            if (kindRawValue != null)
                                kind = new Talrara.Generated.Client.Option<Talrara.Generated.Model.ReadOutcomeProjectClientList.KindEnum?>(Talrara.Generated.Model.ReadOutcomeProjectClientList.KindEnumFromStringOrDefault(kindRawValue) ?? throw new System.Text.Json.JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Raised when "kind" is absent or JSON null. This is an ArgumentException naming kind,
            // not a JsonException, and an array input always reaches it.
            if (!kind.IsSet)
                throw new System.ArgumentException("Property is required for class ReadOutcomeProjectClientList.", nameof(kind));

            // After this point kind is no longer used; which variant local is non-null decides the
            // case.
            if (kind.IsSet && kind.Value == null)
                throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeProjectClientList.");

            // The order is denied, empty, error, ok. With {"kind":"ok","kind":"denied"}, both
            // locals are filled and the denied variant is returned.
            if (readDenied != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectClientList(readDenied);

            if (readEmpty != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectClientList(readEmpty);

            if (readFailed != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectClientList(readFailed);

            if (readOkProjectClientList != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectClientList(readOkProjectClientList);

            // Only reached if every variant local stayed null despite a valid kind.
            throw new System.Text.Json.JsonException();
    }

    /// <summary>
    /// Writes the ReadOutcomeProjectClientList as a json string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeProjectClientList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, Talrara.Generated.Model.ReadOutcomeProjectClientList readOutcomeProjectClientList, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // All variant properties are written inside this single object, so the output is flat, not
        // wrapped per variant.
        writer.WriteStartObject();

        if (readOutcomeProjectClientList.ReadOkProjectClientList != null)
        {
            // Looks up the first converter in the options that can handle the variant's runtime
            // type and casts it. If none is registered, First throws InvalidOperationException; if
            // a different converter type matches first, the cast throws InvalidCastException.
            Talrara.Generated.Model.ReadOkProjectClientListJsonConverter converter = (Talrara.Generated.Model.ReadOkProjectClientListJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectClientList.ReadOkProjectClientList.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectClientList.ReadOkProjectClientList, jsonSerializerOptions);
        }
        
        if (readOutcomeProjectClientList.ReadEmpty != null)
        {
            Talrara.Generated.Model.ReadEmptyJsonConverter converter = (Talrara.Generated.Model.ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectClientList.ReadEmpty.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectClientList.ReadEmpty, jsonSerializerOptions);
        }
        
        if (readOutcomeProjectClientList.ReadFailed != null)
        {
            Talrara.Generated.Model.ReadFailedJsonConverter converter = (Talrara.Generated.Model.ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectClientList.ReadFailed.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectClientList.ReadFailed, jsonSerializerOptions);
        }
        
        if (readOutcomeProjectClientList.ReadDenied != null)
        {
            Talrara.Generated.Model.ReadDeniedJsonConverter converter = (Talrara.Generated.Model.ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectClientList.ReadDenied.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectClientList.ReadDenied, jsonSerializerOptions);
        }
        
        // Adds nothing, because WriteProperties on this converter is empty; the object is closed
        // right after.
        WriteProperties(writer, readOutcomeProjectClientList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Writes the ReadOutcomeProjectClientList properties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeProjectClientList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, Talrara.Generated.Model.ReadOutcomeProjectClientList readOutcomeProjectClientList, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
    }
  }
}
