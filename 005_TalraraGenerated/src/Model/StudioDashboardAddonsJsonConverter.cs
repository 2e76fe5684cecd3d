/*
 * Converts a StudioDashboardAddons to and from JSON by hand, token by token. Read walks only the
 * top level of the object and records each known field in an Option, so a missing field and an
 * explicit null stay distinct. It rejects missing fields before null ones and then builds the
 * instance through its constructor. Write opens an object and hands off to WriteProperties, which
 * writes the three counts as JSON numbers and monthly as a JSON string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="StudioDashboardAddons" />
/// </summary>
public class StudioDashboardAddonsJsonConverter : JsonConverter<StudioDashboardAddons>
{
    /// <summary>
    /// Returns a StudioDashboardAddons from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override StudioDashboardAddons Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. Property names of this object sit exactly one level deeper:
        // for an object at depth 0, only names at depth 1 are read, and names inside nested values
        // are skipped.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already be on the opening token; a bare number or null is rejected
        // before anything is consumed.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<int?> offices = default;
        Option<int?> packs = default;
        Option<int?> singles = default;
        Option<string> monthly = default;

        while (utf8JsonReader.Read())
        {
            // Only the closing token at the starting depth ends the loop; the closing brace of a
            // nested value sits deeper and is stepped over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name onto its value, so each case reads the value token directly.
                // An unknown name leaves the reader on its value, and the loop then walks through
                // any object or array there without matching it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "offices":
                        // A JSON null is kept as an explicit null so the check below can report
                        // it. A fractional or out-of-range number such as 3.5 makes GetInt32
                        // throw.
                        offices = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "packs":
                        packs = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "singles":
                        singles = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "monthly":
                        // A JSON null gives a null Value, which the not-nullable check catches. An
                        // unquoted number such as 4500 makes GetString throw, so monthly must
                        // arrive as "4500".
                        monthly = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // All presence checks run before any null check. For input that lacks offices and has
        // packs set to null, the error names offices.
        if (offices.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboardAddons.", nameof(offices));

        if (packs.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboardAddons.", nameof(packs));

        if (singles.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboardAddons.", nameof(singles));

        if (monthly.IsSet == false)
            throw new ArgumentException("Property is required for class StudioDashboardAddons.", nameof(monthly));

        if (offices.IsSet && offices.Value == null)
            throw new ArgumentNullException(nameof(offices), "Property is not nullable for class StudioDashboardAddons.");

        if (packs.IsSet && packs.Value == null)
            throw new ArgumentNullException(nameof(packs), "Property is not nullable for class StudioDashboardAddons.");

        if (singles.IsSet && singles.Value == null)
            throw new ArgumentNullException(nameof(singles), "Property is not nullable for class StudioDashboardAddons.");

        if (monthly.IsSet && monthly.Value == null)
            throw new ArgumentNullException(nameof(monthly), "Property is not nullable for class StudioDashboardAddons.");

        return new StudioDashboardAddons(offices.Value!.Value!, packs.Value!.Value!, singles.Value!.Value!, monthly.Value!);
    }

    /// <summary>
    /// Serializes a StudioDashboardAddons
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioDashboardAddons"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, StudioDashboardAddons studioDashboardAddons, JsonSerializerOptions jsonSerializerOptions)
    {
        // The opening brace is written before WriteProperties checks Monthly, so a null Monthly
        // throws after the brace is already in the writer.
        writer.WriteStartObject();

        WriteProperties(writer, studioDashboardAddons, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of StudioDashboardAddons
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioDashboardAddons"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, StudioDashboardAddons studioDashboardAddons, JsonSerializerOptions jsonSerializerOptions)
    {
        // Only Monthly is checked; the counts are ints. The digit pattern from
        // StudioDashboardAddons.Validate is not applied when writing.
        if (studioDashboardAddons.Monthly == null)
            throw new ArgumentNullException(nameof(studioDashboardAddons.Monthly), "Property is required for class StudioDashboardAddons.");

        writer.WriteNumber("offices", studioDashboardAddons.Offices);
        writer.WriteNumber("packs", studioDashboardAddons.Packs);
        writer.WriteNumber("singles", studioDashboardAddons.Singles);
        writer.WriteString("monthly", studioDashboardAddons.Monthly);
    }
}
