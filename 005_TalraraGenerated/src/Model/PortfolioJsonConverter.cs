/*
 * Converts Portfolio to and from JSON and hands the nested projects list and totals object to
 * JsonSerializer with the caller's options. Read collects the three top-level properties into
 * Options, rejects any that are missing or null, then builds the object. Write checks the two
 * reference properties before emitting anything and writes asOf as a formatted string.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="Portfolio" />
/// </summary>
public class PortfolioJsonConverter : JsonConverter<Portfolio>
{
    /// <summary>
    /// The format to use to serialize AsOf.
    /// </summary>
    public string AsOfFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    /// <summary>
    /// Returns a Portfolio from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override Portfolio Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. Tokens are read until the matching end token at this depth,
        // and only names one level deeper are treated as this object's properties.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<DateTimeOffset?> asOf = default;
        Option<List<PortfolioProject>> projects = default;
        Option<PortfolioTotals> totals = default;

        while (utf8JsonReader.Read())
        {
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
                    case "asOf":
                        // asOf is read as a non-nullable DateTimeOffset, so a JSON null or an
                        // unparsable string fails inside the serializer rather than at the checks
                        // below.
                        asOf = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "projects":
                        // The serializer consumes the whole array and leaves the reader on its
                        // closing token, so the loop's next Read lands on the following property.
                        // Each element is converted however the options resolve PortfolioProject.
                        projects = new Option<List<PortfolioProject>>(JsonSerializer.Deserialize<List<PortfolioProject>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "totals":
                        // A JSON null here yields a set Option holding null, which is rejected
                        // after the loop.
                        totals = new Option<PortfolioTotals>(JsonSerializer.Deserialize<PortfolioTotals>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // Missing keys fail with ArgumentException before null values are checked.
        if (!asOf.IsSet)
            throw new ArgumentException("Property is required for class Portfolio.", nameof(asOf));

        if (!projects.IsSet)
            throw new ArgumentException("Property is required for class Portfolio.", nameof(projects));

        if (!totals.IsSet)
            throw new ArgumentException("Property is required for class Portfolio.", nameof(totals));

        if (asOf.IsSet && asOf.Value == null)
            throw new ArgumentNullException(nameof(asOf), "Property is not nullable for class Portfolio.");

        if (projects.IsSet && projects.Value == null)
            throw new ArgumentNullException(nameof(projects), "Property is not nullable for class Portfolio.");

        if (totals.IsSet && totals.Value == null)
            throw new ArgumentNullException(nameof(totals), "Property is not nullable for class Portfolio.");

        return new Portfolio(asOf.Value!.Value!, projects.Value!, totals.Value!);
    }

    /// <summary>
    /// Serializes a Portfolio
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="portfolio"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, Portfolio portfolio, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, portfolio, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of Portfolio
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="portfolio"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, Portfolio portfolio, JsonSerializerOptions jsonSerializerOptions)
    {
        // These checks run before any property is written, although Write has already opened the
        // object by this point.
        if (portfolio.Projects == null)
            throw new ArgumentNullException(nameof(portfolio.Projects), "Property is required for class Portfolio.");

        if (portfolio.Totals == null)
            throw new ArgumentNullException(nameof(portfolio.Totals), "Property is required for class Portfolio.");

        // Uses AsOfFormat with the invariant culture: seven fractional-second digits followed by
        // the offset from K, for example +03:00. The output therefore does not vary with the
        // current culture. Read does not use this format and relies on the serializer's own
        // DateTimeOffset parsing.
        writer.WriteString("asOf", portfolio.AsOf.ToString(AsOfFormat, System.Globalization.CultureInfo.InvariantCulture));

        writer.WritePropertyName("projects");
        // Serialized with the same options, so the converters that apply to the nested types on
        // read also apply on write.
        JsonSerializer.Serialize(writer, portfolio.Projects, jsonSerializerOptions);
        writer.WritePropertyName("totals");
        JsonSerializer.Serialize(writer, portfolio.Totals, jsonSerializerOptions);
    }
}
