/*
 * Converts ConsumptionRatesEdit to and from JSON, where both lists are optional. Read walks the
 * top-level properties of one object and hands each list to JsonSerializer with the caller's
 * options, so list elements go through whatever converters those options carry. It rejects a list
 * given as JSON null. Write emits a list only when its Option is set, again through
 * JsonSerializer.
 */
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ConsumptionRatesEdit" />
/// </summary>
public class ConsumptionRatesEditJsonConverter : System.Text.Json.Serialization.JsonConverter<ConsumptionRatesEdit>
{
    public ConsumptionRatesEditJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="ConsumptionRatesEdit" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    /// <exception cref="System.ArgumentException"></exception>
    public override ConsumptionRatesEdit Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start raises JsonException. With an array start
        // no property names are captured, so both lists stay unset.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        {
            throw new System.Text.Json.JsonException();
        }

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRateEdit>?> library = default;
        Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRateEdit>?> links = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the starting token count. Names inside list elements are
            // consumed by the Deserialize calls and never reach this test.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "library":
                        // Deserialize with the ref reader consumes the whole array and leaves the
                        // reader on its closing bracket, so the outer loop resumes at the next
                        // property. A JSON null yields a set Option holding null.
                        library = new Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRateEdit>?>(System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<ConsumptionRateEdit>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "links":
                        links = new Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRateEdit>?>(System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<ConsumptionRateEdit>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // There are no presence checks: {} yields an instance with both Options unset. Only an
        // explicit null is refused.
        if (library.IsSet && library.Value == null)
            throw new System.ArgumentNullException(nameof(library), "Property is not nullable for class ConsumptionRatesEdit.");

        if (links.IsSet && links.Value == null)
            throw new System.ArgumentNullException(nameof(links), "Property is not nullable for class ConsumptionRatesEdit.");

        // Both Options are passed through unchanged, so set or unset state survives into the
        // instance.
        return new ConsumptionRatesEdit(library, links);
    }

    /// <summary>
    /// Serializes a <see cref="ConsumptionRatesEdit" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="consumptionRatesEdit"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, ConsumptionRatesEdit consumptionRatesEdit, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Write frames the object, and WriteProperties adds the pairs inside it.
        writer.WriteStartObject();

        WriteProperties(writer, consumptionRatesEdit, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="ConsumptionRatesEdit" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="consumptionRatesEdit"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ConsumptionRatesEdit consumptionRatesEdit, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // A list assigned null through its property counts as set, so it throws here before any
        // property is written.
        if (consumptionRatesEdit.LibraryOption.IsSet && consumptionRatesEdit.Library == null)
            throw new System.ArgumentNullException(nameof(consumptionRatesEdit.Library), "Property is required for class ConsumptionRatesEdit.");

        if (consumptionRatesEdit.LinksOption.IsSet && consumptionRatesEdit.Links == null)
            throw new System.ArgumentNullException(nameof(consumptionRatesEdit.Links), "Property is required for class ConsumptionRatesEdit.");

        // An unset list is omitted. A set but empty list is written as [].
        if (consumptionRatesEdit.LibraryOption.IsSet)
        {
            writer.WritePropertyName("library");
            // The null-forgiving operator rests on the guard above. Elements are written through
            // the converters in the passed options.
            System.Text.Json.JsonSerializer.Serialize(writer, consumptionRatesEdit.Library!, jsonSerializerOptions);
        }

        if (consumptionRatesEdit.LinksOption.IsSet)
        {
            writer.WritePropertyName("links");
            System.Text.Json.JsonSerializer.Serialize(writer, consumptionRatesEdit.Links!, jsonSerializerOptions);
        }
    }
}
