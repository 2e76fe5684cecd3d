/*
 * Converts DailyWork to and from JSON with System.Text.Json. Read walks the tokens of one object
 * or array and stores each known key found directly inside it in an Option. It then rejects any
 * key that was present with a null value and passes all five Options to the DailyWork constructor.
 * Write opens an object and hands off to WriteProperties. WriteProperties repeats the null checks
 * for the string properties and writes only the properties whose Option is set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Nodes;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="DailyWork" />
    /// </summary>
    public class DailyWorkJsonConverter : JsonConverter<DailyWork>
    {
        /// <summary>
        /// Deserializes json to <see cref="DailyWork" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override DailyWork Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Property names that belong to this object sit exactly one level deeper than this
            // depth, and the matching end token returns to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token, so a scalar value produces a
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default unless its key appears, so a missing key can be
            // told apart from a key given as null.
            Option<string> itemCode = default;
            Option<string> nodeId = default;
            Option<string> qty = default;
            Option<Unit?> unit = default;
            Option<string> note = default;

            while (utf8JsonReader.Read())
            {
                // Only the end token at the starting depth stops the loop. For {"note":"a","x":{}}
                // read from depth 0, the inner } is at depth 1 and is passed over, and the outer }
                // at depth 0 ends the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside nested values, such as the members of an unknown key's object, are
                // at a greater depth and are skipped token by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value. GetString then returns null for a JSON null and throws
                    // for a number or boolean.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "itemCode":
                            itemCode = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "nodeId":
                            nodeId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "qty":
                            qty = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "unit":
                            // Deserialize consumes the whole value and uses whatever Unit handling
                            // the passed options provide.
                            unit = new Option<Unit?>(JsonSerializer.Deserialize<Unit?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "note":
                            note = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored.
                        default:
                            break;
                    }
                }
            }

            // A key given as JSON null is an error, while a missing key is accepted and stays
            // unset.
            if (itemCode.IsSet && itemCode.Value == null)
                throw new ArgumentNullException(nameof(itemCode), "Property is not nullable for class DailyWork.");

            if (nodeId.IsSet && nodeId.Value == null)
                throw new ArgumentNullException(nameof(nodeId), "Property is not nullable for class DailyWork.");

            if (qty.IsSet && qty.Value == null)
                throw new ArgumentNullException(nameof(qty), "Property is not nullable for class DailyWork.");

            if (unit.IsSet && unit.Value == null)
                throw new ArgumentNullException(nameof(unit), "Property is not nullable for class DailyWork.");

            if (note.IsSet && note.Value == null)
                throw new ArgumentNullException(nameof(note), "Property is not nullable for class DailyWork.");

            return new DailyWork(itemCode, nodeId, qty, unit, note);
        }

        /// <summary>
        /// Serializes a <see cref="DailyWork" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyWork"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DailyWork dailyWork, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties emits members only, so the braces must be written around it here.
            WriteProperties(writer, dailyWork, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="DailyWork" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyWork"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DailyWork dailyWork, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any member is written, so a set Option holding null throws
            // before output for the members begins.
            if (dailyWork.ItemCodeOption.IsSet && dailyWork.ItemCode == null)
                throw new ArgumentNullException(nameof(dailyWork.ItemCode), "Property is required for class DailyWork.");

            if (dailyWork.NodeIdOption.IsSet && dailyWork.NodeId == null)
                throw new ArgumentNullException(nameof(dailyWork.NodeId), "Property is required for class DailyWork.");

            if (dailyWork.QtyOption.IsSet && dailyWork.Qty == null)
                throw new ArgumentNullException(nameof(dailyWork.Qty), "Property is required for class DailyWork.");

            if (dailyWork.NoteOption.IsSet && dailyWork.Note == null)
                throw new ArgumentNullException(nameof(dailyWork.Note), "Property is required for class DailyWork.");

            // Unset Options are left out entirely rather than written as null.
            if (dailyWork.ItemCodeOption.IsSet)
                writer.WriteString("itemCode", dailyWork.ItemCode);

            if (dailyWork.NodeIdOption.IsSet)
                writer.WriteString("nodeId", dailyWork.NodeId);

            if (dailyWork.QtyOption.IsSet)
                writer.WriteString("qty", dailyWork.Qty);

            if (dailyWork.UnitOption.IsSet)
            {
                // The enum is turned into its JSON string by UnitValueConverter, not by the
                // serializer options that Read uses.
                string? unitRawValue = UnitValueConverter.ToJsonValue(dailyWork.Unit!.Value);
                writer.WriteString("unit", unitRawValue);
            }

            if (dailyWork.NoteOption.IsSet)
                writer.WriteString("note", dailyWork.Note);
        }
    }
}
