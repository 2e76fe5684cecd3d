/*
 * Converts a PieceworkPayRequest to and from a JSON object holding a required date and an optional
 * string. Read walks the tokens of one object and records each known property in an Option, so a
 * property that was present stays distinct from one that never appeared. It then checks the
 * required and non-null rules before building the instance. Write opens the object and hands off
 * to WriteProperties, which emits the date in PaidOnFormat and writes qty only when its Option is
 * set, so a qty absent on input stays absent on output.
 */
namespace Talrara.Generated.Model;

using System.Text.Json;
using System.Text.Json.Serialization;

public class PieceworkPayRequestJsonConverter : JsonConverter<PieceworkPayRequest>
{
    /// <summary>
    /// The quoted hyphens are literals, so the output is always year-month-day joined by hyphens
    /// whatever the culture's date separator; WriteProperties pairs it with the invariant culture.
    /// </summary>
    public string PaidOnFormat { get; private set; } = "yyyy'-'MM'-'dd";

    public override PieceworkPayRequest? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Client.Option<DateOnly?> paidOn = default;
        Client.Option<string?> qty = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names exactly one level below the start belong to this object: with the object
            // at depth 0, a name inside a nested object sits at depth 2 and is skipped, so it
            // cannot be taken for paidOn or qty.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? localVarJsonPropertyName = utf8JsonReader.GetString();
                // Advance onto the value token so GetString or Deserialize reads it; a repeated
                // name simply overwrites the earlier Option.
                utf8JsonReader.Read();

                switch (localVarJsonPropertyName)
                {
                    case "paidOn":
                        paidOn = new Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "qty":
                        qty = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        if (!paidOn.IsSet)
            throw new ArgumentException("Property is required for class PieceworkPayRequest.", nameof(paidOn));

        if (paidOn.IsSet && paidOn.Value == null)
            throw new ArgumentNullException(nameof(paidOn), "Property is not nullable for class PieceworkPayRequest.");

        if (qty.IsSet && qty.Value == null)
            throw new ArgumentNullException(nameof(qty), "Property is not nullable for class PieceworkPayRequest.");

        return new PieceworkPayRequest(paidOn.Value!.Value, qty);
    }

    public override void Write(Utf8JsonWriter writer, PieceworkPayRequest pieceworkPayRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, pieceworkPayRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    public void WriteProperties(Utf8JsonWriter writer, PieceworkPayRequest pieceworkPayRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        if (pieceworkPayRequest.QtyOption.IsSet && pieceworkPayRequest.Qty == null)
            throw new ArgumentNullException(nameof(pieceworkPayRequest.Qty), "Property is required for class PieceworkPayRequest.");

        writer.WriteString("paidOn", pieceworkPayRequest.PaidOn.ToString(PaidOnFormat, System.Globalization.CultureInfo.InvariantCulture));

        if (pieceworkPayRequest.QtyOption.IsSet)
            writer.WriteString("qty", pieceworkPayRequest.Qty);
    }
}
