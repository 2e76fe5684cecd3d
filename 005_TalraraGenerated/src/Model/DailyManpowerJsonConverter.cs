/*
 * Converts DailyManpower to and from JSON with System.Text.Json. Read walks the reader once and
 * collects each known top-level property into an Option, so a missing key and a key sent as null
 * stay distinct. It then rejects missing required fields and nulls before building the model.
 * Write wraps WriteProperties in object braces, and WriteProperties applies the same required
 * rules and emits hours only when its option is set.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A JsonConverter for type <see cref="DailyManpower" />
/// </summary>
public class DailyManpowerJsonConverter : JsonConverter<DailyManpower>
{
    /// <inheritdoc />
    public override DailyManpower? Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The matching end token comes back at this same depth, and the object's own property
        // names sit exactly one level deeper.
        int startingDepth = utf8JsonReader.CurrentDepth;

        // The reader must sit on the value's first token, so a bare string, number or null fails
        // here with JsonException before anything is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        // Store how we entered the method to avoid an additional check in the loop.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each Option stays unset until its key is seen, which lets the checks below tell an
        // absent key from an explicit null.
        Option<string?> optionTradeKey = default;
        Option<string?> optionTradeLabel = default;
        Option<int?> optionHeadcount = default;
        Option<string?> optionHours = default;

        while (utf8JsonReader.Read())
        {
            // Only the end token at startingDepth stops the loop, so a nested object under an
            // unknown key closes deeper and is simply read through.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && startingDepth == utf8JsonReader.CurrentDepth ||
                (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && startingDepth == utf8JsonReader.CurrentDepth))
            {
                break;
            }

            // Names inside nested objects are deeper than startingDepth + 1 and are skipped. When
            // entering on an array, no name sits at that level, so nothing is collected and the
            // tradeKey check throws.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && startingDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? jsonPropertyName = utf8JsonReader.GetString();
                // Steps onto the value. A repeated key overwrites the earlier Option, so
                // {"headcount":2,"headcount":5} yields 5.
                utf8JsonReader.Read();

                switch (jsonPropertyName)
                {
                    case "tradeKey":
                        // GetString returns null for a JSON null and throws for a number or other
                        // non-string token; a null is caught by the checks after the loop.
                        optionTradeKey = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "tradeLabel":
                        optionTradeLabel = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "headcount":
                        // A JSON null becomes a set Option holding null. Any other token goes
                        // through GetInt32, which throws on 2.5 or on 3000000000, which overflows
                        // int.
                        optionHeadcount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "hours":
                        optionHours = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked first and fails with ArgumentException naming the JSON key; hours is
        // optional and has no check in this group.
        if (!optionTradeKey.IsSet)
            throw new ArgumentException("Property is required for class DailyManpower.", "tradeKey");

        if (!optionTradeLabel.IsSet)
            throw new ArgumentException("Property is required for class DailyManpower.", "tradeLabel");

        if (!optionHeadcount.IsSet)
            throw new ArgumentException("Property is required for class DailyManpower.", "headcount");

        // Runs after the presence checks, so {"tradeKey":null} passes the first group and fails
        // here with ArgumentNullException.
        if (optionTradeKey.IsSet && optionTradeKey.Value is null)
            throw new ArgumentNullException("tradeKey", "Property is not nullable for class DailyManpower.");

        if (optionTradeLabel.IsSet && optionTradeLabel.Value is null)
            throw new ArgumentNullException("tradeLabel", "Property is not nullable for class DailyManpower.");

        if (optionHeadcount.IsSet && optionHeadcount.Value == null)
            throw new ArgumentNullException("headcount", "Property is not nullable for class DailyManpower.");

        if (optionHours.IsSet && optionHours.Value is null)
            throw new ArgumentNullException("hours", "Property is not nullable for class DailyManpower.");

        // The checks above make these non-null reads hold. optionHours is passed as an Option so
        // an absent hours stays distinct from a present one.
        return new DailyManpower(optionTradeKey.Value!, optionTradeLabel.Value!, optionHeadcount.Value!.Value, optionHours);
    }

    /// <inheritdoc />
    public override void Write(
        Utf8JsonWriter writer,
        DailyManpower dailyManpower,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties adds only name/value pairs; the braces around them come from here.
        writer.WriteStartObject();

        WriteProperties(writer, dailyManpower, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="DailyManpower"/>
    /// </summary>
    /// <param name="writer">The <see cref="Utf8JsonWriter"/> to write to.</param>
    /// <param name="dailyManpower">The instance to serialize.</param>
    /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to serialize the object.</param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        DailyManpower dailyManpower,
        JsonSerializerOptions jsonSerializerOptions)
    {
        if (dailyManpower.TradeKey == null)
            throw new ArgumentNullException(nameof(dailyManpower.TradeKey), "Property is required for class DailyManpower.");

        if (dailyManpower.TradeLabel == null)
            throw new ArgumentNullException(nameof(dailyManpower.TradeLabel), "Property is required for class DailyManpower.");

        // Hours may be unset, in which case no hours key is written, but a set option holding null
        // is refused rather than written as JSON null.
        if (dailyManpower.HoursOption.IsSet && dailyManpower.Hours == null)
            throw new ArgumentNullException(nameof(dailyManpower.Hours), "Property is required for class DailyManpower.");

        writer.WriteString("tradeKey", dailyManpower.TradeKey!);

        writer.WriteString("tradeLabel", dailyManpower.TradeLabel!);

        writer.WriteNumber("headcount", dailyManpower.Headcount);

        if (dailyManpower.HoursOption.IsSet)
            writer.WriteString("hours", dailyManpower.Hours!);
    }
}
