/*
 * Represents one of four read results for a project approval chain and maps it to and from JSON;
 * each internal constructor sets exactly one of the four variant properties. The converter reads
 * an object in two passes over the same input. A scan on a reader copy finds the top-level "kind"
 * string and deserializes the matching variant from the whole object. The real reader is then
 * walked to the object's end while "kind" is parsed and checked against KindEnum. Writing puts
 * every non-null variant's properties into one JSON object through that variant's registered
 * converter, and validation yields no results.
 */
using System;
using System.Linq;
using System.Text;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// Outcome of reading the project approval chain
    /// </summary>
    public class ReadOutcomeProjectApprovalChain : System.ComponentModel.DataAnnotations.IValidatableObject 
    {
        /// <summary>
        /// Each constructor fills one variant property and leaves the other three null. Being
        /// internal, they are called from this assembly, for example by the converter's Read. The
        /// public setters can still change any property afterwards.
        /// </summary>
        internal ReadOutcomeProjectApprovalChain(Talrara.Generated.Model.ReadOkProjectApprovalChain readOkProjectApprovalChain) => (ReadOkProjectApprovalChain) = (readOkProjectApprovalChain);
        internal ReadOutcomeProjectApprovalChain(Talrara.Generated.Model.ReadEmpty readEmpty) => (ReadEmpty) = (readEmpty);
        internal ReadOutcomeProjectApprovalChain(Talrara.Generated.Model.ReadFailed readFailed) => (ReadFailed) = (readFailed);
        internal ReadOutcomeProjectApprovalChain(Talrara.Generated.Model.ReadDenied readDenied) => (ReadDenied) = (readDenied);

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
            // Matching uses string.Equals, which is ordinal and case-sensitive, so "Denied" or "
            // ok" do not match. The value must not be null, because Equals is called on it.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Unknown text ends here with NotImplementedException, not JsonException; for example
            // "pending" throws with a message that quotes that text.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Converts the json value to a KindEnum
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The KindEnum, or null if the value is unknown.</returns>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // Uses the same four ordinal matches as KindEnumFromString, but an unknown string
            // gives null. The converter's Read uses this form and turns that null into a
            // JsonException.
            if (value.Equals("denied"))
                return KindEnum.Denied;

            if (value.Equals("ok"))
                return KindEnum.Ok;

            if (value.Equals("empty"))
                return KindEnum.Empty;

            if (value.Equals("error"))
                return KindEnum.Error;

            // Reached for any text other than the four exact lowercase strings, for example "OK".
            return null;
        }

        /// <summary>
        /// Converts the KindEnum to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The json value as a string.</returns>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // Any value that is not a member reaches the throw below. An example is a cast integer
            // such as (KindEnum)0.
            if (value == KindEnum.Denied)
                return "denied";

            // For each of the four members this returns the exact string that KindEnumFromString
            // accepts, so converting a member to text and back gives the same member: Ok becomes
            // "ok" and then Ok again.
            if (value == KindEnum.Ok)
                return "ok";

            if (value == KindEnum.Empty)
                return "empty";

            if (value == KindEnum.Error)
                return "error";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets ReadOkProjectApprovalChain
        /// </summary>
        public Talrara.Generated.Model.ReadOkProjectApprovalChain ReadOkProjectApprovalChain { get; set; }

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
            // Only the class name and braces are written and none of the four variant properties
            // appear, so every instance prints the same two lines.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ReadOutcomeProjectApprovalChain {\n");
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
            // Because this is an explicit interface implementation, it is reachable only through
            // an IValidatableObject reference, such as the one the DataAnnotations Validator uses.
            // It forwards to BaseValidate.
            return this.BaseValidate(validationContext);
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        protected virtual System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> BaseValidate(System.ComponentModel.DataAnnotations.ValidationContext validationContext) 
        {
            // This iterator has no yield return, so the result is always an empty sequence. It is
            // virtual, so a derived class can override it to supply results.
            yield break;
        }
    }

  /// <summary>
  /// A Json converter for type <see cref="ReadOutcomeProjectApprovalChain" />
  /// </summary>
  public class ReadOutcomeProjectApprovalChainJsonConverter : System.Text.Json.Serialization.JsonConverter<Talrara.Generated.Model.ReadOutcomeProjectApprovalChain>
  {
    /// <summary>
    /// Returns a ReadOutcomeProjectApprovalChain
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns>A ReadOutcomeProjectApprovalChain</returns>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    public override Talrara.Generated.Model.ReadOutcomeProjectApprovalChain Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
            // Depth of the opening token. The end token that closes this value has the same depth,
            // and the value's direct properties sit one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The converter must be entered on a StartObject or StartArray token; anything else,
            // such as a bare string, fails here before any reading happens.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            // Utf8JsonReader is a struct, so this assignment snapshots the reader at the start
            // token. Both loops use it only to know whether an object or an array was opened.
            System.Text.Json.Utf8JsonReader startingUtf8JsonReader = utf8JsonReader;

            // kind starts unset. The four variant locals are filled by the first pass, and the
            // first non-null one decides the result at the end.
            Talrara.Generated.Client.Option<Talrara.Generated.Model.ReadOutcomeProjectApprovalChain.KindEnum?> kind = default;
            Talrara.Generated.Model.ReadDenied readDenied = null;
            Talrara.Generated.Model.ReadEmpty readEmpty = null;
            Talrara.Generated.Model.ReadFailed readFailed = null;
            Talrara.Generated.Model.ReadOkProjectApprovalChain readOkProjectApprovalChain = null;

            // A second struct copy lets the first pass scan ahead for "kind" without moving the
            // caller's reader. That reader stays on the start token for the copies made below and
            // for the second pass.
            System.Text.Json.Utf8JsonReader utf8JsonReaderDiscriminator = utf8JsonReader;
            while (utf8JsonReaderDiscriminator.Read())
            {
                // Stops only at the end token at the starting depth that matches the opening
                // token, so nested objects or arrays inside the value do not end the scan.
                if (startingUtf8JsonReader.TokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReaderDiscriminator.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth ||
                    startingUtf8JsonReader.TokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReaderDiscriminator.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth)
                    break;

                // Only properties directly inside the opened object count. For
                // {"kind":"ok","data":{"kind":"denied"}}, the nested "kind" is at depth + 2 and is
                // ignored.
                if (utf8JsonReaderDiscriminator.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReaderDiscriminator.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReaderDiscriminator.GetString();
                    // Moves from the property name onto its value token. Values of other names are
                    // then skipped token by token by the loop, and the depth test still holds.
                    utf8JsonReaderDiscriminator.Read();

                    switch (propertyName)
                    {
                        case "kind":
                            // GetString needs a string or null token, so a number or object here
                            // throws InvalidOperationException from the reader. A JSON null gives
                            // null, which matches none of the cases below.
                            string kindRawValue = utf8JsonReaderDiscriminator.GetString();
                            if (kindRawValue?.Equals("denied") ?? false)
                            {
                                // Each variant is deserialized from a fresh copy of the caller's
                                // reader, which is still on the start token, so the variant
                                // receives the whole object with "kind" included. For
                                // {"kind":"denied"} only readDenied is set, because each Equals
                                // check is exact.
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

                            // The "ok" case targets the approval-chain-specific type, while the
                            // other three variant types are the same ones used by the other read
                            // outcome types in this namespace.
                            if (kindRawValue?.Equals("ok") ?? false)
                            {
                                System.Text.Json.Utf8JsonReader readOkProjectApprovalChainUtf8JsonReader = utf8JsonReader;
                                readOkProjectApprovalChain = System.Text.Json.JsonSerializer.Deserialize<Talrara.Generated.Model.ReadOkProjectApprovalChain>(ref readOkProjectApprovalChainUtf8JsonReader, jsonSerializerOptions);
                            }

                            // This leaves the switch without stopping the loop, so a second
                            // top-level "kind" is also seen and can fill a second variant local.
                            break;
                        default:
                            break;
                    }
                }
            }

            // The second pass walks the caller's own reader to the matching end token, which
            // leaves it where the serializer expects when the converter returns. Without this pass
            // the reader would still be on the start token.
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
                            string kindRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves kind unset and leads to the ArgumentException
                            // below. Any other unknown string, such as "Ok", throws JsonException
                            // right here. When "kind" is repeated, the last one wins.
                            if (kindRawValue != null)
                                kind = new Talrara.Generated.Client.Option<Talrara.Generated.Model.ReadOutcomeProjectApprovalChain.KindEnum?>(Talrara.Generated.Model.ReadOutcomeProjectApprovalChain.KindEnumFromStringOrDefault(kindRawValue) ?? throw new System.Text.Json.JsonException());
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing or null "kind" ends here with ArgumentException rather than JsonException.
            // An array input always lands here, because arrays have no properties.
            if (!kind.IsSet)
                throw new System.ArgumentException("Property is required for class ReadOutcomeProjectApprovalChain.", nameof(kind));

            // The parsed kind is only checked, not stored; the result records its case by which
            // variant property is set.
            if (kind.IsSet && kind.Value == null)
                throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class ReadOutcomeProjectApprovalChain.");

            // Variants are tried in the fixed order denied, empty, error, ok. If two "kind" values
            // filled two locals, for instance "ok" and then "denied", the denied variant wins.
            if (readDenied != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectApprovalChain(readDenied);

            if (readEmpty != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectApprovalChain(readEmpty);

            if (readFailed != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectApprovalChain(readFailed);

            if (readOkProjectApprovalChain != null)
                return new Talrara.Generated.Model.ReadOutcomeProjectApprovalChain(readOkProjectApprovalChain);

            // Reached when a valid kind was parsed but every variant local is still null.
            throw new System.Text.Json.JsonException();
    }

    /// <summary>
    /// Writes the ReadOutcomeProjectApprovalChain as a json string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeProjectApprovalChain"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, Talrara.Generated.Model.ReadOutcomeProjectApprovalChain readOutcomeProjectApprovalChain, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // One object is opened here, and each non-null variant writes its properties into it, so
        // the variant's fields appear at the top level instead of nested under a name.
        writer.WriteStartObject();

        if (readOutcomeProjectApprovalChain.ReadOkProjectApprovalChain != null)
        {
            // Picks the first registered converter whose CanConvert accepts the variant's runtime
            // type and casts it to the specific converter type. First throws
            // InvalidOperationException when no converter matches, and the cast throws
            // InvalidCastException if a different converter matches earlier.
            Talrara.Generated.Model.ReadOkProjectApprovalChainJsonConverter converter = (Talrara.Generated.Model.ReadOkProjectApprovalChainJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectApprovalChain.ReadOkProjectApprovalChain.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectApprovalChain.ReadOkProjectApprovalChain, jsonSerializerOptions);
        }
        
        if (readOutcomeProjectApprovalChain.ReadEmpty != null)
        {
            Talrara.Generated.Model.ReadEmptyJsonConverter converter = (Talrara.Generated.Model.ReadEmptyJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectApprovalChain.ReadEmpty.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectApprovalChain.ReadEmpty, jsonSerializerOptions);
        }
        
        if (readOutcomeProjectApprovalChain.ReadFailed != null)
        {
            Talrara.Generated.Model.ReadFailedJsonConverter converter = (Talrara.Generated.Model.ReadFailedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectApprovalChain.ReadFailed.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectApprovalChain.ReadFailed, jsonSerializerOptions);
        }
        
        if (readOutcomeProjectApprovalChain.ReadDenied != null)
        {
            Talrara.Generated.Model.ReadDeniedJsonConverter converter = (Talrara.Generated.Model.ReadDeniedJsonConverter)jsonSerializerOptions.Converters.First(c => c.CanConvert(readOutcomeProjectApprovalChain.ReadDenied.GetType()));
            converter.WriteProperties(writer, readOutcomeProjectApprovalChain.ReadDenied, jsonSerializerOptions);
        }
        
        // This converter's own WriteProperties has an empty body, so it adds nothing between the
        // variants' properties and the closing brace.
        WriteProperties(writer, readOutcomeProjectApprovalChain, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Writes the ReadOutcomeProjectApprovalChain properties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="readOutcomeProjectApprovalChain"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, Talrara.Generated.Model.ReadOutcomeProjectApprovalChain readOutcomeProjectApprovalChain, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
    }
  }
}
