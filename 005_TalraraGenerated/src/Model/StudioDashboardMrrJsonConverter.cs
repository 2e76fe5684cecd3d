/*
 * Converts a StudioDashboardMrr to and from JSON. Its three amounts, seats, addons and total,
 * travel as JSON strings in both directions. Read gathers each top-level property into an Option
 * and checks that all three are present and non-null before calling the constructor. Write opens
 * an object and then calls WriteProperties, which checks for nulls and writes the three strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="StudioDashboardMrr" />
/// </summary>
public class StudioDashboardMrrJsonConverter : JsonConverter<StudioDashboardMrr>
{
    /// <summary>
    /// Returns a StudioDashboardMrr from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override StudioDashboardMrr Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Names at exactly one level below this depth belong to the object; deeper names are
        // ignored.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string> seats = default;
        Option<string> addons = default;
        Option<string> total = default;

        while (utf8JsonReader.Read())
        {
            // The loop ends only at the closing token of the starting depth, not at the brace of a
            // nested value.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "seats":
                        // GetString returns null for a JSON null, which the check below rejects,
                        // but throws on a number. An amount must therefore arrive as "1200", not
                        // 1200.
                        seats = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "addons":
                        addons = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "total":
                        total = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for all three amounts before nullness. For input missing total and
        // with seats set to null, the error names total.
        if (seats.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboardMrr.", nameof(seats));

        if (addons.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboardMrr.", nameof(addons));

        if (total.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboardMrr.", nameof(total));

        if (seats.IsSet && seats.Value == null)
            throw new ArgumentNullException(nameof(seats), "Property is not nullable for class StudioDashboardMrr.");

        if (addons.IsSet && addons.Value == null)
            throw new ArgumentNullException(nameof(addons), "Property is not nullable for class StudioDashboardMrr.");

        if (total.IsSet && total.Value == null)
            throw new ArgumentNullException(nameof(total), "Property is not nullable for class StudioDashboardMrr.");

        // The digit pattern from StudioDashboardMrr.Validate is not applied here, so a string like
        // "12.5" reaches the constructor unchanged.
        return new StudioDashboardMrr(seats.Value!, addons.Value!, total.Value!);
    }

    /// <summary>
    /// Serializes a StudioDashboardMrr
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioDashboardMrr"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, StudioDashboardMrr studioDashboardMrr, JsonSerializerOptions jsonSerializerOptions)
    {
        // The brace is written before WriteProperties checks for nulls, so a null amount throws
        // with the object already started.
        writer.WriteStartObject();

        WriteProperties(writer, studioDashboardMrr, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of StudioDashboardMrr
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioDashboardMrr"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, StudioDashboardMrr studioDashboardMrr, JsonSerializerOptions jsonSerializerOptions)
    {
        // All three amounts are checked before the first one is written, so no partial property
        // list is emitted.
        if (studioDashboardMrr.Seats == null)
            throw new ArgumentNullException(nameof(studioDashboardMrr.Seats), "Property is required for class StudioDashboardMrr.");

        if (studioDashboardMrr.Addons == null)
            throw new ArgumentNullException(nameof(studioDashboardMrr.Addons), "Property is required for class StudioDashboardMrr.");

        if (studioDashboardMrr.Total == null)
            throw new ArgumentNullException(nameof(studioDashboardMrr.Total), "Property is required for class StudioDashboardMrr.");

        // Amounts stay strings on output: a Total of "1500" is written as "total":"1500".
        writer.WriteString("seats", studioDashboardMrr.Seats);
        writer.WriteString("addons", studioDashboardMrr.Addons);
        writer.WriteString("total", studioDashboardMrr.Total);
    }
}
