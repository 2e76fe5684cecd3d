/*
 * Converts FloorDetachRequest to and from JSON with one required string member, "reason". Read
 * walks the members of the object it starts on, keeps a direct "reason" value, and rejects it when
 * missing or null. Write opens an object and lets WriteProperties emit the member; WriteProperties
 * refuses a null Reason. Other members are skipped.
 */
using System;
using System.Buffers;
using System.Buffers.Text;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Talrara.Generated.Client;

#nullable enable

namespace Talrara.Generated.Model
{
    public class FloorDetachRequestJsonConverter : JsonConverter<FloorDetachRequest>
    {
        public FloorDetachRequestJsonConverter() { }
        public override FloorDetachRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already sit on the opening token. A bare scalar fails here, while an
        // array start is accepted and scanned the same way.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> reason = default;
        while (utf8JsonReader.Read())
        {
          if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
            break;

          if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth) 
            break;

          if (utf8JsonReader.TokenType != JsonTokenType.PropertyName)
              continue;

          // Only direct members count: with the object opening at depth 0 its names are at depth
          // 1, so a "reason" inside a nested value at depth 2 is ignored.
          if (currentDepth != (utf8JsonReader.CurrentDepth - 1))
              continue;

          string? localVarJsonPropertyName = utf8JsonReader.GetString();
          // Advances from the name to its value. An ignored object or array value is then passed
          // over token by token by the loop.
          utf8JsonReader.Read();

          switch (localVarJsonPropertyName)
          {
            default:
              break;
            case "reason":
              reason = new Option<string?>(utf8JsonReader.GetString()!);
              break;
          }
        }

        // A JSON null leaves a set option holding null, which is refused here; a missing member is
        // refused just after.
        if (reason.IsSet && reason.Value == null)
            throw new ArgumentNullException(nameof(reason), "Property is not nullable for class FloorDetachRequest.");

        if (!reason.IsSet)
            throw new ArgumentException("Property is required for class FloorDetachRequest.", nameof(reason));

        return new FloorDetachRequest(reason.Value!);
        }

        public override void Write(Utf8JsonWriter writer, FloorDetachRequest floorDetachRequest, JsonSerializerOptions jsonSerializerOptions)
        {
          writer.WriteStartObject();

          WriteProperties(writer, floorDetachRequest, jsonSerializerOptions);
          writer.WriteEndObject();
        }

        public void WriteProperties(Utf8JsonWriter writer, FloorDetachRequest floorDetachRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            if (floorDetachRequest.Reason == null)
                throw new ArgumentNullException(nameof(floorDetachRequest.Reason), "Property is required for class FloorDetachRequest.");

          writer.WriteString("reason", floorDetachRequest.Reason);
        }
    }
}
