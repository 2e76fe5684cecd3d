/*
 * Reads and writes CpBreakdownRow as a JSON object with four required properties: the strings
 * "key", "label" and "amount", and the boolean "inFeeBase". Read scans the object's tokens, keeps
 * only its direct properties, and builds the row only after each of the four is present and
 * non-null. Write checks the three strings for null and then emits all four keys in a fixed order.
 * The amount stays a string in both directions, and neither direction applies the ^-?\d+$ pattern
 * that the model's Validate checks, so "12.5" passes through here unchanged.
 */
#nullable enable
#pragma warning disable CS8618, CS8603 // Required field is never assigned, Possible null reference return.

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;


namespace Talrara.Generated.Model {
    /// <summary>
    /// A JsonConverter for type <see cref="CpBreakdownRow" />
    /// </summary>
    public class CpBreakdownRowJsonConverter : JsonConverter<CpBreakdownRow>
    {

        /// <summary>
        /// Deserializes json to <see cref="CpBreakdownRow" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override CpBreakdownRow Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth. Properties are captured only one level below it, and the
            // loop stops at the end token at this same depth, so keys inside nested values are
            // skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All four start unset so that the checks after the loop can tell a missing property
            // from an explicit null. If a key appears twice, the later value replaces the earlier
            // one.
            Option<string?> key = default;
            Option<string?> label = default;
            Option<string?> amount = default;
            Option<bool?> inFeeBase = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps from the property name onto its value, which the matching case reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "key":
                            key = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "label":
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "amount":
                            // The amount must arrive as a JSON string, for example
                            // "amount":"-250". A bare number such as -250 makes GetString throw
                            // InvalidOperationException rather than being converted.
                            amount = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "inFeeBase":
                            // Only the literals true and false are read as booleans. A JSON null
                            // is kept for the check after the loop, and other tokens, such as the
                            // string "true", make GetBoolean throw.
                            inFeeBase = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Every presence check runs before any null check, so an object that lacks key and has
            // a null label is reported as missing key.
            if (!key.IsSet)
                throw new ArgumentException("Property is required for class CpBreakdownRow.", nameof(key));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class CpBreakdownRow.", nameof(label));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class CpBreakdownRow.", nameof(amount));

            if (!inFeeBase.IsSet)
                throw new ArgumentException("Property is required for class CpBreakdownRow.", nameof(inFeeBase));

            // A property written as an explicit JSON null passes its presence check but fails here
            // with ArgumentNullException.
            if (key.IsSet && key.Value == null)
                throw new ArgumentNullException(nameof(key), "Property is not nullable for class CpBreakdownRow.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class CpBreakdownRow.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class CpBreakdownRow.");

            if (inFeeBase.IsSet && inFeeBase.Value == null)
                throw new ArgumentNullException(nameof(inFeeBase), "Property is not nullable for class CpBreakdownRow.");

            // At this point all four values are set and non-null, so the null-forgiving operators
            // only unwrap them, and inFeeBase.Value!.Value converts the bool? to a bool.
            return new CpBreakdownRow(key.Value!, label.Value!, amount.Value!, inFeeBase.Value!.Value);
        }

        /// <summary>
        /// Serializes a <see cref="CpBreakdownRow" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpBreakdownRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            CpBreakdownRow cpBreakdownRow,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, cpBreakdownRow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="CpBreakdownRow" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpBreakdownRow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CpBreakdownRow cpBreakdownRow,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The three string checks run in key, label, amount order and throw before any
            // property is written. InFeeBase is a bool and needs no check.
            if(cpBreakdownRow.Key == null)
                throw new ArgumentNullException(nameof(cpBreakdownRow.Key), "Property is required for class CpBreakdownRow.");

            if(cpBreakdownRow.Label == null)
                throw new ArgumentNullException(nameof(cpBreakdownRow.Label), "Property is required for class CpBreakdownRow.");

            if(cpBreakdownRow.Amount == null)
                throw new ArgumentNullException(nameof(cpBreakdownRow.Amount), "Property is required for class CpBreakdownRow.");

            // Keys are written in a fixed order, for example
            // {"key":"k1","label":"Base","amount":"100","inFeeBase":true}.
            writer.WriteString("key", cpBreakdownRow.Key);

            writer.WriteString("label", cpBreakdownRow.Label);

            // The amount is written as a JSON string, not a number, which matches what Read
            // expects.
            writer.WriteString("amount", cpBreakdownRow.Amount);

            writer.WriteBoolean("inFeeBase", cpBreakdownRow.InFeeBase);
        }
    }
}
