using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

/// <summary>
/// Defines SeatStatus
/// </summary>
public enum SeatStatus
{
    /// <summary>
    /// Enum Unpaid for value: unpaid
    /// </summary>
    Unpaid = 1,

    /// <summary>
    /// Enum Open for value: open
    /// </summary>
    Open = 2,

    /// <summary>
    /// Enum Assigned for value: assigned
    /// </summary>
    Assigned = 3,

    /// <summary>
    /// Enum Active for value: active
    /// </summary>
    Active = 4,

    /// <summary>
    /// Enum Suspended for value: suspended
    /// </summary>
    Suspended = 5,

    /// <summary>
    /// Enum Expired for value: expired
    /// </summary>
    Expired = 6
}

/// <summary>
/// Converts <see cref="SeatStatus"/> to and from the JSON value
/// </summary>
public static class SeatStatusValueConverter
{
    /// <summary>
    /// Parses a given value to <see cref="SeatStatus"/>
    /// </summary>
    /// <returns></returns>
    public static SeatStatus FromString(string value)
    {
        // Matching is ordinal and case-sensitive, so "Active" or " active" fails.
        if (value.Equals("unpaid"))
            return SeatStatus.Unpaid;

        if (value.Equals("open"))
            return SeatStatus.Open;

        if (value.Equals("assigned"))
            return SeatStatus.Assigned;

        if (value.Equals("active"))
            return SeatStatus.Active;

        if (value.Equals("suspended"))
            return SeatStatus.Suspended;

        if (value.Equals("expired"))
            return SeatStatus.Expired;

        // Unknown text throws NotImplementedException rather than JsonException, so callers
        // catching JSON errors will not catch this.
        throw new NotImplementedException($"Could not convert value to type SeatStatus: '{value}'");
    }

    /// <summary>
    /// Parses a given value to <see cref="SeatStatus"/>
    /// </summary>
    /// <returns></returns>
    public static SeatStatus? FromStringOrDefault(string value)
    {
        if (value.Equals("unpaid"))
            return SeatStatus.Unpaid;

        if (value.Equals("open"))
            return SeatStatus.Open;

        if (value.Equals("assigned"))
            return SeatStatus.Assigned;

        if (value.Equals("active"))
            return SeatStatus.Active;

        if (value.Equals("suspended"))
            return SeatStatus.Suspended;

        if (value.Equals("expired"))
            return SeatStatus.Expired;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="SeatStatus"/> to the json value
    /// </summary>
    /// <returns></returns>
    public static string ToJsonValue(SeatStatus value)
    {
        if (value == SeatStatus.Unpaid)
            return "unpaid";

        if (value == SeatStatus.Open)
            return "open";

        if (value == SeatStatus.Assigned)
            return "assigned";

        if (value == SeatStatus.Active)
            return "active";

        if (value == SeatStatus.Suspended)
            return "suspended";

        if (value == SeatStatus.Expired)
            return "expired";

        // Reached for a value cast from an integer outside 1 to 6, such as (SeatStatus)0, the enum
        // default.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}

/// <summary>
/// A Json converter for type <see cref="SeatStatus"/>
/// </summary>
public class SeatStatusJsonConverter : JsonConverter<SeatStatus>
{
    /// <summary>
    /// Returns the <see cref="SeatStatus"/> from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override SeatStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // GetString throws InvalidOperationException if the token is a number or other non-string,
        // before any mapping is tried.
        var value = reader.GetString();
        var converted = value is null ? (SeatStatus?)null : SeatStatusValueConverter.FromStringOrDefault(value);
        // Null or unknown text both surface as JsonException, so an unrecognised status from the
        // service fails the whole read.
        return converted ?? throw new JsonException();
    }

    /// <summary>
    /// Writes the <see cref="SeatStatus"/> as a json object
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="seatStatus"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, SeatStatus seatStatus, JsonSerializerOptions options)
    {
        // Throws for values outside the declared members, including default(SeatStatus), which is
        // 0.
        writer.WriteStringValue(SeatStatusValueConverter.ToJsonValue(seatStatus).ToString());
    }
}

/// <summary>
/// A Json converter for nullable type <see cref="SeatStatus"/>
/// </summary>
public class SeatStatusNullableJsonConverter : JsonConverter<SeatStatus?>
{
    /// <summary>
    /// Returns the <see cref="SeatStatus"/> or null from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override SeatStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // JSON null maps to a null status; any other token must still be a known string.
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        var value = reader.GetString();
        var converted = value is null ? (SeatStatus?)null : SeatStatusValueConverter.FromStringOrDefault(value);
        return converted ?? throw new JsonException();
    }

    /// <summary>
    /// Writes the <see cref="SeatStatus"/> as a json object
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="seatStatus"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, SeatStatus? seatStatus, JsonSerializerOptions options)
    {
        if (seatStatus.HasValue)
            writer.WriteStringValue(SeatStatusValueConverter.ToJsonValue(seatStatus.Value).ToString());
        else
            writer.WriteNullValue();
    }
}
