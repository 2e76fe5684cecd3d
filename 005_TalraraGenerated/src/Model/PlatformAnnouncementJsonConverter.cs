/*
 * Converts a PlatformAnnouncement to and from a JSON object with one required string and five
 * optional members. Read collects each known property into an Option so a missing property stays
 * unset. It then applies the presence and non-null rules and passes the Options themselves to the
 * constructor, which keeps presence for later writing. WriteProperties repeats the non-null rules
 * on the instance and emits an optional member only when its Option is set, so properties absent
 * on input are left out on output. The two timestamps differ from the strings: a JSON null is kept
 * and written back as an explicit null.
 */
namespace Talrara.Generated.Model;

using System.Text.Json;
using System.Text.Json.Serialization;

public class PlatformAnnouncementJsonConverter : JsonConverter<PlatformAnnouncement>
{
    /// <summary>
    /// A round-trip layout with seven fractional digits and K, which for a DateTimeOffset writes
    /// the offset, such as +00:00; the quoted separators are literals, so the culture cannot alter
    /// them.
    /// </summary>
    public string StartsAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    public string EndsAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    public override PlatformAnnouncement? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token; this object's property names are at currentDepth + 1 and its
        // closing token is at currentDepth itself.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Client.Option<string?> textAr = default;
        Client.Option<string?> textEn = default;
        Client.Option<string?> severity = default;
        Client.Option<DateTimeOffset?> startsAt = default;
        Client.Option<DateTimeOffset?> endsAt = default;
        Client.Option<string?> audience = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test ignores names inside nested values: with the object at depth 0, a
            // name at depth 2 belongs to a child and is skipped, so it cannot overwrite textAr or
            // the other members.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? localVarJsonPropertyName = utf8JsonReader.GetString();
                // Move onto the value token. Unknown names fall to default, and if their value is
                // an object or array the loop walks through it, with the depth checks keeping its
                // end token from stopping the read early. A repeated name overwrites the earlier
                // value.
                utf8JsonReader.Read();

                switch (localVarJsonPropertyName)
                {
                    case "textAr":
                        textAr = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "textEn":
                        textEn = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "severity":
                        severity = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "startsAt":
                        // Deserializing as nullable lets a JSON null become a set Option holding
                        // null, which no later check rejects, unlike the string members.
                        startsAt = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "endsAt":
                        endsAt = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "audience":
                        audience = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                }
            }
        }

        if (!textAr.IsSet)
            throw new ArgumentException("Property is required for class PlatformAnnouncement.", nameof(textAr));

        if (textAr.IsSet && textAr.Value == null)
            throw new ArgumentNullException(nameof(textAr), "Property is not nullable for class PlatformAnnouncement.");

        if (textEn.IsSet && textEn.Value == null)
            throw new ArgumentNullException(nameof(textEn), "Property is not nullable for class PlatformAnnouncement.");

        if (severity.IsSet && severity.Value == null)
            throw new ArgumentNullException(nameof(severity), "Property is not nullable for class PlatformAnnouncement.");

        if (audience.IsSet && audience.Value == null)
            throw new ArgumentNullException(nameof(audience), "Property is not nullable for class PlatformAnnouncement.");

        // The checks above guarantee that textAr holds a string, so the null-forgiving access is
        // backed; the other Options go through exactly as read.
        return new PlatformAnnouncement(textAr.Value!, textEn, severity, startsAt, endsAt, audience);
    }

    public override void Write(Utf8JsonWriter writer, PlatformAnnouncement platformAnnouncement, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, platformAnnouncement, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    public void WriteProperties(Utf8JsonWriter writer, PlatformAnnouncement platformAnnouncement, JsonSerializerOptions jsonSerializerOptions)
    {
        if (platformAnnouncement.TextAr == null)
            throw new ArgumentNullException(nameof(platformAnnouncement.TextAr), "Property is required for class PlatformAnnouncement.");

        if (platformAnnouncement.TextEnOption.IsSet && platformAnnouncement.TextEn == null)
            throw new ArgumentNullException(nameof(platformAnnouncement.TextEn), "Property is required for class PlatformAnnouncement.");

        if (platformAnnouncement.SeverityOption.IsSet && platformAnnouncement.Severity == null)
            throw new ArgumentNullException(nameof(platformAnnouncement.Severity), "Property is required for class PlatformAnnouncement.");

        if (platformAnnouncement.AudienceOption.IsSet && platformAnnouncement.Audience == null)
            throw new ArgumentNullException(nameof(platformAnnouncement.Audience), "Property is required for class PlatformAnnouncement.");

        writer.WriteString("textAr", platformAnnouncement.TextAr);

        if (platformAnnouncement.TextEnOption.IsSet)
            writer.WriteString("textEn", platformAnnouncement.TextEn);

        if (platformAnnouncement.SeverityOption.IsSet)
            writer.WriteString("severity", platformAnnouncement.Severity);

        // The else pairs with the inner if: unset writes nothing, set with null writes an explicit
        // null, and set with a value writes it in StartsAtFormat.
        if (platformAnnouncement.StartsAtOption.IsSet)
            if (platformAnnouncement.StartsAtOption.Value != null)
                writer.WriteString("startsAt", platformAnnouncement.StartsAtOption.Value.Value.ToString(StartsAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("startsAt");

        if (platformAnnouncement.EndsAtOption.IsSet)
            if (platformAnnouncement.EndsAtOption.Value != null)
                writer.WriteString("endsAt", platformAnnouncement.EndsAtOption.Value.Value.ToString(EndsAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("endsAt");

        if (platformAnnouncement.AudienceOption.IsSet)
            writer.WriteString("audience", platformAnnouncement.Audience);
    }
}
