/*
 * Reads and writes MixPlainWorking as JSON. Read walks the tokens of a starting object or array,
 * keeps seven known top-level properties in Option wrappers and ignores any other name. It then
 * rejects any property that is missing or null before calling the MixPlainWorking constructor.
 * Write opens an object and hands off to WriteProperties, which emits the same seven names in a
 * fixed order, passing the nested assumptions value to JsonSerializer with the caller's options.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="MixPlainWorking" />
/// </summary>
public class MixPlainWorkingJsonConverter : JsonConverter<MixPlainWorking>
{
    /// <summary>
    /// Returns the MixPlainWorking from the Json element.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override MixPlainWorking Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth lets the loop tell its own closing token from those of nested values,
        // and lets it pick only the properties one level below the start.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or an array may start the value; a scalar or null token throws
        // JsonException before anything is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<double?> fcr = default;
        Option<double?> wcExact = default;
        Option<bool?> wcCapped = default;
        Option<double?> waterKgPerM3 = default;
        Option<double?> coarseKgPerM3 = default;
        Option<double?> fineKgPerM3 = default;
        Option<MixPlainAssumptions?> assumptions = default;

        while (utf8JsonReader.Read())
        {
            // Stop at the end token that matches the start; the end token of a nested value sits
            // deeper and is passed over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside nested values, such as those inside an unknown property's object, sit
            // deeper and fail this test, so unknown values are walked over without an explicit
            // skip.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Move from the name to its value token. Each case below reads that token, and the
                // loop's next Read steps past it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "fcr":
                        // A JSON null is wrapped as null so the later checks can report it as not
                        // nullable rather than missing; any other non-number token makes GetDouble
                        // throw. A repeated name overwrites the earlier value.
                        fcr = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "wcExact":
                        wcExact = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "wcCapped":
                        wcCapped = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "waterKgPerM3":
                        waterKgPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "coarseKgPerM3":
                        coarseKgPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "fineKgPerM3":
                        fineKgPerM3 = new Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    case "assumptions":
                        // The nested object is read by JsonSerializer with the same options, which
                        // leaves the reader on that value's last token for the outer loop to step
                        // past.
                        assumptions = new Option<MixPlainAssumptions?>(JsonSerializer.Deserialize<MixPlainAssumptions>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // Every missing-property check runs before any null check, so input that lacks fcr and has
        // wcExact set to null reports fcr as missing. The exception's parameter name is the local
        // variable's name, such as fcr.
        if (!fcr.IsSet)
            throw new ArgumentException("Property is required for class MixPlainWorking.", nameof(fcr));

        if (!wcExact.IsSet)
            throw new ArgumentException("Property is required for class MixPlainWorking.", nameof(wcExact));

        if (!wcCapped.IsSet)
            throw new ArgumentException("Property is required for class MixPlainWorking.", nameof(wcCapped));

        if (!waterKgPerM3.IsSet)
            throw new ArgumentException("Property is required for class MixPlainWorking.", nameof(waterKgPerM3));

        if (!coarseKgPerM3.IsSet)
            throw new ArgumentException("Property is required for class MixPlainWorking.", nameof(coarseKgPerM3));

        if (!fineKgPerM3.IsSet)
            throw new ArgumentException("Property is required for class MixPlainWorking.", nameof(fineKgPerM3));

        if (!assumptions.IsSet)
            throw new ArgumentException("Property is required for class MixPlainWorking.", nameof(assumptions));

        // A property that is present but given as JSON null fails here with ArgumentNullException
        // instead.
        if (fcr.IsSet && fcr.Value is null)
            throw new ArgumentNullException(nameof(fcr), "Property is not nullable for class MixPlainWorking.");

        if (wcExact.IsSet && wcExact.Value is null)
            throw new ArgumentNullException(nameof(wcExact), "Property is not nullable for class MixPlainWorking.");

        if (wcCapped.IsSet && wcCapped.Value is null)
            throw new ArgumentNullException(nameof(wcCapped), "Property is not nullable for class MixPlainWorking.");

        if (waterKgPerM3.IsSet && waterKgPerM3.Value is null)
            throw new ArgumentNullException(nameof(waterKgPerM3), "Property is not nullable for class MixPlainWorking.");

        if (coarseKgPerM3.IsSet && coarseKgPerM3.Value is null)
            throw new ArgumentNullException(nameof(coarseKgPerM3), "Property is not nullable for class MixPlainWorking.");

        if (fineKgPerM3.IsSet && fineKgPerM3.Value is null)
            throw new ArgumentNullException(nameof(fineKgPerM3), "Property is not nullable for class MixPlainWorking.");

        if (assumptions.IsSet && assumptions.Value is null)
            throw new ArgumentNullException(nameof(assumptions), "Property is not nullable for class MixPlainWorking.");

        // Every value is now non-null, so the first Value unwraps the Option and the second
        // unwraps the nullable.
        return new MixPlainWorking(fcr.Value.Value!, wcExact.Value.Value!, wcCapped.Value.Value!, waterKgPerM3.Value.Value!, coarseKgPerM3.Value.Value!, fineKgPerM3.Value.Value!, assumptions.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="MixPlainWorking" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="mixPlainWorking"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        MixPlainWorking mixPlainWorking,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Write always produces an object, even though Read also accepts an array start.
        writer.WriteStartObject();

        WriteProperties(writer, mixPlainWorking, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="MixPlainWorking" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="mixPlainWorking"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, MixPlainWorking mixPlainWorking, JsonSerializerOptions jsonSerializerOptions)
    {
        // Assumptions is the only member checked for null; the other six go straight to
        // WriteNumber and WriteBoolean.
        if (mixPlainWorking.Assumptions == null)
            throw new ArgumentNullException(nameof(mixPlainWorking.Assumptions), "Property is required for class MixPlainWorking.");

        // These property names match the ones Read looks for, so output from Write can be read
        // back.
        writer.WriteNumber("fcr", mixPlainWorking.Fcr);

        writer.WriteNumber("wcExact", mixPlainWorking.WcExact);

        writer.WriteBoolean("wcCapped", mixPlainWorking.WcCapped);

        writer.WriteNumber("waterKgPerM3", mixPlainWorking.WaterKgPerM3);

        writer.WriteNumber("coarseKgPerM3", mixPlainWorking.CoarseKgPerM3);

        writer.WriteNumber("fineKgPerM3", mixPlainWorking.FineKgPerM3);
        // The nested value goes through JsonSerializer with the caller's options, mirroring the
        // Deserialize call in Read.
        writer.WritePropertyName("assumptions");
        JsonSerializer.Serialize(writer, mixPlainWorking.Assumptions, jsonSerializerOptions);
    }
}
