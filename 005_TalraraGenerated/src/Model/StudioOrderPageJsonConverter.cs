/*
 * Converts StudioOrderPage to and from JSON. Read walks one object's top-level keys, hands the
 * items array to the serializer so each order goes through whatever converter the options hold for
 * StudioOrder, and keeps next as a plain string. Both keys must be present, but only items must be
 * non-null. Write opens the object and calls WriteProperties, which emits both keys every time, so
 * its output passes Read's checks.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="StudioOrderPage" />
/// </summary>
public class StudioOrderPageJsonConverter : JsonConverter<StudioOrderPage>
{
    /// <summary>
    /// Returns a StudioOrderPage from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override StudioOrderPage Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Same depth rule as for an order: page keys sit one level below the opening token, and
        // the items array is consumed whole by Deserialize, so the loop never sees the orders' own
        // keys.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<List<StudioOrder>?> items = default;
        Option<string?> next = default;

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
                    case "items":
                        // Deserialize moves the reader to the array's closing token, so the loop
                        // resumes after the whole list; a JSON null gives a null list, which is
                        // rejected below.
                        items = new Option<List<StudioOrder>?>(JsonSerializer.Deserialize<List<StudioOrder>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "next":
                        // A null cursor is allowed and passed through; a number or other
                        // non-string token makes GetString throw.
                        next = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        if (items.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrderPage.", nameof(items));

        // next must appear even when null; a page without the key throws ArgumentException, not
        // JsonException.
        if (next.IsSet == false)
            throw new ArgumentException("Property is required for class StudioOrderPage.", nameof(next));

        if (items.IsSet && items.Value == null)
            throw new ArgumentNullException(nameof(items), "Property is not nullable for class StudioOrderPage.");

        // next.Value may be null here and becomes a null Next.
        return new StudioOrderPage(items.Value!, next.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="StudioOrderPage"/> as a JSON string
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioOrderPage"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    public void WriteProperties(
        Utf8JsonWriter writer,
        StudioOrderPage studioOrderPage,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Items must not be null, but an empty list is accepted and is written as an empty JSON
        // array.
        if (studioOrderPage.Items == null)
            throw new ArgumentNullException(nameof(studioOrderPage.Items), "Property is required for class StudioOrderPage.");

        writer.WritePropertyName("items");
        // The list goes through the serializer with the same options, so each order is written by
        // whatever converter those options hold for StudioOrder.
        JsonSerializer.Serialize(writer, studioOrderPage.Items, jsonSerializerOptions);
        if (studioOrderPage.Next != null)
        {
            writer.WriteString("next", studioOrderPage.Next);
        }
        else
        {
            // A null cursor is written as an explicit null rather than left out, because Read
            // rejects a page without the next key.
            writer.WriteNull("next");
        }
    }

    /// <summary>
    /// Serializes a <see cref="StudioOrderPage"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="studioOrderPage"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        StudioOrderPage studioOrderPage,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, studioOrderPage, jsonSerializerOptions);
        writer.WriteEndObject();
    }
}
