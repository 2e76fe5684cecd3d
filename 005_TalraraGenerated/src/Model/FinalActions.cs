/*
 * Models a pair of gates named agree and certify and converts them to and from a JSON object.
 * FinalActionsJsonConverter.Read walks the tokens and collects each known top-level property into
 * an Option that records whether it was seen. Only after the closing token does it check that both
 * gates are present and non-null, then it calls the constructor. Write opens an object and hands
 * off to WriteProperties, which rejects a null gate and then serialises each gate through the
 * supplied options, so any converter registered for FinalActionGate applies.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Talrara.Generated.Client;
using Microsoft.Extensions.Hosting;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// FinalActions
    /// </summary>
    public class FinalActions : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinalActions" /> class.
        /// </summary>
        /// <param name="agree">agree (required).</param>
        /// <param name="certify">certify (required).</param>
        [JsonConstructor]
        public FinalActions(FinalActionGate agree, FinalActionGate certify)
        {
            // The constructor stores the gates without checks; the presence and null rules are
            // enforced only in the converter's Read and WriteProperties.
            Agree = agree;
            Certify = certify;
        }

        /// <summary>
        /// Gets or Sets Agree
        /// </summary>
        [JsonPropertyName("agree")]
        public FinalActionGate Agree { get; set; }

        /// <summary>
        /// Gets or Sets Certify
        /// </summary>
        [JsonPropertyName("certify")]
        public FinalActionGate Certify { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each gate is appended through its own ToString, so the nested text depends on
            // FinalActionGate's formatting.
            var sb = new StringBuilder();
            sb.Append("class FinalActions {\n");
            sb.Append("  Agree: ").Append(Agree).Append("\n");
            sb.Append("  Certify: ").Append(Certify).Append("\n");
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
            // No rules exist for this type, so the iterator yields an empty sequence and a
            // DataAnnotations validator reports no errors.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="FinalActions" />
    /// </summary>
    public class FinalActionsJsonConverter : JsonConverter<FinalActions>
    {
        /// <summary>
        /// Deserializes json to <see cref="FinalActions" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override FinalActions Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth is the reference point: the object's own properties sit
            // one level deeper, and the loop ends only at the closing token back at this depth, so
            // objects nested inside a gate cannot end it early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // default leaves both Options unset, and IsSet becomes true only when the matching
            // name is met; this is how a missing key is told apart from one sent as JSON null.
            Option<FinalActionGate> agree = default;
            Option<FinalActionGate> certify = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For {"agree":{...},"extra":{"certify":1}} read at depth 0, agree is a property
                // at depth 1 and is taken, while the inner certify at depth 2 is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value, so Deserialize starts on the value token
                    // and leaves the reader on that value's last token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "agree":
                            agree = new Option<FinalActionGate>(JsonSerializer.Deserialize<FinalActionGate>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "certify":
                            certify = new Option<FinalActionGate>(JsonSerializer.Deserialize<FinalActionGate>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored, and later loop iterations step over their
                        // values, since any names inside them are deeper.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness: a missing key raises ArgumentException, while a
            // key whose value deserialised to null raises ArgumentNullException.
            if (!agree.IsSet)
                throw new ArgumentException("Property is required for class FinalActions.", nameof(agree));

            if (!certify.IsSet)
                throw new ArgumentException("Property is required for class FinalActions.", nameof(certify));

            if (agree.IsSet && agree.Value == null)
                throw new ArgumentNullException(nameof(agree), "Property is not nullable for class FinalActions.");

            if (certify.IsSet && certify.Value == null)
                throw new ArgumentNullException(nameof(certify), "Property is not nullable for class FinalActions.");

            return new FinalActions(agree.Value!, certify.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="FinalActions" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, FinalActions finalActions, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, finalActions, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="FinalActions" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, FinalActions finalActions, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both gates are checked before the first property is written, so a null Certify
            // leaves no agree property in the writer, though Write has already opened the object.
            if (finalActions.Agree == null)
                throw new ArgumentNullException(nameof(finalActions.Agree), "Property is required for class FinalActions.");

            if (finalActions.Certify == null)
                throw new ArgumentNullException(nameof(finalActions.Certify), "Property is required for class FinalActions.");

            writer.WritePropertyName("agree");
            JsonSerializer.Serialize(writer, finalActions.Agree, jsonSerializerOptions);
            writer.WritePropertyName("certify");
            JsonSerializer.Serialize(writer, finalActions.Certify, jsonSerializerOptions);
        }
    }
}
