/*
 * Reads and writes the JSON form of VariationDraft, the object sent for review. Read scans the
 * direct properties of one object and stores each recognised one in an Option. It then rejects a
 * missing property among eight required ones, and a null in seven of them, before building the
 * draft. reason must be present but may be null, and value is fully optional. Write throws on a
 * null required reference before it emits anything. It always writes reason, even as null, and
 * writes value only when its Option was set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using global::System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type VariationDraft
    /// </summary>
    public class VariationDraftJsonConverter : JsonConverter<VariationDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="VariationDraft"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override VariationDraft Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth taken at the opening token marks both the end that closes this draft and
            // the level of its own property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start is rejected with JsonException before
            // any state is built.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            global::Talrara.Generated.Client.Option<string?> projectId = default;
            global::Talrara.Generated.Client.Option<string?> itemCode = default;
            global::Talrara.Generated.Client.Option<string?> fromSheet = default;
            global::Talrara.Generated.Client.Option<List<SheetLine>?> lines = default;
            global::Talrara.Generated.Client.Option<string?> qty = default;
            global::Talrara.Generated.Client.Option<string?> justification = default;
            global::Talrara.Generated.Client.Option<int?> photos = default;
            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.VariationReason?> reason = default;
            global::Talrara.Generated.Client.Option<string?> value = default;

            // The loop stops at the matching EndObject or EndArray at the starting depth. Property
            // names from nested values are ignored because they sit deeper.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This step moves to the value token, which each case below reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "projectId":
                            // Each string case stores whatever GetString returns. For a JSON null
                            // that is null, and the not-nullable checks below reject it.
                            projectId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "itemCode":
                            itemCode = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "fromSheet":
                            fromSheet = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "lines":
                            // The serializer reads the whole array and leaves the reader on its
                            // closing token. So the names inside the SheetLine entries never reach
                            // the outer property check. A JSON null for lines becomes
                            // set-with-null and is rejected below.
                            lines = new Client.Option<List<SheetLine>?>(JsonSerializer.Deserialize<List<SheetLine>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "qty":
                            qty = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "justification":
                            justification = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "photos":
                            // A null token becomes a null int? and fails the check below. A
                            // non-number token makes GetInt32 throw InvalidOperationException, and
                            // a number that does not fit in an int makes it throw FormatException.
                            photos = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "reason":
                            // Reason is read with the caller's options, so the converter they
                            // register for VariationReason decides the parsing. A JSON null stays
                            // as a null value, and no check below rejects it.
                            reason = new Client.Option<global::Talrara.Generated.Model.VariationReason?>(JsonSerializer.Deserialize<global::Talrara.Generated.Model.VariationReason?>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "value":
                            // value has no presence or null check. Absent leaves the Option at its
                            // default, and null is kept as set-with-null.
                            value = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // The presence checks run in declaration order, and the first missing property is the
            // one reported. For example, a body lacking both qty and photos reports qty.
            if (projectId.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDraft.", nameof(projectId));

            if (itemCode.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDraft.", nameof(itemCode));

            if (fromSheet.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDraft.", nameof(fromSheet));

            if (lines.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDraft.", nameof(lines));

            if (qty.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDraft.", nameof(qty));

            if (justification.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDraft.", nameof(justification));

            if (photos.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDraft.", nameof(photos));

            // reason must appear in the JSON, but "reason": null passes both this check and the
            // constructor.
            if (reason.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDraft.", nameof(reason));

            // The null checks come only after every presence check, so a missing property is
            // always reported ahead of a null one.
            if (projectId.IsSet && projectId.Value == null)
                throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class VariationDraft.");

            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class VariationDraft.");

            if (fromSheet.IsSet && fromSheet.Value == null)
                throw new ArgumentNullException(nameof(fromSheet), "Property is not nullable for class VariationDraft.");

            if (lines.IsSet && lines.Value == null)
                throw new ArgumentNullException(nameof(lines), "Property is not nullable for class VariationDraft.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class VariationDraft.");

            if (justification.IsSet && justification.Value == null)
                throw new ArgumentNullException(nameof(justification), "Property is not nullable for class VariationDraft.");

            if (photos.IsSet && photos.Value == null)
                throw new ArgumentNullException(nameof(photos), "Property is not nullable for class VariationDraft.");

            // photos is unwrapped twice, first from the Option and then from int?, which the check
            // above made non-null. value goes on as an Option so the draft keeps whether it
            // appeared.
            return new VariationDraft(projectId.Value!, itemCode.Value!, fromSheet.Value!, lines.Value!, qty.Value!, justification.Value!, photos.Value!.Value!, reason.Value!, value);
        }

        /// <summary>
        /// Serializes a <see cref="VariationDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            VariationDraft variationDraft,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, variationDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="VariationDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            VariationDraft variationDraft,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The six required references are checked before any property is written. Photos is an
            // int and cannot be null, and Reason and Value are allowed to be null.
            if (variationDraft.ProjectId == null)
                throw new ArgumentNullException(nameof(variationDraft.ProjectId), "Property is required for class VariationDraft.");

            if (variationDraft.ItemCode == null)
                throw new ArgumentNullException(nameof(variationDraft.ItemCode), "Property is required for class VariationDraft.");

            if (variationDraft.FromSheet == null)
                throw new ArgumentNullException(nameof(variationDraft.FromSheet), "Property is required for class VariationDraft.");

            if (variationDraft.Lines == null)
                throw new ArgumentNullException(nameof(variationDraft.Lines), "Property is required for class VariationDraft.");

            if (variationDraft.Qty == null)
                throw new ArgumentNullException(nameof(variationDraft.Qty), "Property is required for class VariationDraft.");

            if (variationDraft.Justification == null)
                throw new ArgumentNullException(nameof(variationDraft.Justification), "Property is required for class VariationDraft.");

            writer.WriteString("projectId", variationDraft.ProjectId);

            writer.WriteString("itemCode", variationDraft.ItemCode);

            writer.WriteString("fromSheet", variationDraft.FromSheet);

            // Lines are written with the caller's options, so the converters those options hold
            // shape each SheetLine.
            writer.WritePropertyName("lines");
            JsonSerializer.Serialize(writer, variationDraft.Lines, jsonSerializerOptions);
            writer.WriteString("qty", variationDraft.Qty);

            writer.WriteString("justification", variationDraft.Justification);

            writer.WriteNumber("photos", variationDraft.Photos);

            // reason is always emitted. A null Reason, or a Reason the value converter maps to
            // null, both become "reason": null.
            if (variationDraft.Reason == null)
                writer.WriteNull("reason");
            else
            {
                var reasonRawValue = VariationReasonValueConverter.ToJsonValue(variationDraft.Reason.Value);
                if (reasonRawValue != null)
                    writer.WriteString("reason", reasonRawValue);
                else
                    writer.WriteNull("reason");
            }
            // Like approvedQty in decisions, value has three outputs: never set means it is
            // omitted, set to null writes null, and set to text writes the string.
            if (variationDraft.ValueOption.IsSet)
                if (variationDraft.ValueOption.Value != null)
                    writer.WriteString("value", variationDraft.Value);
                else
                    writer.WriteNull("value");
        }
    }
}
