/*
 * Converts UpliftRequest to and from a JSON object with two required properties: the string
 * projectId and the number pct. Read collects the object's top-level properties into Option
 * holders. This lets it tell a missing key from an explicit null and throw a different exception
 * for each before it builds the request. Write wraps WriteProperties in a new object;
 * WriteProperties can also fill an object the caller already opened.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

public class UpliftRequestJsonConverter : JsonConverter<UpliftRequest>
{
    public UpliftRequestJsonConverter()
    {
    }
    
    public override UpliftRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // If the object starts at depth 0, its property names are at depth 1; tokens deeper than
        // that belong to nested values and are ignored.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Client.Option<string?> projectId = default;
        Client.Option<double?> pct = default;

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
                    case "projectId":
                        // A JSON null gives a null string here, which is caught after the loop. A
                        // non-string token, such as a number, makes GetString throw.
                        projectId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "pct":
                        // A JSON null is kept as a set-but-null value instead of being read as a
                        // number. GetDouble throws on a string token such as "5".
                        pct = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                        break;
                    default:
                        break;
                }
            }
        }

        // For example, {"projectId":"p1"} fails here on pct. {"projectId":"p1","pct":null} passes
        // this check and then fails the null check below.
        if (!projectId.IsSet)
            throw new ArgumentException("Property is required for class UpliftRequest.", nameof(projectId));

        if (!pct.IsSet)
            throw new ArgumentException("Property is required for class UpliftRequest.", nameof(pct));

        if (projectId.IsSet && projectId.Value == null)
            throw new ArgumentNullException(nameof(projectId), "Property is not nullable for class UpliftRequest.");

        if (pct.IsSet && pct.Value == null)
            throw new ArgumentNullException(nameof(pct), "Property is not nullable for class UpliftRequest.");

        // Both null cases are ruled out above, so the double is unwrapped directly.
        return new UpliftRequest(projectId.Value!, pct.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="UpliftRequest"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="upliftRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, UpliftRequest upliftRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, upliftRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="UpliftRequest"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="upliftRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, UpliftRequest upliftRequest, JsonSerializerOptions jsonSerializerOptions)
    {

        // Pct is a non-nullable double, so only ProjectId needs a null check, and it throws before
        // any property is written.
        if (upliftRequest.ProjectId == null)
            throw new ArgumentNullException(nameof(upliftRequest.ProjectId), "Property is required for class UpliftRequest.");

        writer.WriteString("projectId", upliftRequest.ProjectId);

        writer.WriteNumber("pct", upliftRequest.Pct);
    }
}
