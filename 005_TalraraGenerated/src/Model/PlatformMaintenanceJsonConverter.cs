/*
 * Converts a PlatformMaintenance to and from a JSON object with a required message string and an
 * optional boolean. Read records each known property in an Option and rejects a missing or null
 * message and a null on. It then passes the on Option to the constructor so its presence is kept.
 * WriteProperties writes message every time and writes on only when its Option is set.
 */
namespace Talrara.Generated.Model;

using System.Text.Json;
using System.Text.Json.Serialization;

public class PlatformMaintenanceJsonConverter : JsonConverter<PlatformMaintenance>
{
    public override PlatformMaintenance? Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Client.Option<string?> message = default;
        Client.Option<bool?> on = default;

        while (utf8JsonReader.Read())
        {
            // Stops at the closing token at the starting depth; the ends of nested values are
            // deeper and do not match.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? localVarJsonPropertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (localVarJsonPropertyName)
                {
                    case "message":
                        message = new Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "on":
                        // GetBoolean accepts only true or false tokens, so the null case is read
                        // first; a null here is then rejected below with an ArgumentNullException
                        // rather than a reader error.
                        bool? localVarOn = utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean();
                        on = new Client.Option<bool?>(localVarOn);
                        break;
                    default:
                        break;
                }
            }
        }

        if (!message.IsSet)
            throw new ArgumentException("Property is required for class PlatformMaintenance.", nameof(message));

        if (message.IsSet && message.Value == null)
            throw new ArgumentNullException(nameof(message), "Property is not nullable for class PlatformMaintenance.");

        if (on.IsSet && on.Value == null)
            throw new ArgumentNullException(nameof(on), "Property is not nullable for class PlatformMaintenance.");

        // The checks above guarantee message is set and non-null.
        return new PlatformMaintenance(message.Value!, on);
    }

    public override void Write(Utf8JsonWriter writer, PlatformMaintenance platformMaintenance, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, platformMaintenance, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    public void WriteProperties(Utf8JsonWriter writer, PlatformMaintenance platformMaintenance, JsonSerializerOptions jsonSerializerOptions)
    {
        if (platformMaintenance.Message == null)
            throw new ArgumentNullException(nameof(platformMaintenance.Message), "Property is required for class PlatformMaintenance.");

        writer.WriteString("message", platformMaintenance.Message);

        // Read never builds an instance whose on Option is set yet null, so for instances it
        // produces, the unwrap below finds a value.
        if (platformMaintenance.OnOption.IsSet)
            writer.WriteBoolean("on", platformMaintenance.OnOption.Value!.Value);
    }
}
