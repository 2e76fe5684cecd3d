/*
 * Converts CostLineReceipt to and from JSON. Read collects each known top-level property into an
 * Option local. Before building the model, it insists that every constructor argument except paper
 * was present and that the non-nullable ones are not null. Write and WriteProperties emit the
 * properties in a fixed order, writing attachmentId and sha256 as explicit nulls when empty and
 * writing paper only when it was set. Kind travels as the string photo or note through the model's
 * KindEnum helpers, and attachedAt is written with AttachedAtFormat.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CostLineReceipt" />
    /// </summary>
    public class CostLineReceiptJsonConverter : JsonConverter<CostLineReceipt>
    {
        /// <summary>
        /// The format to use to serialize AttachedAt
        /// </summary>
        public string AttachedAtFormat { get; private set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        /// <summary>
        /// Returns the <see cref="CostLineReceipt" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CostLineReceipt Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Saved so the loop stops at the token closing this object and reads only its own
            // top-level property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local is assigned only when its property appears, which the presence checks
            // after the loop rely on.
            Option<string> id = default;
            Option<CostLineReceipt.KindEnum?> kind = default;
            Option<string> note = default;
            Option<DateTimeOffset?> attachedAt = default;
            Option<string> attachedBy = default;
            Option<string?> attachmentId = default;
            Option<string?> sha256 = default;
            Option<bool?> paper = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names nested deeper than one level below the start are skipped, so a nested
                // object's fields cannot overwrite these.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            id = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "kind":
                            // A JSON null kind reaches continue, which leaves kind unset and moves
                            // on to the next token; the presence check after the loop then throws
                            // ArgumentException.
                            string? kindRawValue = utf8JsonReader.GetString();
                            if (kindRawValue == null)
                                continue;

                            // A string other than photo or note gives null here and is rejected
                            // with JsonException instead of being stored.
                            CostLineReceipt.KindEnum? kindRawValueEnumValue = CostLineReceipt.KindEnumFromStringOrDefault(kindRawValue);

                            if (kindRawValueEnumValue == null)
                                throw new JsonException();

                            kind = new Option<CostLineReceipt.KindEnum?>(kindRawValueEnumValue);
                            break;
                        case "note":
                            note = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "attachedAt":
                            // attachedAt is parsed by the serializer's DateTimeOffset handling
                            // under the given options, not by AttachedAtFormat, which only the
                            // write path uses.
                            attachedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "attachedBy":
                            attachedBy = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "attachmentId":
                            // attachmentId and sha256 keep a JSON null as a set null value; they
                            // must be present but may be null.
                            attachmentId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "sha256":
                            sha256 = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "paper":
                            // A null token is stored as a null bool instead of reaching
                            // GetBoolean, which throws on null; the check after the loop then
                            // rejects it.
                            paper = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Every constructor argument except paper must appear in the JSON; a missing one
            // throws ArgumentException with the field's name.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class CostLineReceipt.", nameof(id));

            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class CostLineReceipt.", nameof(kind));

            if (!note.IsSet)
                throw new ArgumentException("Property is required for class CostLineReceipt.", nameof(note));

            if (!attachedAt.IsSet)
                throw new ArgumentException("Property is required for class CostLineReceipt.", nameof(attachedAt));

            if (!attachedBy.IsSet)
                throw new ArgumentException("Property is required for class CostLineReceipt.", nameof(attachedBy));

            if (!attachmentId.IsSet)
                throw new ArgumentException("Property is required for class CostLineReceipt.", nameof(attachmentId));

            if (!sha256.IsSet)
                throw new ArgumentException("Property is required for class CostLineReceipt.", nameof(sha256));

            // Presence alone is not enough for these fields, because a JSON null throws
            // ArgumentNullException. paper may be absent but, if sent, may not be null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class CostLineReceipt.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class CostLineReceipt.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class CostLineReceipt.");

            if (attachedAt.IsSet && attachedAt.Value == null)
                throw new ArgumentNullException(nameof(attachedAt), "Property is not nullable for class CostLineReceipt.");

            if (attachedBy.IsSet && attachedBy.Value == null)
                throw new ArgumentNullException(nameof(attachedBy), "Property is not nullable for class CostLineReceipt.");

            if (paper.IsSet && paper.Value == null)
                throw new ArgumentNullException(nameof(paper), "Property is not nullable for class CostLineReceipt.");

            // The null-forgiving unwraps hold because the checks above rule out absent or null
            // values for these arguments. paper is passed as its Option so its presence is kept.
            return new CostLineReceipt(id.Value!, kind.Value!.Value!, note.Value!, attachedAt.Value!.Value!, attachedBy.Value!, attachmentId.Value, sha256.Value, paper);
        }

        /// <summary>
        /// Serializes a <see cref="CostLineReceipt" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLineReceipt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CostLineReceipt costLineReceipt, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, costLineReceipt, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CostLineReceipt" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="costLineReceipt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CostLineReceipt costLineReceipt, JsonSerializerOptions jsonSerializerOptions)
        {
            // Required strings are checked before any property is written, so a null among them
            // throws before the id is emitted.
            if (costLineReceipt.Id == null)
                throw new ArgumentNullException(nameof(costLineReceipt.Id), "Property is required for class CostLineReceipt.");

            if (costLineReceipt.Note == null)
                throw new ArgumentNullException(nameof(costLineReceipt.Note), "Property is required for class CostLineReceipt.");

            if (costLineReceipt.AttachedBy == null)
                throw new ArgumentNullException(nameof(costLineReceipt.AttachedBy), "Property is required for class CostLineReceipt.");

            writer.WriteString("id", costLineReceipt.Id);

            // KindEnumToJsonValue maps the enum to photo or note and throws
            // NotImplementedException for any other numeric value.
            string kindRawValue = CostLineReceipt.KindEnumToJsonValue(costLineReceipt.Kind);
            writer.WriteString("kind", kindRawValue);

            writer.WriteString("note", costLineReceipt.Note);

            // AttachedAtFormat writes the full date and time with seven fractional-second digits
            // and the offset from K, under the invariant culture.
            writer.WriteString("attachedAt", costLineReceipt.AttachedAt.ToString(AttachedAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            writer.WriteString("attachedBy", costLineReceipt.AttachedBy);

            // attachmentId and sha256 are always written, as JSON null when empty, which matches
            // Read's requirement that both be present.
            if (costLineReceipt.AttachmentId != null)
                writer.WriteString("attachmentId", costLineReceipt.AttachmentId);
            else
                writer.WriteNull("attachmentId");

            if (costLineReceipt.Sha256 != null)
                writer.WriteString("sha256", costLineReceipt.Sha256);
            else
                writer.WriteNull("sha256");

            // paper is written only when its Option is set, so a receipt built without it produces
            // no paper property.
            if (costLineReceipt.PaperOption.IsSet)
                writer.WriteBoolean("paper", costLineReceipt.PaperOption.Value!.Value);
        }
    }
}
