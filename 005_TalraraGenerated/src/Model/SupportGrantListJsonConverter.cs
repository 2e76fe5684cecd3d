/*
 * Converts SupportGrantList to and from JSON through a single "items" array whose elements are
 * handled by JsonSerializer with the caller's options, so each SupportGrant uses whatever
 * converter those options supply. Read scans only this object's direct properties and requires
 * "items" to be present and non-null; Write rejects a null Items before writing it.
 */
using Talrara.Generated.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Talrara.Generated.Model;

public class SupportGrantListJsonConverter : JsonConverter<SupportGrantList>
{
    /// <summary>
    /// Returns a SupportGrantList from the Json object
    /// </summary>
    /// <exception cref="JsonException"></exception>
    public override SupportGrantList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Start depth used to end the loop at this object's own closing token and to ignore names
        // inside nested values.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<List<SupportGrant>?> items = default;
        
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start token count; the "items" value is consumed
            // whole by JsonSerializer, which leaves the reader on the array's closing bracket.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "items":
                        // A JSON null for items makes Deserialize return null; the null-forgiving
                        // operator only silences the compiler, and the check below rejects that
                        // null. An empty array gives an empty list and passes.
                        items = new Option<List<SupportGrant>?>(JsonSerializer.Deserialize<List<SupportGrant>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing key gives ArgumentException, while a present null gives ArgumentNullException.
        if (!items.IsSet)
            throw new ArgumentException("Property is required for class SupportGrantList.", nameof(items));

        if (items.IsSet && items.Value is null)
            throw new ArgumentNullException(nameof(items), "Property is not nullable for class SupportGrantList.");

        return new SupportGrantList(items.Value!);
    }

    /// <summary>
    /// Serializes a SupportGrantList
    /// </summary>
    public override void Write(Utf8JsonWriter writer, SupportGrantList supportGrantList, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, supportGrantList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of SupportGrantList
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, SupportGrantList supportGrantList, JsonSerializerOptions jsonSerializerOptions)
    {
        if (supportGrantList.Items is null)
            throw new ArgumentNullException(nameof(supportGrantList.Items), "Property is required for class SupportGrantList.");

        writer.WritePropertyName("items");
        // Items is written through JsonSerializer with the same options, so each element uses the
        // configured SupportGrant serialization; an empty list writes [].
        JsonSerializer.Serialize(writer, supportGrantList.Items, jsonSerializerOptions);
    }
}
