/*
 * Reads and writes Gate as a JSON object with a required boolean "ok" and optional "reason",
 * "text" and "who" members. Read records each direct member in an Option and rejects a missing ok
 * or any member present with a null value. It hands the optional Options to the Gate constructor
 * so absent members stay unset. WriteProperties writes ok always and each optional member only
 * when its option is set, turning reason into its JSON name through GateReasonValueConverter.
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
    public class GateJsonConverter : JsonConverter<Gate>
    {
        public GateJsonConverter() { }
        public override Gate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
        // Depth of the opening token, used to find the matching end token and to keep only direct
        // members.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<bool?> ok = default;
        Option<GateReason?> reason = default;
        Option<string?> text = default;
        Option<string?> who = default;
        while (utf8JsonReader.Read())
        {
          if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
            break;

          if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth) 
            break;

          if (utf8JsonReader.TokenType != JsonTokenType.PropertyName)
              continue;

          if (currentDepth != (utf8JsonReader.CurrentDepth - 1))
              continue;

          string? localVarJsonPropertyName = utf8JsonReader.GetString();
          utf8JsonReader.Read();

          switch (localVarJsonPropertyName)
          {
            default:
              break;
            case "ok":
              // A JSON null is kept as a null bool? so the check after the loop can report it. Any
              // other non-boolean token makes GetBoolean throw InvalidOperationException.
              ok = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
              break;
            case "reason":
              // reason is parsed by whatever converter the options provide for GateReason?, and a
              // null result is refused after the loop.
              reason = new Option<GateReason?>(JsonSerializer.Deserialize<GateReason?>(ref utf8JsonReader, jsonSerializerOptions));
              break;
            case "text":
              text = new Option<string?>(utf8JsonReader.GetString()!);
              break;
            case "who":
              who = new Option<string?>(utf8JsonReader.GetString()!);
              break;
          }
        }

        // ok has no fallback: {} fails here rather than producing a Gate with ok false.
        if (!ok.IsSet)
            throw new ArgumentException("Property is required for class Gate.", nameof(ok));

        if (ok.IsSet)
        {
            if (ok.Value == null)
                throw new ArgumentNullException(nameof(ok), "Property is not nullable for class Gate.");
        }

        if (reason.IsSet)
        {
            if (reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class Gate.");
        }

        if (text.IsSet && text.Value == null)
            throw new ArgumentNullException(nameof(text), "Property is not nullable for class Gate.");

        if (who.IsSet && who.Value == null)
            throw new ArgumentNullException(nameof(who), "Property is not nullable for class Gate.");

        // ok.Value is a bool?, so the second .Value unwraps it. The three optional Options are
        // passed through unchanged.
        return new Gate(ok.Value!.Value!, reason, text, who);
        }

        public override void Write(Utf8JsonWriter writer, Gate gate, JsonSerializerOptions jsonSerializerOptions)
        {
          writer.WriteStartObject();

          WriteProperties(writer, gate, jsonSerializerOptions);
          writer.WriteEndObject();
        }

        public void WriteProperties(Utf8JsonWriter writer, Gate gate, JsonSerializerOptions jsonSerializerOptions)
        {
            // A set-but-null Text or Who throws before any member is written, rather than
            // producing a JSON null.
            if (gate.TextOption.IsSet && gate.Text == null)
                throw new ArgumentNullException(nameof(gate.Text), "Property is required for class Gate.");

            if (gate.WhoOption.IsSet && gate.Who == null)
                throw new ArgumentNullException(nameof(gate.Who), "Property is required for class Gate.");

            writer.WriteBoolean("ok", gate.Ok);
            if (gate.ReasonOption.IsSet)
            {
                // Reason must be non-null whenever its option is set, since its value is unwrapped
                // here before being mapped to its JSON name.
                var reasonRawValue = Talrara.Generated.Model.GateReasonValueConverter.ToJsonValue(gate.Reason!.Value);
                writer.WriteString("reason", reasonRawValue);
            }

            // An unset option leaves the member out, so a Gate read from {"ok":true} is written
            // back as {"ok":true}.
            if (gate.TextOption.IsSet)
                writer.WriteString("text", gate.Text);

            if (gate.WhoOption.IsSet)
                writer.WriteString("who", gate.Who);
        }
    }
}
