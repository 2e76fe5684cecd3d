/*
 * Reads and writes the JSON form of VariationDecision. Read walks the direct properties of one
 * object, keeps each one it recognises in an Option so it can tell "absent" apart from "present
 * but null", then enforces the required fields before calling the constructor. Write emits outcome
 * and note every time. It emits approvedQty only when its Option was set, so a decision read
 * without approvedQty is written back without it.
 */
using System;
using System.Text;
using global::System.Text.Json.Serialization;
using System.Text.Json;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type VariationDecision
    /// </summary>
    public class VariationDecisionJsonConverter : JsonConverter<VariationDecision>
    {
        /// <summary>
        /// Deserializes json to <see cref="VariationDecision"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override VariationDecision Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is used in two ways: it finds the end token that closes this
            // value, and it picks out property names that belong directly to it rather than to
            // some nested value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array start is accepted here. Any other token, such as a bare
            // string, fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            global::Talrara.Generated.Client.Option<global::Talrara.Generated.Model.VariationDecision.OutcomeEnum?> outcome = default;
            global::Talrara.Generated.Client.Option<string?> note = default;
            global::Talrara.Generated.Client.Option<string?> approvedQty = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For an unknown property whose value is an object or array, the loop reads
                // through its tokens one by one. Their names sit at a deeper depth, so they are
                // skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the property name to its value token, which every
                    // case below reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "outcome":
                            // A JSON null leaves outcome unset, so the failure comes later as the
                            // "required" ArgumentException. A non-string token makes GetString
                            // throw InvalidOperationException.
                            string? outcomeRawValue = utf8JsonReader.GetString();
                            if (outcomeRawValue == null)
                                continue;

                            // Matching is exact and case-sensitive: "approve" parses, but
                            // "Approve" gives null here and then a JsonException.
                            global::Talrara.Generated.Model.VariationDecision.OutcomeEnum? outcomeParsedValue = global::Talrara.Generated.Model.VariationDecision.OutcomeEnumFromStringOrDefault(outcomeRawValue);
                            if (outcomeParsedValue == null)
                                throw new JsonException();

                            outcome = new Client.Option<global::Talrara.Generated.Model.VariationDecision.OutcomeEnum?>(outcomeParsedValue.Value);
                            break;
                        case "note":
                            // A JSON null is stored as set-with-null. That passes the required
                            // check but then fails the not-nullable check below.
                            note = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "approvedQty":
                            // approvedQty is optional. Absent, it stays at its default. An
                            // explicit null is kept as set-with-null.
                            approvedQty = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked first, so a body missing both fields reports outcome.
            if (outcome.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDecision.", nameof(outcome));

            if (note.IsSet == false)
                throw new ArgumentException("Property is required for class VariationDecision.", nameof(note));

            if (outcome.IsSet && outcome.Value == null)
                throw new ArgumentNullException(nameof(outcome), "Property is not nullable for class VariationDecision.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class VariationDecision.");

            // The approvedQty Option is passed on as it stands, so the object keeps whether the
            // field appeared.
            return new VariationDecision(outcome.Value!.Value!, note.Value!, approvedQty);
        }

        /// <summary>
        /// Serializes a <see cref="VariationDecision"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationDecision"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            VariationDecision variationDecision,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, variationDecision, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="VariationDecision"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="variationDecision"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            VariationDecision variationDecision,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Note is the only property checked for null. Outcome is a non-nullable enum value.
            if (variationDecision.Note == null)
                throw new ArgumentNullException(nameof(variationDecision.Note), "Property is required for class VariationDecision.");

            // Any outcome value other than Approve or Reject, such as an unassigned 0, makes this
            // throw NotImplementedException.
            var outcomeRawValue = VariationDecision.OutcomeEnumToJsonValue(variationDecision.Outcome);
            writer.WriteString("outcome", outcomeRawValue);
            writer.WriteString("note", variationDecision.Note);
            // There are three outcomes: never set means the property is omitted, set to null
            // writes "approvedQty": null, and set to text writes the string.
            if (variationDecision.ApprovedQtyOption.IsSet)
                if (variationDecision.ApprovedQtyOption.Value != null)
                    writer.WriteString("approvedQty", variationDecision.ApprovedQty);
                else
                    writer.WriteNull("approvedQty");
        }
    }
}
