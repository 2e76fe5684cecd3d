/*
 * Converts ConsumptionRates to and from JSON, where both lists are required and non-null. Read
 * captures the top-level library and links properties, deserializing each through JsonSerializer
 * with the caller's options. It throws ArgumentException when a list is missing and
 * ArgumentNullException when a list is JSON null. Write always emits both lists and refuses nulls.
 */
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="ConsumptionRates" />
/// </summary>
public class ConsumptionRatesJsonConverter : System.Text.Json.Serialization.JsonConverter<ConsumptionRates>
{
    public ConsumptionRatesJsonConverter()
    {
    }
    /// <summary>
    /// Deserializes json to <see cref="ConsumptionRates" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="System.Text.Json.JsonException"></exception>
    /// <exception cref="System.ArgumentException"></exception>
    public override ConsumptionRates Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        {
            throw new System.Text.Json.JsonException();
        }

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // These hold ConsumptionRate lists, not ConsumptionRateEdit lists. Their elements are read
        // by whatever converter the options resolve for that type.
        Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRate>> library = default;
        Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRate>> links = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only this object's own property names, one level deeper than the start, are
            // examined.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "library":
                        // The whole array is consumed, leaving the reader on its closing bracket.
                        // An empty array gives an empty list, which passes every check below.
                        library = new Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRate>>(System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<ConsumptionRate>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "links":
                        links = new Talrara.Generated.Client.Option<System.Collections.Generic.List<ConsumptionRate>>(System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<ConsumptionRate>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence checks come first: {"library":null} reports the missing links with
        // ArgumentException before the null library is reached.
        if (!library.IsSet)
            throw new System.ArgumentException("Property is required for class ConsumptionRates.", nameof(library));

        if (!links.IsSet)
            throw new System.ArgumentException("Property is required for class ConsumptionRates.", nameof(links));

        if (library.IsSet && library.Value == null)
            throw new System.ArgumentNullException(nameof(library), "Property is not nullable for class ConsumptionRates.");

        if (links.IsSet && links.Value == null)
            throw new System.ArgumentNullException(nameof(links), "Property is not nullable for class ConsumptionRates.");

        // The lists are passed exactly as Deserialize returned them.
        return new ConsumptionRates(library.Value!, links.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="ConsumptionRates" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="consumptionRates"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, ConsumptionRates consumptionRates, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Write frames the object, and WriteProperties adds the pairs inside it.
        writer.WriteStartObject();

        WriteProperties(writer, consumptionRates, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="ConsumptionRates" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="consumptionRates"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, ConsumptionRates consumptionRates, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Both guards run before library is written, so a null Links stops serialization with the
        // object opened but empty.
        if (consumptionRates.Library == null)
            throw new System.ArgumentNullException(nameof(consumptionRates.Library), "Property is required for class ConsumptionRates.");

        if (consumptionRates.Links == null)
            throw new System.ArgumentNullException(nameof(consumptionRates.Links), "Property is required for class ConsumptionRates.");

        // Both lists are always written, library first, through the converters in the passed
        // options.
        writer.WritePropertyName("library");
        System.Text.Json.JsonSerializer.Serialize(writer, consumptionRates.Library, jsonSerializerOptions);
        writer.WritePropertyName("links");
        System.Text.Json.JsonSerializer.Serialize(writer, consumptionRates.Links, jsonSerializerOptions);
    }
}
