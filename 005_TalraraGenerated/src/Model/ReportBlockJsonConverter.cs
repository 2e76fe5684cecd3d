/*
 * Converts ReportBlock objects to and from JSON by walking the reader's tokens by hand. Read goes
 * through the properties of one object and stores each recognized value in an Option, so a missing
 * key can be told apart from an explicit null. It then checks presence and nullability before
 * calling the nine-argument constructor. When reading, kind, table, photos and signatures go
 * through JsonSerializer with the caller's options. When writing, kind is turned into its string
 * directly, while the other three still use the serializer. Write opens an object and hands off to
 * WriteProperties, which emits all nine keys, writing JSON null for body, table, photos and
 * signatures when they are null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model { 
    /// <summary>
    /// A JsonConverter for type <see cref="ReportBlock" />
    /// </summary>
    public class ReportBlockJsonConverter : JsonConverter<ReportBlock>
    {
        /// <summary>
        /// Deserializes json to <see cref="ReportBlock" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override ReportBlock Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; this object's own property names sit exactly one level
            // deeper, and its closing token comes back to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on the value's first token; any scalar, including a
            // JSON null, is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder starts unset; assigning a new Option records that the key was seen, even
            // when the JSON value was null, and the IsSet and null checks after the loop depend on
            // that difference.
            Option<string> id = default;
            Option<ReportBlockKind?> kind = default;
            Option<string> name = default;
            Option<bool?> on = default;
            Option<bool?> live = default;
            Option<string> body = default;
            Option<ReportTable> table = default;
            Option<List<string>?> photos = default;
            Option<List<SignatureSlot>?> signatures = default;

            // Each pass reads one token; nested values that no case below consumes, such as an
            // unknown key holding an object, are walked through token by token.
            while (utf8JsonReader.Read())
            {
                // Only the end token at the starting depth closes this value; end tokens of nested
                // objects or arrays are deeper and pass through.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names deeper than one level belong to nested values and are skipped.
                // Example: starting at depth 2, "id" is read at depth 3, while a name inside an
                // unrecognized nested object at depth 4 is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, so the cases below read
                    // the value and not the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString yields null for a JSON null, and that null is kept so the
                            // check after the loop can reject it; a number or other non-string
                            // token makes GetString throw InvalidOperationException.
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "kind":  
                            // The deserializer consumes the whole value and leaves the reader on
                            // its last token, so the outer loop resumes after it.
                            kind = new Option<ReportBlockKind?>(JsonSerializer.Deserialize<ReportBlockKind?>(ref utf8JsonReader, jsonSerializerOptions)); 
                            break;
                        case "name":
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "on":
                            // A JSON null is stored as a null bool? instead of reaching
                            // GetBoolean, which would throw; the null is rejected after the loop.
                            on = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "live":
                            live = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "body":
                            body = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "table":  
                            // Table, photos and signatures may be JSON null; they must be present,
                            // but they are not null-checked after the loop.
                            table = new Option<ReportTable>(JsonSerializer.Deserialize<ReportTable>(ref utf8JsonReader, jsonSerializerOptions)); 
                            break;
                        case "photos":  
                           photos = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>?>(ref utf8JsonReader, jsonSerializerOptions)); 
                            break;
                        case "signatures":  
                          signatures = new Option<List<SignatureSlot>?>(JsonSerializer.Deserialize<List<SignatureSlot>?>(ref utf8JsonReader, jsonSerializerOptions)); 
                            break;
                        // Unrecognized keys are ignored; a repeated key overwrites the earlier
                        // value, so the last occurrence wins.
                        default:
                            break;
                    }
                }
            }

            // Presence checks come first, so a missing key raises ArgumentException, while a key
            // that is present with null raises ArgumentNullException below; all nine keys must
            // appear, even the nullable ones.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class ReportBlock.", nameof(id));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class ReportBlock.", nameof(kind));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class ReportBlock.", nameof(name));

            if (!on.IsSet)
                throw new ArgumentException("Property is required for class ReportBlock.", nameof(on));

            if (!live.IsSet)
                throw new ArgumentException("Property is required for class ReportBlock.", nameof(live));

            if (!body.IsSet)
                throw new ArgumentException("Property is required for class ReportBlock.", nameof(body));

            if (!table.IsSet)
                throw new ArgumentException("Property is required for class ReportBlock.", nameof(table));

            if (!photos.IsSet)
                throw new ArgumentException("Property is required for class ReportBlock.", nameof(photos));

            if (!signatures.IsSet)
                throw new ArgumentException("Property is required for class ReportBlock.", nameof(signatures));

            // Only id, kind, name, on and live are null-checked; body, table, photos and
            // signatures pass through as null when the JSON held null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class ReportBlock.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class ReportBlock.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class ReportBlock.");

            if (on.IsSet && on.Value == null)
                throw new ArgumentNullException(nameof(on), "Property is not nullable for class ReportBlock.");

            if (live.IsSet && live.Value == null)
                throw new ArgumentNullException(nameof(live), "Property is not nullable for class ReportBlock.");

            // The double .Value on kind, on and live unwraps first the Option and then the
            // nullable, which the null checks above have already proven non-null.
            return new ReportBlock(id.Value!, kind.Value.Value!, name.Value!, on.Value.Value!, live.Value.Value!, body.Value!, table.Value!, photos.Value!, signatures.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ReportBlock" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportBlock"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ReportBlock reportBlock, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes no braces, so it can also add these properties to an object
            // the caller has already opened; here the object is opened and closed around it.
            writer.WriteStartObject();

            WriteProperties(writer, reportBlock, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="ReportBlock" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="reportBlock"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ReportBlock reportBlock, JsonSerializerOptions jsonSerializerOptions)
        {
            // Id and Name are checked before any property is written, so this method emits no
            // properties for a block missing either.
            if (reportBlock.Id == null)
                throw new ArgumentNullException(nameof(reportBlock.Id), "Property is required for class ReportBlock.");

            if (reportBlock.Name == null)
                throw new ArgumentNullException(nameof(reportBlock.Name), "Property is required for class ReportBlock.");

            writer.WriteString("id", reportBlock.Id);

            // Kind becomes its lowercase wire string, for example ReportBlockKind.Pagebreak writes
            // "pagebreak"; a value outside the seven known members makes ToJsonValue throw
            // NotImplementedException.
            string? kindRawValue = ReportBlockKindValueConverter.ToJsonValue(reportBlock.Kind);
            writer.WriteString("kind", kindRawValue);

            writer.WriteString("name", reportBlock.Name);

            // On and Live are plain bools on the model and are always written.
            writer.WriteBoolean("on", reportBlock.On);

            writer.WriteBoolean("live", reportBlock.Live);

            // Null members are written as explicit JSON null rather than left out, so every one of
            // the nine keys appears and Read's presence checks succeed on this output.
            if (reportBlock.Body != null)
                writer.WriteString("body", reportBlock.Body);
            else
                writer.WriteNull("body");

            if (reportBlock.Table != null)
            {
                // Table is serialized with the same options, so whatever converter they supply for
                // ReportTable shapes the nested object.
                writer.WritePropertyName("table");
                JsonSerializer.Serialize(writer, reportBlock.Table, jsonSerializerOptions);
            }
            else
                writer.WriteNull("table");

            if (reportBlock.Photos != null)
            {
                writer.WritePropertyName("photos");
                JsonSerializer.Serialize(writer, reportBlock.Photos, jsonSerializerOptions);
            }
            else
                writer.WriteNull("photos");

            if (reportBlock.Signatures != null)
            {
                writer.WritePropertyName("signatures");
                JsonSerializer.Serialize(writer, reportBlock.Signatures, jsonSerializerOptions);
            }
            else
                writer.WriteNull("signatures");
        }
    }
}
