/*
 * Turns a CpImportIssue to and from JSON by hand so that a missing "field" property stays distinct
 * from a present one. Read walks the tokens of one object, records each known top-level property
 * in an Option, then checks that code, blocking and message were all present and non-null before
 * calling the constructor. Write and WriteProperties apply the same rules in reverse and emit
 * "field" only when its Option is set, so a round trip keeps an absent field absent.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JSON converter for the <see cref="CpImportIssue"/> class.
    /// </summary>
    public class CpImportIssueJsonConverter : JsonConverter<CpImportIssue>
    {

        /// <summary>
        /// Returns a CpImportIssue from the Json object.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException">Thrown when one of three required properties is missing from the json schema ("code", "blocking", "message").</exception>
        /// <exception cref="ArgumentNullException">Thrown when one of three required properties is null ("code", "blocking", "message").</exception>
        public override CpImportIssue Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the loop below uses it to tell this object's own
            // properties and its closing token apart from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Either an object start or an array start is accepted; anything else, such as a bare
            // string or null, fails at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // Remembered so the loop stops only on the closing token that matches how the value
            // opened.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each starts unset; a property counts as present once its name is seen, even when its
            // value is JSON null.
            Option<string> code = new Option<string>();
            Option<bool?> blocking = new Option<bool?>();
            Option<string> message = new Option<string>();
            Option<string> field = new Option<string>();

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Only property names one level below the start are handled, so a key named "code"
                // inside a nested value is passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves onto the property's value token before it is read.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "code":
                            code = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "blocking":
                            // A JSON null is kept as a set-but-null value rather than passed to
                            // GetBoolean, so the null check below can report it.
                            blocking = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "message":
                            message = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "field":
                            field = new Option<string>(utf8JsonReader.GetString());
                            break;
                        // Unknown property names are ignored; if such a name holds a nested value,
                        // the loop simply reads on through its tokens.
                        default:
                            break;
                    }
                }
            }

            // Presence checks come first, so {"blocking": true} with no code fails with an
            // ArgumentException for code before any null check runs.
            if (!code.IsSet)
                throw new ArgumentException("Property is required for class CpImportIssue.", nameof(code));

            if (!blocking.IsSet)
                throw new ArgumentException("Property is required for class CpImportIssue.", nameof(blocking));

            if (!message.IsSet)
                throw new ArgumentException("Property is required for class CpImportIssue.", nameof(message));

            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class CpImportIssue.");

            if (blocking.IsSet && blocking.Value == null)
                throw new ArgumentNullException(nameof(blocking), "Property is not nullable for class CpImportIssue.");

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class CpImportIssue.");

            // "field" may be left out, but if it is present its value must not be null.
            if (field.IsSet && field.Value == null)
                throw new ArgumentNullException(nameof(field), "Property is not nullable for class CpImportIssue.");

            // The field Option is passed whole so the instance remembers whether the property
            // appeared at all.
            return new CpImportIssue(code.Value!, blocking.Value!.Value!, message.Value!, field);
        }

        /// <summary>
        /// Writes the CpImportIssue to the json writer.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpImportIssue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CpImportIssue cpImportIssue, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, cpImportIssue, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the CpImportIssue properties to the json writer.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpImportIssue"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CpImportIssue cpImportIssue, JsonSerializerOptions jsonSerializerOptions)
        {
            if (cpImportIssue.Code == null)
                throw new ArgumentNullException(nameof(cpImportIssue.Code), "Property is required for class CpImportIssue.");

            if (cpImportIssue.Message == null)
                throw new ArgumentNullException(nameof(cpImportIssue.Message), "Property is required for class CpImportIssue.");

            // The same rule holds on output: a set field must hold a string.
            if (cpImportIssue.FieldOption.IsSet && cpImportIssue.Field == null)
                throw new ArgumentNullException(nameof(cpImportIssue.Field), "Property is required for class CpImportIssue.");

            writer.WriteString("code", cpImportIssue.Code);
            writer.WriteBoolean("blocking", cpImportIssue.Blocking);
            writer.WriteString("message", cpImportIssue.Message);
            
            if (cpImportIssue.FieldOption.IsSet)
                writer.WriteString("field", cpImportIssue.Field);
        }
    }
}
