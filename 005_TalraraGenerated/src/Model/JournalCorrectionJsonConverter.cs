/*
 * Converts JournalCorrection to and from JSON with System.Text.Json. Read steps through the tokens
 * directly under the starting token and stores each known property in an Option local. It then
 * requires text to be present and rejects any present property that is JSON null before calling
 * the constructor. Write opens an object and hands off to WriteProperties. WriteProperties checks
 * the model's values, always emits text, and emits each other property only when its Option is
 * set, so properties never assigned are left out of the output. The Option wrapper carries the
 * difference between absent and set in both directions.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model 
{
    /// <summary>
    /// A Custom JsonConverter for <see cref="JournalCorrection"/>
    /// </summary>
    public class JournalCorrectionJsonConverter : JsonConverter<JournalCorrection>
    {
        /// <summary>
        /// Deserializes json to <see cref="JournalCorrection"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override JournalCorrection Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the end token back at this depth and
            // reads property names only one level deeper, so keys inside nested values are
            // skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array may start the value; any other token raises JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as default and is replaced only when its key is met, so IsSet
            // later tells whether the key appeared at all.
            Option<string> text = default;
            Option<JournalKind?> kind = default;
            Option<string> qty = default;
            Option<Unit?> unit = default;
            Option<string> money = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For a key at the direct child level, read the name, then advance to its value
                // token so the switch reads the value and not the name.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "text":
                            // GetString returns null for a JSON null, which the checks after the
                            // loop reject; a number or other non-string token makes GetString
                            // throw.
                            text = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "kind":
                            // Enum values go through the serializer with the caller's options, so
                            // a JSON null becomes a null JournalKind? and is rejected below.
                            kind = new Option<JournalKind?>(JsonSerializer.Deserialize<JournalKind?>(ref utf8JsonReader, jsonSerializerOptions));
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
                        // Unknown keys are ignored, and the loop's later reads pass over their
                        // values.
                        default:
                            break;
                    }
                }
            }

            // Only text is required. A missing key raises ArgumentException, while a key present
            // with a null value raises ArgumentNullException in the next check.
            if (text.IsSet == false)
                throw new ArgumentException("Property is required for class JournalCorrection.", nameof(text));

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class JournalCorrection.");

            // Optional fields may be absent, but if present they must not be JSON null. For
            // example, a body with "qty": null fails here even though qty itself is optional.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class JournalCorrection.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class JournalCorrection.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class JournalCorrection.");

            if (money.IsSet && money.Value == null)
                throw new ArgumentNullException(nameof(money), "Property is not nullable for class JournalCorrection.");

            // The Option locals are passed through unchanged, so the model still knows which
            // optional keys were sent.
            return new JournalCorrection(text.Value!, kind, qty, unit, money);
        }

        /// <summary>
        /// Serializes a <see cref="JournalCorrection"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="journalCorrection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            JournalCorrection journalCorrection,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces; WriteProperties emits only the members between
            // them.
            writer.WriteStartObject();

            WriteProperties(writer, journalCorrection, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="JournalCorrection"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="journalCorrection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            JournalCorrection journalCorrection,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All three null checks run before any property is written. Qty and Money are checked
            // only when their Option is set, so an unset one passes and is omitted.
            if (journalCorrection.Text == null)
                throw new ArgumentNullException(nameof(journalCorrection.Text), "Property is required for class JournalCorrection.");

            if (journalCorrection.QtyOption.IsSet && journalCorrection.Qty == null)
                throw new ArgumentNullException(nameof(journalCorrection.Qty), "Property is required for class JournalCorrection.");

            if (journalCorrection.MoneyOption.IsSet && journalCorrection.Money == null)
                throw new ArgumentNullException(nameof(journalCorrection.Money), "Property is required for class JournalCorrection.");

            writer.WriteString("text", journalCorrection.Text);

            // Kind and Unit are turned into their JSON strings by their value converters, not by
            // the serializer, and only when their Option was set.
            if (journalCorrection.KindOption.IsSet)
            {
                var kindRawValue = JournalKindValueConverter.ToJsonValue(journalCorrection.Kind!.Value);
                writer.WriteString("kind", kindRawValue);
            }

            if (journalCorrection.QtyOption.IsSet)
                writer.WriteString("qty", journalCorrection.Qty);

            if (journalCorrection.UnitOption.IsSet)
            {
                var unitRawValue = UnitValueConverter.ToJsonValue(journalCorrection.Unit!.Value);
                writer.WriteString("unit", unitRawValue);
            }

            if (journalCorrection.MoneyOption.IsSet)
                writer.WriteString("money", journalCorrection.Money);
        }
    }
}
