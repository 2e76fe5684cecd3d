/*
 * Converts JournalDraft to and from JSON with System.Text.Json, following the same pattern as the
 * JournalCorrection converter but with three required properties and optional ones that may be
 * null. Read collects the direct child properties of the starting token into Option locals. It
 * requires projectId, kind and text to be present and non-null and rejects a null attachments
 * list; label, at, qty, unit, money, codeRef and link may come through as null. WriteProperties
 * mirrors this. It always writes the three required members, writes an explicit JSON null for an
 * optional member set to null, and omits any optional member never set. Timestamps are written
 * with the AtFormat pattern.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{
    /// <summary>
    /// A Custom JsonConverter for <see cref="JournalDraft"/>
    /// </summary>
    public class JournalDraftJsonConverter : JsonConverter<JournalDraft>
    {
        /// <summary>
        /// The format to use to serialize AtFormat
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="JournalDraft"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override JournalDraft Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the starting token. Keys are read only one level below it, and the loop
            // ends at the matching end token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start raises JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every local starts as default and changes only when its key appears, so IsSet
            // records which keys the JSON carried.
            Option<string> projectId = default;
            Option<JournalKind?> kind = default;
            Option<string> text = default;
            Option<string> label = default;
            Option<DateTimeOffset?> at = default;
            Option<string> qty = default;
            Option<Unit?> unit = default;
            Option<string> money = default;
            Option<string> codeRef = default;
            Option<string> link = default;
            Option<List<string>> attachments = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advance from the key to its value so the switch reads the value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "projectId":
                            // A JSON null yields a null string, which the checks below reject for
                            // required keys; non-string tokens make GetString throw.
                            projectId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "kind":
                            // Kind is read as JournalKind? so that a JSON null can be stored and
                            // rejected below, even though the model's Kind is not nullable.
                            kind = new Option<JournalKind?>(JsonSerializer.Deserialize<JournalKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            text = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "label":
                            label = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            // at is parsed by the serializer with the caller's options, not by
                            // AtFormat, which only governs writing.
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "qty":
                            qty = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "money":
                            money = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "codeRef":
                            codeRef = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "link":
                            link = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "attachments":
                            // A JSON null list deserializes to null despite the ! and is rejected
                            // after the loop.
                            attachments = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unknown keys are ignored; later reads pass over their values.
                        default:
                            break;
                    }
                }
            }

            // Presence checks come first and raise ArgumentException for a missing required key;
            // null checks follow and raise ArgumentNullException.
            if (projectId.IsSet == false)
                throw new ArgumentException("Property is required for class JournalDraft.", nameof(projectId));

            if (kind.IsSet == false)
                throw new ArgumentException("Property is required for class JournalDraft.", nameof(kind));

            if (text.IsSet == false)
                throw new ArgumentException("Property is required for class JournalDraft.", nameof(text));

            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class JournalDraft.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class JournalDraft.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class JournalDraft.");

            // attachments is the only optional key that may not be null; the other optional
            // strings, at and unit pass through as null.
            if (attachments.IsSet && attachments.Value == null)
                throw new ArgumentNullException(nameof(attachments), "Property is not nullable for class JournalDraft.");

            // kind.Value!.Value! unwraps the JournalKind? that the checks above proved non-null.
            // The optional Options are handed over as read.
            return new JournalDraft(projectId.Value!, kind.Value!.Value!, text.Value!, label, at, qty, unit, money, codeRef, link, attachments);
        }

        /// <summary>
        /// Serializes a <see cref="JournalDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="journalDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            JournalDraft journalDraft,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces and WriteProperties the members.
            writer.WriteStartObject();

            WriteProperties(writer, journalDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="JournalDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="journalDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            JournalDraft journalDraft,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any member is written; attachments is checked only when its
            // Option is set.
            if (journalDraft.ProjectId == null)
                throw new ArgumentNullException(nameof(journalDraft.ProjectId), "Property is required for class JournalDraft.");

            if (journalDraft.Text == null)
                throw new ArgumentNullException(nameof(journalDraft.Text), "Property is required for class JournalDraft.");

            if (journalDraft.AttachmentsOption.IsSet && journalDraft.Attachments == null)
                throw new ArgumentNullException(nameof(journalDraft.Attachments), "Property is required for class JournalDraft.");

            writer.WriteString("projectId", journalDraft.ProjectId);

            // Kind is required and non-nullable, so it is converted and written without an Option
            // check.
            var kindRawValue = JournalKindValueConverter.ToJsonValue(journalDraft.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WriteString("text", journalDraft.Text);

            // The else binds to the inner if. When the Option is unset, the key is omitted; when
            // it is set to null, "label": null is written. The same nesting repeats for each
            // optional member below, so adding braces carelessly would change which case writes
            // null.
            if (journalDraft.LabelOption.IsSet)
                if (journalDraft.LabelOption.Value != null)
                    writer.WriteString("label", journalDraft.Label);
                else
                    writer.WriteNull("label");

            // Timestamps use AtFormat with the invariant culture, giving seven fractional-second
            // digits and the offset through the K specifier, so the text does not vary with the
            // current culture.
            if (journalDraft.AtOption.IsSet)
                if (journalDraft.AtOption.Value != null)
                    writer.WriteString("at", journalDraft.AtOption.Value.Value.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("at");

            if (journalDraft.QtyOption.IsSet)
                if (journalDraft.QtyOption.Value != null)
                    writer.WriteString("qty", journalDraft.Qty);
                else
                    writer.WriteNull("qty");

            // Unit goes through its value converter only when a value is present; a set null is
            // written as JSON null.
            if (journalDraft.UnitOption.IsSet)
                if (journalDraft.UnitOption.Value != null)
                {
                    var unitRawValue = UnitValueConverter.ToJsonValue(journalDraft.UnitOption.Value!.Value);
                    writer.WriteString("unit", unitRawValue);
                }
                else
                    writer.WriteNull("unit");

            if (journalDraft.MoneyOption.IsSet)
                if (journalDraft.MoneyOption.Value != null)
                    writer.WriteString("money", journalDraft.Money);
                else
                    writer.WriteNull("money");

            if (journalDraft.CodeRefOption.IsSet)
                if (journalDraft.CodeRefOption.Value != null)
                    writer.WriteString("codeRef", journalDraft.CodeRef);
                else
                    writer.WriteNull("codeRef");

            if (journalDraft.LinkOption.IsSet)
                if (journalDraft.LinkOption.Value != null)
                    writer.WriteString("link", journalDraft.Link);
                else
                    writer.WriteNull("link");

            // Attachments was checked for null above, so this branch writes a JSON array through
            // the serializer and, unlike the other optional members, has no null branch.
            if (journalDraft.AttachmentsOption.IsSet)
            {
                writer.WritePropertyName("attachments");
                JsonSerializer.Serialize(writer, journalDraft.Attachments, jsonSerializerOptions);
            }
        }
    }
}
