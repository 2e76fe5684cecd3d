/*
 * Converts a FinalAccountDraft to and from JSON by hand. Read collects the seven known members
 * into Options and rejects input that lacks any of the three required members. It also rejects a
 * JSON null for every member except note. It hands the optional Options straight to the
 * constructor, so their set or unset state survives. WriteProperties always writes the three
 * required members and writes each optional one only when its Option is set, so a member absent on
 * read stays absent on write.
 */
using Talrara.Generated.Client;
using System;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;


namespace Talrara.Generated.Model
{
    public class FinalAccountDraftJsonConverter : JsonConverter<FinalAccountDraft>
    {
        /// <summary>
        /// The format to use to serialize and deserialize <see cref="FinalAccountDraft.HandoverOn" />
        /// </summary>
        public string HandoverOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="FinalAccountDraft" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public override FinalAccountDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on the opening token. An array start gets through, but it holds
            // no names at this object's property depth, so reading ends in the missing handoverOn
            // error.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset until the name is seen. A repeated name overwrites the earlier value.
            Option<DateOnly?> handoverOn = default;
            Option<int?> dlpDays = default;
            Option<double?> handoverReleasePct = default;
            Option<int?> delayDays = default;
            Option<string?> delayPerDay = default;
            Option<double?> delayCapPct = default;
            Option<string?> note = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only this object's own names are matched. Tokens of nested or unknown values
                // pass through the loop untouched.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "handoverOn":
                            // Deserialized as a non-nullable DateOnly, so a JSON null, or a string
                            // the options cannot parse, throws JsonException from the serializer.
                            handoverOn = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "dlpDays":
                            // GetInt32 and GetDouble throw unless the token is a number that fits
                            // the type. A JSON null becomes a set Option holding null.
                            dlpDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "handoverReleasePct":
                            handoverReleasePct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "delayDays":
                            delayDays = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "delayPerDay":
                            // GetString accepts only a string or null, so delayPerDay must be
                            // quoted, as in "250". A bare 250 throws InvalidOperationException.
                            delayPerDay = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "delayCapPct":
                            delayCapPct = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        case "note":
                            // Note is the only member with no null check afterwards. {"note":null}
                            // therefore yields a set Option holding null, which WriteProperties
                            // writes back as null.
                            note = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence of the three required members is checked before any null check, so a body
            // that lacks handoverOn reports that error even if dlpDays is null.
            if (!handoverOn.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountDraft.", nameof(handoverOn));

            if (!dlpDays.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountDraft.", nameof(dlpDays));

            if (!handoverReleasePct.IsSet)
                throw new ArgumentException("Property is required for class FinalAccountDraft.", nameof(handoverReleasePct));

            if (handoverOn.IsSet)
                if (handoverOn.Value == null)
                    throw new ArgumentNullException(nameof(handoverOn), "Property is not nullable for class FinalAccountDraft.");

            if (dlpDays.IsSet)
                if (dlpDays.Value == null)
                    throw new ArgumentNullException(nameof(dlpDays), "Property is not nullable for class FinalAccountDraft.");

            if (handoverReleasePct.IsSet)
                if (handoverReleasePct.Value == null)
                    throw new ArgumentNullException(nameof(handoverReleasePct), "Property is not nullable for class FinalAccountDraft.");

            // Optional members may be absent but not null: omitting delayDays leaves it unset,
            // while "delayDays":null throws.
            if (delayDays.IsSet)
                if (delayDays.Value == null)
                    throw new ArgumentNullException(nameof(delayDays), "Property is not nullable for class FinalAccountDraft.");

            if (delayPerDay.IsSet && delayPerDay.Value == null)
                throw new ArgumentNullException(nameof(delayPerDay), "Property is not nullable for class FinalAccountDraft.");

            if (delayCapPct.IsSet)
                if (delayCapPct.Value == null)
                    throw new ArgumentNullException(nameof(delayCapPct), "Property is not nullable for class FinalAccountDraft.");

            // Required values are unwrapped twice, first the Option and then the Nullable.
            // Optional values are passed as Options, so IsSet carries over into the model.
            return new FinalAccountDraft(handoverOn.Value!.Value!, dlpDays.Value!.Value!, handoverReleasePct.Value!.Value!, delayDays, delayPerDay, delayCapPct, note);
        }

        /// <summary>
        /// Serializes a <see cref="FinalAccountDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccountDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, FinalAccountDraft finalAccountDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, finalAccountDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="FinalAccountDraft" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="finalAccountDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, FinalAccountDraft finalAccountDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before any member is written, though Write has already opened the object.
            if (finalAccountDraft.DelayPerDayOption.IsSet && finalAccountDraft.DelayPerDay == null)
                throw new ArgumentNullException(nameof(finalAccountDraft.DelayPerDay), "Property is required for class FinalAccountDraft.");

            // Invariant culture keeps the digits and calendar independent of the thread's culture.
            writer.WriteString("handoverOn", finalAccountDraft.HandoverOn.ToString(HandoverOnFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteNumber("dlpDays", finalAccountDraft.DlpDays);
            writer.WriteNumber("handoverReleasePct", finalAccountDraft.HandoverReleasePct);

            // Requires a non-null value once set: assigning DelayDays = null and then writing
            // throws InvalidOperationException from the Nullable unwrap.
            if (finalAccountDraft.DelayDaysOption.IsSet)
                writer.WriteNumber("delayDays", finalAccountDraft.DelayDaysOption.Value!.Value!);

            if (finalAccountDraft.DelayPerDayOption.IsSet)
                writer.WriteString("delayPerDay", finalAccountDraft.DelayPerDay);

            if (finalAccountDraft.DelayCapPctOption.IsSet)
                writer.WriteNumber("delayCapPct", finalAccountDraft.DelayCapPctOption.Value!.Value!);

            // Unlike the other optional members, a note set to null is written as an explicit JSON
            // null. An unset note is left out.
            if (finalAccountDraft.NoteOption.IsSet)
                if (finalAccountDraft.NoteOption.Value != null)
                    writer.WriteString("note", finalAccountDraft.Note);
                else
                    writer.WriteNull("note");
        }
    }
}
