/*
 * Translates the five VariationStatus members to and from lowercase JSON strings such as "pending"
 * for System.Text.Json. VariationStatusValueConverter holds the only mapping. The plain converter
 * reads through FromStringOrDefault and writes through ToJsonValue, and the nullable converter
 * wraps the same calls with a JSON null check. Adding a member means extending FromString,
 * FromStringOrDefault and ToJsonValue; otherwise reads fail with JsonException and writes throw.
 */
namespace Talrara.Generated.Model;
using System = global::System;
/// <summary>
/// Numbering begins at 1, so an uninitialised VariationStatus field holds 0, which no branch of
/// ToJsonValue handles.
/// </summary>
public enum VariationStatus
{
    Draft = 1,
    Pending = 2,
    Approved = 3,
    Amended = 4,
    Rejected = 5
}
public static class VariationStatusValueConverter
{
    /// <summary>
    /// The match is ordinal and case-sensitive: "approved" gives Approved, while "Approved" or "
    /// approved" throws NotImplementedException. A null argument throws NullReferenceException.
    /// </summary>
    public static VariationStatus FromString(string value)
    {
        if (value.Equals("draft"))
            return VariationStatus.Draft;
        if (value.Equals("pending"))
            return VariationStatus.Pending;
        if (value.Equals("approved"))
            return VariationStatus.Approved;
        if (value.Equals("amended"))
            return VariationStatus.Amended;
        if (value.Equals("rejected"))
            return VariationStatus.Rejected;
        throw new global::System.NotImplementedException(@"Could not convert value to type VariationStatus: '" + value + "'");
    }

    /// <summary>
    /// Returns null rather than throwing for any string outside the five listed, which leaves the
    /// choice of error to the caller.
    /// </summary>
    public static VariationStatus? FromStringOrDefault(string value)
    {
        if (value.Equals("draft"))
            return VariationStatus.Draft;
        if (value.Equals("pending"))
            return VariationStatus.Pending;
        if (value.Equals("approved"))
            return VariationStatus.Approved;
        if (value.Equals("amended"))
            return VariationStatus.Amended;
        if (value.Equals("rejected"))
            return VariationStatus.Rejected;
        return null;
    }

    public static string ToJsonValue(VariationStatus value)
    {
        if (value == VariationStatus.Draft)
            return "draft";
        if (value == VariationStatus.Pending)
            return "pending";
        if (value == VariationStatus.Approved)
            return "approved";
        if (value == VariationStatus.Amended)
            return "amended";
        if (value == VariationStatus.Rejected)
            return "rejected";
        throw new global::System.NotImplementedException($"Value could not be handled: '{value}'");
    }
}

public class VariationStatusJsonConverter : global::System.Text.Json.Serialization.JsonConverter<VariationStatus>
{
    public override VariationStatus Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
    {
        // A JSON null or unknown text such as "closed" ends as a null result and a JsonException;
        // a non-string token makes GetString itself throw.
        var value = reader.GetString();
        var result = value != null ? VariationStatusValueConverter.FromStringOrDefault(value) : default(VariationStatus?);
        if (result == null)
            throw new global::System.Text.Json.JsonException();

        return result.Value;
    }

    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, VariationStatus variationStatus, global::System.Text.Json.JsonSerializerOptions options)
    {
        // Throws NotImplementedException from ToJsonValue before anything is written when the
        // value is not one of 1–5.
        writer.WriteStringValue(VariationStatusValueConverter.ToJsonValue(variationStatus).ToString());
    }
}

public class VariationStatusNullableJsonConverter : global::System.Text.Json.Serialization.JsonConverter<VariationStatus?>
{
    public override VariationStatus? Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
    {
        if (reader.TokenType == global::System.Text.Json.JsonTokenType.Null)
            return default(VariationStatus?);

        var value = reader.GetString();
        var result = value != null ? VariationStatusValueConverter.FromStringOrDefault(value) : default(VariationStatus?);
        if (result == null)
            throw new global::System.Text.Json.JsonException();

        return result.Value;
    }

    public override void Write(global::System.Text.Json.Utf8JsonWriter writer, VariationStatus? variationStatus, global::System.Text.Json.JsonSerializerOptions options)
    {
        // A null value is written as JSON null rather than being skipped.
        if (variationStatus == null)
            writer.WriteNullValue();
        else
            writer.WriteStringValue(VariationStatusValueConverter.ToJsonValue(variationStatus.Value).ToString());
    }
}
