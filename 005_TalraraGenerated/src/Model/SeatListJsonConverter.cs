/*
 * Converts SeatList to and from a JSON object holding one required "seats" array. Read scans
 * tokens from the opening token to its matching end token at the same depth, gives the value of a
 * top-level "seats" to JsonSerializer to build the Seat list, then throws if that property was
 * absent or null. Write puts braces around WriteProperties, which writes only the property pair,
 * so WriteProperties can also be called while another object is already open.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="SeatList" />
/// </summary>
public class SeatListJsonConverter : JsonConverter<SeatList>
{
    /// <summary>
    /// Deserializes json to <see cref="SeatList" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override SeatList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token: the matching end token comes back at this depth, and this
        // object's own property names sit exactly one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<List<Seat>> seats = default;

        while (utf8JsonReader.Read())
        {
            // Ends only on the starting container's own close; an inner close, such as a Seat
            // object's brace at a greater depth, does not end the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names nested inside values of unknown properties are deeper and fail this test, so
            // the loop just reads through their tokens.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                // Deserialize consumes the whole array and leaves the reader on its last token; a
                // repeated "seats" replaces the earlier value.
                if (propertyName == "seats")
                    seats = new Option<List<Seat>>(JsonSerializer.Deserialize<List<Seat>>(ref utf8JsonReader, jsonSerializerOptions)!);
            }
        }

        // An empty object {} fails here, while "seats": null yields a null list and fails the next
        // check instead.
        if (!seats.IsSet)
            throw new ArgumentException("Property is required for class SeatList.", nameof(seats));

        if (seats.IsSet && seats.Value == null)
            throw new ArgumentNullException(nameof(seats), "Property is not nullable for class SeatList.");

        return new SeatList(seats.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="SeatList" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="seatList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, SeatList seatList, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();
        WriteProperties(writer, seatList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="SeatList"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="seatList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, SeatList seatList, JsonSerializerOptions jsonSerializerOptions)
    {
        if (seatList.Seats == null)
            throw new ArgumentNullException(nameof(seatList.Seats), "Property is required for class SeatList.");

        writer.WritePropertyName("seats");
        JsonSerializer.Serialize(writer, seatList.Seats, jsonSerializerOptions);
    }
}
