/*
 * Converts DailyPour to and from JSON. Read collects the seven known top-level properties of one
 * object into Options and requires element, grade and volume. It rejects an explicit null for any
 * field, optional ones included, and hands the Options to the DailyPour constructor so absent
 * optional fields stay unset. Write wraps WriteProperties in braces, and WriteProperties emits the
 * three required strings plus each optional field only when its option is set. The length, pattern
 * and range rules in DailyPour's Validate are applied in neither direction.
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
/// A JsonConverter for type <see cref="DailyPour" />
/// </summary>
public class DailyPourJsonConverter : JsonConverter<DailyPour>
{
    /// <inheritdoc />
    public override DailyPour? Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The closing token of this value returns at this depth, and the object's direct property
        // names are one level deeper.
        int startingDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start fails with JsonException before any
        // reading.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        // Store how we entered the method to avoid an additional check in the loop.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Default Options report IsSet false, which is how a missing key is told apart from one
        // given as null.
        Option<string?> optionElement = default;
        Option<string?> optionGrade = default;
        Option<string?> optionVolume = default;
        Option<int?> optionSlumpMm = default;
        Option<int?> optionCubes = default;
        Option<int?> optionCoverMm = default;
        Option<string?> optionNote = default;

        while (utf8JsonReader.Read())
        {
            // Stops only at the end token at startingDepth, so a nested object under an unknown
            // key is read through and not mistaken for the end.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && startingDepth == utf8JsonReader.CurrentDepth ||
                (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && startingDepth == utf8JsonReader.CurrentDepth))
            {
                break;
            }

            // Keeps to direct properties. A nested {"element":"x"} under some other key is deeper
            // and ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && startingDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? jsonPropertyName = utf8JsonReader.GetString();
                // Steps onto the value; a repeated key replaces the earlier one, so the last wins.
                utf8JsonReader.Read();

                switch (jsonPropertyName)
                {
                    case "element":
                        optionElement = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "grade":
                        optionGrade = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "volume":
                        // Volume is read as a string, so "12.5" is accepted while an unquoted 12.5
                        // makes GetString throw. The decimal pattern from Validate is not checked
                        // here.
                        optionVolume = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "slumpMm":
                        // Null becomes a set Option holding null and is rejected below. A number
                        // only has to fit an int, so 350 passes here although Validate caps slump
                        // at 300, while 1.5 makes GetInt32 throw.
                        optionSlumpMm = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "cubes":
                        optionCubes = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "coverMm":
                        optionCoverMm = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "note":
                        optionNote = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence checks run first and throw ArgumentException with the JSON key. A present null
        // therefore reaches the later group and is reported as ArgumentNullException instead.
        if (!optionElement.IsSet)
            throw new ArgumentException("Property is required for class DailyPour.", "element");

        if (!optionGrade.IsSet)
            throw new ArgumentException("Property is required for class DailyPour.", "grade");

        if (!optionVolume.IsSet)
            throw new ArgumentException("Property is required for class DailyPour.", "volume");

        if (optionElement.IsSet && optionElement.Value is null)
            throw new ArgumentNullException("element", "Property is not nullable for class DailyPour.");

        if (optionGrade.IsSet && optionGrade.Value is null)
            throw new ArgumentNullException("grade", "Property is not nullable for class DailyPour.");

        if (optionVolume.IsSet && optionVolume.Value is null)
            throw new ArgumentNullException("volume", "Property is not nullable for class DailyPour.");

        // The optional numbers may be left out but not sent as null: {"cubes":null} fails here,
        // while omitting cubes passes.
        if (optionSlumpMm.IsSet && optionSlumpMm.Value == null)
            throw new ArgumentNullException("slumpMm", "Property is not nullable for class DailyPour.");

        if (optionCubes.IsSet && optionCubes.Value == null)
            throw new ArgumentNullException("cubes", "Property is not nullable for class DailyPour.");

        if (optionCoverMm.IsSet && optionCoverMm.Value == null)
            throw new ArgumentNullException("coverMm", "Property is not nullable for class DailyPour.");

        if (optionNote.IsSet && optionNote.Value is null)
            throw new ArgumentNullException("note", "Property is not nullable for class DailyPour.");

        // The optional Options go through unchanged so the model keeps which fields were present.
        return new DailyPour(optionElement.Value!, optionGrade.Value!, optionVolume.Value!, optionSlumpMm, optionCubes, optionCoverMm, optionNote);
    }

    /// <inheritdoc />
    public override void Write(
        Utf8JsonWriter writer,
        DailyPour dailyPour,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Braces are written here; WriteProperties itself adds only name/value pairs.
        writer.WriteStartObject();

        WriteProperties(writer, dailyPour, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="DailyPour"/>
    /// </summary>
    /// <param name="writer">The <see cref="Utf8JsonWriter"/> to write to.</param>
    /// <param name="dailyPour">The instance to serialize.</param>
    /// <param name="jsonSerializerOptions">The <see cref="JsonSerializerOptions"/> used to serialize the object.</param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        DailyPour dailyPour,
        JsonSerializerOptions jsonSerializerOptions)
    {
        if (dailyPour.Element == null)
            throw new ArgumentNullException(nameof(dailyPour.Element), "Property is required for class DailyPour.");

        if (dailyPour.Grade == null)
            throw new ArgumentNullException(nameof(dailyPour.Grade), "Property is required for class DailyPour.");

        if (dailyPour.Volume == null)
            throw new ArgumentNullException(nameof(dailyPour.Volume), "Property is required for class DailyPour.");

        // A set note holding null is refused instead of being written as JSON null.
        if (dailyPour.NoteOption.IsSet && dailyPour.Note == null)
            throw new ArgumentNullException(nameof(dailyPour.Note), "Property is required for class DailyPour.");

        writer.WriteString("element", dailyPour.Element!);

        writer.WriteString("grade", dailyPour.Grade!);

        writer.WriteString("volume", dailyPour.Volume!);

        // Each optional number is written only when its option is set, so a pour read without
        // slumpMm is written back without it.
        if (dailyPour.SlumpMmOption.IsSet)
            writer.WriteNumber("slumpMm", dailyPour.SlumpMmOption.Value!.Value);

        if (dailyPour.CubesOption.IsSet)
            writer.WriteNumber("cubes", dailyPour.CubesOption.Value!.Value);

        if (dailyPour.CoverMmOption.IsSet)
            writer.WriteNumber("coverMm", dailyPour.CoverMmOption.Value!.Value);

        if (dailyPour.NoteOption.IsSet)
            writer.WriteString("note", dailyPour.Note!);
    }
}
