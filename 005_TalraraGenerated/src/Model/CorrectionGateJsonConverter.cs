/*
 * Reads and writes CorrectionGate as a JSON object in which only ok is required and kind, reason,
 * text and who may be left out. Read collects each field into an Option and passes the four
 * optional ones to the constructor still wrapped, so a field absent from the input stays unset on
 * the object. WriteProperties writes an optional field only when its Option is set, so absent
 * fields stay absent on the way out. Enum fields are read through JsonSerializer with the caller's
 * options and written through the value converters.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CorrectionGate" />
    /// </summary>
    public class CorrectionGateJsonConverter : JsonConverter<CorrectionGate>
    {
        /// <summary>
        /// Deserializes json to <see cref="CorrectionGate" />
        /// </summary>
        /// <exception cref="JsonException"></exception>
        public override CorrectionGate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<bool?> ok = default;
            Option<CorrectionKind?> kind = default;
            Option<GateReason?> reason = default;
            Option<string?> text = default;
            Option<string?> who = default;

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
                        case "ok":
                            // ok is held as bool? so a JSON null is recorded and rejected after
                            // the loop; GetBoolean on a null token would throw instead.
                            ok = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "kind":
                            // Uses whatever converter the caller's options hold for
                            // CorrectionKind?; if it yields null, that is rejected after the loop,
                            // as for reason.
                            kind = new Option<CorrectionKind?>(JsonSerializer.Deserialize<CorrectionKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "reason":
                            reason = new Option<GateReason?>(JsonSerializer.Deserialize<GateReason?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            text = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "who":
                            who = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only ok must be present; an optional field may be absent, but one sent as explicit
            // null is still rejected.
            if (!ok.IsSet)
                throw new ArgumentException("Property is required for class CorrectionGate.", nameof(ok));

            if (ok.IsSet && ok.Value == null)
                throw new ArgumentNullException(nameof(ok), "Property is not nullable for class CorrectionGate.");

            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class CorrectionGate.");

            if (reason.IsSet && reason.Value == null)
                throw new ArgumentNullException(nameof(reason), "Property is not nullable for class CorrectionGate.");

            if (text.IsSet && text.Value == null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class CorrectionGate.");

            if (who.IsSet && who.Value == null)
                throw new ArgumentNullException(nameof(who), "Property is not nullable for class CorrectionGate.");

            // ok.Value!.Value! unwraps the Option and then the bool?; the optional fields are
            // passed as Options so that IsSet carries over to the object.
            return new CorrectionGate(ok.Value!.Value!, kind, reason, text, who);
        }

        /// <summary>
        /// Serializes a <see cref="CorrectionGate" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, CorrectionGate correctionGate, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, correctionGate, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CorrectionGate" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, CorrectionGate correctionGate, JsonSerializerOptions jsonSerializerOptions)
        {
            // Text and Who are checked only when set, since unset ones are not written; setting
            // either to null through its property marks it set with a null value, which fails
            // here.
            if (correctionGate.TextOption.IsSet && correctionGate.Text == null)
                throw new ArgumentNullException(nameof(correctionGate.Text), "Property is required for class CorrectionGate.");

            if (correctionGate.WhoOption.IsSet && correctionGate.Who == null)
                throw new ArgumentNullException(nameof(correctionGate.Who), "Property is required for class CorrectionGate.");

            writer.WriteBoolean("ok", correctionGate.Ok);

            if (correctionGate.KindOption.IsSet)
            {
                // If Kind was set to null through its setter, KindOption is set but Kind!.Value
                // throws InvalidOperationException; Reason behaves the same below.
                string kindRawValue = CorrectionKindValueConverter.ToJsonValue(correctionGate.Kind!.Value);
                writer.WriteString("kind", kindRawValue);
            }

            if (correctionGate.ReasonOption.IsSet)
            {
                string reasonRawValue = GateReasonValueConverter.ToJsonValue(correctionGate.Reason!.Value);
                writer.WriteString("reason", reasonRawValue);
            }

            if (correctionGate.TextOption.IsSet)
                writer.WriteString("text", correctionGate.Text);

            if (correctionGate.WhoOption.IsSet)
                writer.WriteString("who", correctionGate.Who);
        }
    }
}
