/*
 * Holds one record of five required strings (work, retention, advance, tax, net), one optional
 * string and one optional list of strings, and maps it to and from a JSON object by hand. The two
 * optional members are kept in Option wrappers so the object remembers whether each was supplied:
 * the reader sets them only for keys it finds, and the writer emits them only when set. Read
 * gathers every field into Option locals, checks presence before nullness, and only then calls the
 * constructor. Write opens an object and hands off to WriteProperties, which checks every field
 * before it emits the first property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model {
    /// <summary>
    /// IpcLayer
    /// </summary>
    public class IpcLayer 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpcLayer" /> class.
        /// </summary>
        /// <param name="work">work (required).</param>
        /// <param name="retention">retention (required).</param>
        /// <param name="advance">advance (required).</param>
        /// <param name="tax">tax (required).</param>
        /// <param name="net">net (required).</param>
        /// <param name="other">other.</param>
        /// <param name="others">others.</param>
        [JsonConstructor]
        public IpcLayer(string work, string retention, string advance, string tax, string net, Option<string> other = default, Option<System.Collections.Generic.List<string>> others = default)
        {
            // Required values are stored as given, with no null checks, so a null passed here only
            // surfaces later when WriteProperties throws.
            Work = work;
            Retention = retention;
            Advance = advance;
            Tax = tax;
            Net = net;
            // The Options are stored as passed, so the set-or-unset state decided by the reader
            // survives; a caller that omits the argument gets the default Option, which the writer
            // skips.
            OtherOption = other;
            OthersOption = others;
        }

        /// <summary>
        /// Gets or Sets Work
        /// </summary>
        [Required]
        [JsonPropertyName("work")]
        public string Work { get; set; }

        /// <summary>
        /// Gets or Sets Retention
        /// </summary>
        [Required]
        [JsonPropertyName("retention")]
        public string Retention { get; set; }

        /// <summary>
        /// Gets or Sets Advance
        /// </summary>
        [Required]
        [JsonPropertyName("advance")]
        public string Advance { get; set; }

        /// <summary>
        /// Gets or Sets Tax
        /// </summary>
        [Required]
        [JsonPropertyName("tax")]
        public string Tax { get; set; }

        /// <summary>
        /// Gets or Sets Net
        /// </summary>
        [Required]
        [JsonPropertyName("net")]
        public string Net { get; set; }

        /// <summary>
        /// Gets or Sets Other
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> OtherOption { get; private set; }

        /// <summary>
        /// Gets or Sets Other
        /// </summary>
        [JsonPropertyName("other")]
        public string Other { get { return this.OtherOption.Value; } set { this.OtherOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Others
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<System.Collections.Generic.List<string>> OthersOption { get; private set; }

        /// <summary>
        /// Gets or Sets Others
        /// </summary>
        [JsonPropertyName("others")]
        public System.Collections.Generic.List<string> Others { get { return this.OthersOption.Value; } set { this.OthersOption = new Option<System.Collections.Generic.List<string>>(value); } }
    }

    /// <summary>
    /// A Custom JSON converter for the <see cref="IpcLayer" />.
    /// </summary>
    public class IpcLayerJsonConverter : JsonConverter<IpcLayer>
    {
        /// <summary>
        /// Deserializes json to <see cref="IpcLayer" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IpcLayer Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the loop uses it to find the matching closing token and
            // to accept only property names exactly one level deeper, so names inside nested
            // values are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The serializer calls Read with the reader on the value's first token; a string,
            // number or null there is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop knows which closing token ends the value. When the value is an
            // array, no property name sits directly one level below it, so nothing is captured and
            // the required checks after the loop throw.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as a default Option, which the checks after the loop treat as not
            // received; a later duplicate key simply overwrites the earlier value.
            Option<string> work = default;
            Option<string> retention = default;
            Option<string> advance = default;
            Option<string> tax = default;
            Option<string> net = default;
            Option<string> other = default;
            Option<System.Collections.Generic.List<string>> others = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: for {"work":"10","x":{"tax":"1"}} starting at depth 0, "work" is at
                // depth 1 and is taken, while the inner "tax" is at depth 2 and is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();
                    switch (propertyName)
                    {
                        case "work":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a number, boolean, object or array, so
                            // a non-string value aborts the read here while a null is caught by
                            // the checks after the loop.
                            work = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "retention":
                            retention = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "advance":
                            advance = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "tax":
                            tax = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "net":
                            net = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "other":
                            other = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "others":
                            // The list goes through the serializer with the caller's options,
                            // which consumes the whole array and leaves the reader on its closing
                            // bracket; that bracket is one level deeper than the starting depth,
                            // so it does not end the loop.
                            others = new Option<System.Collections.Generic.List<string>>(JsonSerializer.Deserialize<System.Collections.Generic.List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored; if their value is an object or array, the loop
                        // keeps walking its inner tokens, whose names fail the depth test.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all five required fields before any null check, so a payload
            // missing work and holding a null tax reports work. These failures throw
            // ArgumentException, not JsonException.
            if (!work.IsSet)
                throw new ArgumentException("Property is required for class IpcLayer.", nameof(work));

            if (!retention.IsSet)
                throw new ArgumentException("Property is required for class IpcLayer.", nameof(retention));

            if (!advance.IsSet)
                throw new ArgumentException("Property is required for class IpcLayer.", nameof(advance));

            if (!tax.IsSet)
                throw new ArgumentException("Property is required for class IpcLayer.", nameof(tax));

            if (!net.IsSet)
                throw new ArgumentException("Property is required for class IpcLayer.", nameof(net));

            // A required key present with a JSON null is rejected here; the IsSet part is always
            // true after the presence checks above.
            if (work.IsSet && work.Value == null)
                throw new ArgumentNullException(nameof(work), "Property is not nullable for class IpcLayer.");

            if (retention.IsSet && retention.Value == null)
                throw new ArgumentNullException(nameof(retention), "Property is not nullable for class IpcLayer.");

            if (advance.IsSet && advance.Value == null)
                throw new ArgumentNullException(nameof(advance), "Property is not nullable for class IpcLayer.");

            if (tax.IsSet && tax.Value == null)
                throw new ArgumentNullException(nameof(tax), "Property is not nullable for class IpcLayer.");

            if (net.IsSet && net.Value == null)
                throw new ArgumentNullException(nameof(net), "Property is not nullable for class IpcLayer.");

            if (other.IsSet && other.Value == null)
                throw new ArgumentNullException(nameof(other), "Property is not nullable for class IpcLayer.");

            if (others.IsSet && others.Value == null)
                throw new ArgumentNullException(nameof(others), "Property is not nullable for class IpcLayer.");

            // Required values are unwrapped to plain strings, while the optional ones are passed
            // as Options so the model keeps whether they were in the JSON.
            return new IpcLayer(work.Value, retention.Value, advance.Value, tax.Value, net.Value, other, others);
        }

        /// <summary>
        /// Serializes a <see cref="IpcLayer" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcLayer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IpcLayer ipcLayer, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits only name-value pairs, so the object braces are written here
            // around it.
            writer.WriteStartObject();

            WriteProperties(writer, ipcLayer, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IpcLayer" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ipcLayer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IpcLayer ipcLayer, JsonSerializerOptions jsonSerializerOptions)
        {

            // All checks run before the first WriteString, so a null field throws before this
            // method emits any property; when called from Write, the opening brace is already out
            // by then.
            if (ipcLayer.Work == null)
                throw new ArgumentNullException(nameof(ipcLayer.Work), "Property is required for class IpcLayer.");

            if (ipcLayer.Retention == null)
                throw new ArgumentNullException(nameof(ipcLayer.Retention), "Property is required for class IpcLayer.");

            if (ipcLayer.Advance == null)
                throw new ArgumentNullException(nameof(ipcLayer.Advance), "Property is required for class IpcLayer.");

            if (ipcLayer.Tax == null)
                throw new ArgumentNullException(nameof(ipcLayer.Tax), "Property is required for class IpcLayer.");

            if (ipcLayer.Net == null)
                throw new ArgumentNullException(nameof(ipcLayer.Net), "Property is required for class IpcLayer.");

            // An optional member counts as present once its Option is set, for example after
            // assigning through the Other setter, and a present member may not hold null.
            if (ipcLayer.OtherOption.IsSet && ipcLayer.Other == null)
                throw new ArgumentNullException(nameof(ipcLayer.Other), "Property is required for class IpcLayer.");

            if (ipcLayer.OthersOption.IsSet && ipcLayer.Others == null)
                throw new ArgumentNullException(nameof(ipcLayer.Others), "Property is required for class IpcLayer.");

            writer.WriteString("work", ipcLayer.Work);
            writer.WriteString("retention", ipcLayer.Retention);
            writer.WriteString("advance", ipcLayer.Advance);
            writer.WriteString("tax", ipcLayer.Tax);
            writer.WriteString("net", ipcLayer.Net);

            // An unset Other is left out of the JSON entirely rather than written as null.
            if (ipcLayer.OtherOption.IsSet)
                writer.WriteString("other", ipcLayer.Other);

            if (ipcLayer.OthersOption.IsSet)
            {
                writer.WritePropertyName("others");
                // The list is written through the serializer with the caller's options, so any
                // converters registered there apply to it.
                JsonSerializer.Serialize(writer, ipcLayer.Others, jsonSerializerOptions);
            }
        }
    }
}
