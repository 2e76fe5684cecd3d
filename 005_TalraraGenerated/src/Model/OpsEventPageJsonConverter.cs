/*
 * Converts an OpsEventPage to and from a JSON object with an "events" array and a "next" string.
 * Read walks the tokens of the object, collects its two direct properties into Option holders, and
 * then requires both keys to be present and events to be non-null, while next may be null. Write
 * wraps WriteProperties in braces; WriteProperties serializes events with the caller's options, so
 * each record goes through its own converter.
 */
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="OpsEventPage" />
    /// </summary>
    public class OpsEventPageJsonConverter : System.Text.Json.Serialization.JsonConverter<OpsEventPage>
    {
        /// <summary>
        /// Deserializes json to <see cref="OpsEventPage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        /// <exception cref="System.ArgumentException"></exception>
        public override OpsEventPage Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: the matching closing token at this same depth ends the
            // loop, and direct properties sit exactly one level deeper.
            var currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token; a string, number or null here is
            // rejected before anything is consumed.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            {
                throw new System.Text.Json.JsonException();
            }

            var startingTokenType = utf8JsonReader.TokenType;

            // Both holders start unset, so the checks after the loop can tell a missing key from
            // one present with a null value; a repeated key overwrites the earlier value.
            Talrara.Generated.Client.Option<System.Collections.Generic.List<OpsEventRecord>> events = default;
            Talrara.Generated.Client.Option<string> next = default;
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }
                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }
                // Property names inside nested values, such as the fields of each event, are
                // deeper than one level and are skipped.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string jsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (jsonPropertyName)
                    {
                        case "events":
                            // Deserialize consumes the whole array, so the next loop pass
                            // continues after its closing bracket.
                            events = new Talrara.Generated.Client.Option<System.Collections.Generic.List<OpsEventRecord>>(System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<OpsEventRecord>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "next":
                            next = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        // Unknown keys are ignored, and the loop walks past their values.
                        default:
                            break;
                    }
                }
            }

            if (!events.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventPage.", nameof(events));

            // The next key must appear even though its value may be null; an object holding only
            // events fails here.
            if (!next.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventPage.", nameof(next));

            // Example: {"events": null, "next": null} passes both presence checks and fails here,
            // while {"events": [], "next": null} yields a page with an empty list.
            if (events.IsSet && events.Value == null)
                throw new System.ArgumentNullException(nameof(events), "Property is not nullable for class OpsEventPage.");

            return new OpsEventPage(events.Value, next.Value);
        }
        /// <summary>
        /// Serializes a <see cref="OpsEventPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, OpsEventPage opsEventPage, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();
            WriteProperties(writer, opsEventPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Serializes Json properties to <see cref="Talrara.Generated.Model.OpsEventPage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventPage"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, OpsEventPage opsEventPage, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // A null Events list throws instead of being written as JSON null, which Read would
            // reject.
            if (opsEventPage.Events == null)
                throw new System.ArgumentNullException(nameof(opsEventPage.Events), "Property is required for class OpsEventPage.");

            writer.WritePropertyName("events");
            System.Text.Json.JsonSerializer.Serialize(writer, opsEventPage.Events, jsonSerializerOptions);
                    // Next is written even when null, so the output carries the key that Read
                    // requires.
                    if (opsEventPage.Next != null)
                        writer.WriteString("next", opsEventPage.Next);
                    else
                writer.WriteNull("next");
        }
    }
}
