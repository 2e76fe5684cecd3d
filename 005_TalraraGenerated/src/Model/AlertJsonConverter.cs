/*
 * Converts an Alert to and from a JSON object with System.Text.Json. Read walks the object's
 * top-level properties once, storing each in an Option so that whether a key appeared is tracked
 * apart from its value. It then checks which keys must appear and which must not be null before
 * building the Alert. Write opens an object and hands the fields to WriteProperties, which is
 * public so that another converter can emit these fields into an object it has already opened.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Alert" />
    /// </summary>
    public class AlertJsonConverter : JsonConverter<Alert>
    {
        /// <summary>
        /// The JsonConverter for type Alert
        /// </summary>
        public AlertJsonConverter()
        {
        }

        /// <summary>
        /// Deserializes json to <see cref="Alert" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Alert Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth marks this object's level: its property names sit one
            // deeper and its closing token sits at this same depth. For a top-level object
            // currentDepth is 0 and its properties are at 1, while names inside a nested value
            // under an unknown key are at 2 and are ignored below.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts as a default Option, which the IsSet checks after the loop treat
            // as never seen; a key that repeats simply overwrites the earlier value.
            Client.Option<string?> id = default;
            Client.Option<Tone?> tone = default;
            Client.Option<IconName?> icon = default;
            Client.Option<string?> text = default;
            Client.Option<string?> meta = default;
            Client.Option<AlertTarget?> target = default;
            Client.Option<string?> goLabel = default;
            Client.Option<string?> metaText = default;
            Client.Option<int?> count = default;
            Client.Option<string?> scope = default;

            // The loop ends on the closing token at the starting depth, so Read returns with the
            // reader on that token, which is where System.Text.Json expects a converter to leave
            // it.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are handled, and the extra Read
                // moves onto the value so each case reads from the value token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // GetString gives null for a JSON null, which the non-nullable checks
                            // below reject; a number or other non-string token makes GetString
                            // throw instead.
                            id = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "tone":
                            tone = new Client.Option<Tone?>(JsonSerializer.Deserialize<Tone?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "icon":
                            icon = new Client.Option<IconName?>(JsonSerializer.Deserialize<IconName?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "text":
                            text = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "meta":
                            meta = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "target":
                            // Deserialize consumes the whole nested object and leaves the reader
                            // on its closing token, so the outer loop never sees the target's
                            // inner property names.
                            target = new Client.Option<AlertTarget?>(JsonSerializer.Deserialize<AlertTarget>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "goLabel":
                            goLabel = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "metaText":
                            metaText = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "count":
                            // A JSON null yields a set Option holding null, which still passes the
                            // required check for count. GetInt32 throws for a non-number token or
                            // for a number outside the Int32 range, such as 3000000000.
                            count = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "scope":
                            scope = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are skipped by leaving the reader on their value. If that
                        // value is an object or array, the loop steps through its tokens, and the
                        // depth checks keep them from being taken for this object's properties or
                        // end.
                        default:
                            break;
                    }
                }
            }

            // Presence checks run before null checks and throw ArgumentException rather than
            // JsonException; metaText is left out of these checks, so it may be absent.
            if (id.IsSet == false)
                throw new ArgumentException("Property is required for class Alert.", nameof(id));

            if (tone.IsSet == false)
                throw new ArgumentException("Property is required for class Alert.", nameof(tone));

            if (icon.IsSet == false)
                throw new ArgumentException("Property is required for class Alert.", nameof(icon));

            if (text.IsSet == false)
                throw new ArgumentException("Property is required for class Alert.", nameof(text));

            if (meta.IsSet == false)
                throw new ArgumentException("Property is required for class Alert.", nameof(meta));

            if (target.IsSet == false)
                throw new ArgumentException("Property is required for class Alert.", nameof(target));

            if (goLabel.IsSet == false)
                throw new ArgumentException("Property is required for class Alert.", nameof(goLabel));

            // count and scope must appear, but they have no null check below and so may be JSON
            // null: {"count": null} passes, while a missing count throws here.
            if (count.IsSet == false)
                throw new ArgumentException("Property is required for class Alert.", nameof(count));

            if (scope.IsSet == false)
                throw new ArgumentException("Property is required for class Alert.", nameof(scope));

            // id, text, meta, target and goLabel must carry a value; tone and icon are compared
            // with == because they wrap nullable value types.
            if (id.IsSet && id.Value is null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Alert.");

            if (tone.IsSet && tone.Value == null)
                throw new ArgumentNullException(nameof(tone), "Property is not nullable for class Alert.");

            if (icon.IsSet && icon.Value == null)
                throw new ArgumentNullException(nameof(icon), "Property is not nullable for class Alert.");

            if (text.IsSet && text.Value is null)
                throw new ArgumentNullException(nameof(text), "Property is not nullable for class Alert.");

            if (meta.IsSet && meta.Value is null)
                throw new ArgumentNullException(nameof(meta), "Property is not nullable for class Alert.");

            if (target.IsSet && target.Value is null)
                throw new ArgumentNullException(nameof(target), "Property is not nullable for class Alert.");

            if (goLabel.IsSet && goLabel.Value is null)
                throw new ArgumentNullException(nameof(goLabel), "Property is not nullable for class Alert.");

            if (metaText.IsSet && metaText.Value is null)
                throw new ArgumentNullException(nameof(metaText), "Property is not nullable for class Alert.");

            // tone.Value.Value unwraps the Option and then the nullable struct, both known
            // non-null from the checks above. metaText is passed as the Option itself, so the
            // Alert keeps whether the key was present.
            return new Alert(id.Value!, tone.Value.Value!, icon.Value.Value!, text.Value!, meta.Value!, target.Value!, goLabel.Value!, metaText, count.Value!, scope.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="Alert" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Alert alert, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, alert, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Alert" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Alert alert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Reference-typed required fields are checked before anything is written, so a null
            // throws here without leaving a half-written property in the writer.
            if (alert.Id == null)
                throw new ArgumentNullException(nameof(alert.Id), "Property is required for class Alert.");

            if (alert.Text == null)
                throw new ArgumentNullException(nameof(alert.Text), "Property is required for class Alert.");

            if (alert.Meta == null)
                throw new ArgumentNullException(nameof(alert.Meta), "Property is required for class Alert.");

            if (alert.Target == null)
                throw new ArgumentNullException(nameof(alert.Target), "Property is required for class Alert.");

            if (alert.GoLabel == null)
                throw new ArgumentNullException(nameof(alert.GoLabel), "Property is required for class Alert.");

            if (alert.MetaTextOption.IsSet && alert.MetaText == null)
                throw new ArgumentNullException(nameof(alert.MetaText), "Property is required for class Alert.");

            writer.WriteString("id", alert.Id);

            string? toneRawValue = ToneValueConverter.ToJsonValue(alert.Tone);
            writer.WriteString("tone", toneRawValue);

            string? iconRawValue = IconNameValueConverter.ToJsonValue(alert.Icon);
            writer.WriteString("icon", iconRawValue);

            writer.WriteString("text", alert.Text);

            writer.WriteString("meta", alert.Meta);

            // The name is written first and JsonSerializer writes the target's value right after
            // it, through whatever converter the options hold for AlertTarget.
            writer.WritePropertyName("target");
            JsonSerializer.Serialize(writer, alert.Target, jsonSerializerOptions);
            writer.WriteString("goLabel", alert.GoLabel);

            // Writing metaText only when its Option is set means an Alert read without that key
            // does not gain one on output.
            if (alert.MetaTextOption.IsSet)
                writer.WriteString("metaText", alert.MetaText);

            // count and scope are always written, as JSON null when empty, because Read requires
            // both keys to be present.
            if (alert.Count != null)
                writer.WriteNumber("count", alert.Count.Value);
            else
                writer.WriteNull("count");

            if (alert.Scope != null)
                writer.WriteString("scope", alert.Scope);
            else
                writer.WriteNull("scope");
        }
    }
}
