/*
 * Converts IpcRejection to and from JSON. Read walks the tokens of one object, or array, that
 * starts at the reader's current depth, and collects the four known properties into Option
 * wrappers so that a missing property can be told apart from a JSON null. It then requires each
 * one to be present and non-null before it builds the model. Write opens and closes the object and
 * hands the fields to WriteProperties, which can also be called alone to add the fields to an
 * object the caller has already opened. The `at` date is written as text using AtFormat and the
 * invariant culture, but it is read back through JsonSerializer with the given options, so both
 * sides must agree on the date text.
 */
#nullable enable

using System;
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model {
    /// <summary>
    /// A class for JSON serialization and deserialization of IpcRejection.
    /// </summary>
    public class IpcRejectionJsonConverter : JsonConverter<IpcRejection> {
        /// <summary>
        /// A format for serializing and deserializing the `at` property of the IpcRejection.
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";

        /// <summary>
        /// Deserializes json to <see cref="IpcRejection" />
        /// </summary>
        public override IpcRejection Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
            // The depth of the opening token is recorded so that only properties directly inside
            // this value are read, and so that the loop ends at the matching end token rather than
            // at the end of a nested child.
            int currentDepth = utf8JsonReader.CurrentDepth;
            // A string, number or null as the starting token is rejected as malformed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays unset until its property is seen. A property that appears more
            // than once keeps its last value.
            Client.Option<string> code = default;
            Client.Option<string> reason = default;
            Client.Option<string> by = default;
            Client.Option<DateOnly?> at = default;
            
            while (utf8JsonReader.Read())
            {
                // For example, if the object starts at depth 0, a nested "}" at depth 1 does not
                // end the loop, but the "}" back at depth 0 does.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start belong to this object. The Read() that
                // follows moves the reader onto the property's value token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1) {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName) {
                        case "code":
                            // GetString returns null for a JSON null and throws for a number or
                            // another non-string token. The ! only quiets the compiler, and a null
                            // is caught by the checks after the loop.
                            code = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "reason":
                            reason = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "by":
                            by = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            // The date goes through the serializer options, so whatever DateOnly
                            // handling those options carry decides which text is accepted.
                            at = new Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unknown names are ignored. If their value is an object or array, its
                        // inner tokens are passed over by later loop turns because they sit
                        // deeper.
                        default:
                            break;
                    }
                }
            }

            // An absent required field throws ArgumentException, not JsonException, and names the
            // missing field.
            if (!code.IsSet) throw new ArgumentException("Property is required for class IpcRejection.", nameof(code));
            if (!reason.IsSet) throw new ArgumentException("Property is required for class IpcRejection.", nameof(reason));
            if (!by.IsSet) throw new ArgumentException("Property is required for class IpcRejection.", nameof(by));
            if (!at.IsSet) throw new ArgumentException("Property is required for class IpcRejection.", nameof(at));

            // A field that is present but null throws ArgumentNullException instead.
            if (code.IsSet && code.Value == null) throw new ArgumentNullException(nameof(code), "Property is not nullable for class IpcRejection.");
            if (reason.IsSet && reason.Value == null) throw new ArgumentNullException(nameof(reason), "Property is not nullable for class IpcRejection.");
            if (by.IsSet && by.Value == null) throw new ArgumentNullException(nameof(by), "Property is not nullable for class IpcRejection.");
            if (at.IsSet && !at.Value!.HasValue) throw new ArgumentNullException(nameof(at), "Property is not nullable for class IpcRejection.");

            // By this point every Option is set and non-null, so the unwraps hold.
            return new IpcRejection(code.Value!, reason.Value!, by.Value!, at.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="IpcRejection" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, IpcRejection ipcRejection, JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();
            WriteProperties(writer, ipcRejection, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IpcRejection" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, IpcRejection ipcRejection, JsonSerializerOptions jsonSerializerOptions) {

            // All null checks run before any field is written. A null string therefore throws
            // after the opening brace from Write but before any property.
            if (ipcRejection.Code == null)
                throw new ArgumentNullException(nameof(ipcRejection.Code), "Property is required for class IpcRejection.");

            if (ipcRejection.Reason == null)
                throw new ArgumentNullException(nameof(ipcRejection.Reason), "Property is required for class IpcRejection.");

            if (ipcRejection.By == null)
                throw new ArgumentNullException(nameof(ipcRejection.By), "Property is required for class IpcRejection.");

            writer.WriteString("code", ipcRejection.Code);
            writer.WriteString("reason", ipcRejection.Reason);
            writer.WriteString("by", ipcRejection.By);
            // At is a value type and needs no null check. Formatting with the invariant culture
            // keeps the output the same on every machine culture.
            writer.WriteString("at", ipcRejection.At.ToString(AtFormat, CultureInfo.InvariantCulture));
        }
    }
}
