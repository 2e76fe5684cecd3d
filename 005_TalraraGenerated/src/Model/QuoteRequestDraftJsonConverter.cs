/*
 * Converts QuoteRequestDraft to and from JSON and records, for each of its four fields, whether
 * the field appeared at all. Read walks tokens up to the end of the starting object or array and
 * reads only properties one level below the start. It ignores unknown names, then rejects any
 * known field that arrived as an explicit null. Write opens an object and hands off to
 * WriteProperties, which emits only fields whose Option is set, so a field absent on input stays
 * absent on output.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for <see cref="QuoteRequestDraft"/>
    /// </summary>
    public class QuoteRequestDraftJsonConverter : JsonConverter<QuoteRequestDraft>
    {
        /// <summary>
        /// Deserializes json to <see cref="QuoteRequestDraft"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override QuoteRequestDraft Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth anchors both tests below. For a top-level object at depth 0, its
            // property names sit at depth 1 and pass CurrentDepth - 1 == 0. Names inside a nested
            // value sit at depth 2 or more and are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Stored so that only the end token matching the opening one, at the same depth, stops
            // the loop.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            // default leaves every Option unset, which is how an absent property is told apart
            // from one sent as null.
            Option<PlanType?> planType = default;
            Option<int?> seats = default;
            Option<int?> projects = default;
            Option<string> message = default;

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
                        case "planType":
                            // planType is handed to the serializer with the same options, so
                            // whatever converter is registered for PlanType? decides the accepted
                            // text. A JSON null gives a set Option holding null.
                            planType = new Option<PlanType?>(JsonSerializer.Deserialize<PlanType?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "seats":
                            // A Null token becomes a set Option holding null instead of reaching
                            // GetInt32, which throws for a non-number token or a number outside
                            // Int32 range.
                            seats = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "projects":
                            projects = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "message":
                            // GetString returns null for a Null token, so an explicit null message
                            // also ends up as a set Option holding null; the ! only quiets the
                            // compiler.
                            message = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // An unknown property's nested tokens are still walked by the loop but
                        // fail the depth test, so they are skipped.
                        default:
                            break;
                    }
                }
            }

            // Absent is allowed but explicit null is not: {"seats": null} reaches the seats check
            // and throws ArgumentNullException, while {} passes all four checks.
            if (planType.IsSet && planType.Value == null)
                throw new ArgumentNullException(nameof(planType), "Property is not nullable for class QuoteRequestDraft.");

            if (seats.IsSet && seats.Value == null)
                throw new ArgumentNullException(nameof(seats), "Property is not nullable for class QuoteRequestDraft.");

            if (projects.IsSet && projects.Value == null)
                throw new ArgumentNullException(nameof(projects), "Property is not nullable for class QuoteRequestDraft.");

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class QuoteRequestDraft.");

            return new QuoteRequestDraft(planType, seats, projects, message);
        }

        /// <summary>
        /// Serializes a <see cref="QuoteRequestDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="quoteRequestDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, QuoteRequestDraft quoteRequestDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, quoteRequestDraft, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="QuoteRequestDraft"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="quoteRequestDraft"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, QuoteRequestDraft quoteRequestDraft, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write has already written the opening brace when this throws, so the writer is left
            // holding an unclosed object.
            if (quoteRequestDraft.MessageOption.IsSet && quoteRequestDraft.Message == null)
                throw new ArgumentNullException(nameof(quoteRequestDraft.Message), "Property is required for class QuoteRequestDraft.");

            if (quoteRequestDraft.PlanTypeOption.IsSet)
            {
                // PlanType is written as text from PlanTypeValueConverter rather than through the
                // serializer options that Read used.
                var planTypeRawValue = PlanTypeValueConverter.ToJsonValue(quoteRequestDraft.PlanType.Value);
                writer.WriteString("planType", planTypeRawValue);
            }
            // The ! and .Value rely on Read's rule that a set field is never null; a set Option
            // holding null would make Nullable.Value throw InvalidOperationException.
            if (quoteRequestDraft.SeatsOption.IsSet)
                writer.WriteNumber("seats", quoteRequestDraft.SeatsOption.Value!.Value);

            if (quoteRequestDraft.ProjectsOption.IsSet)
                writer.WriteNumber("projects", quoteRequestDraft.ProjectsOption.Value!.Value);

            if (quoteRequestDraft.MessageOption.IsSet)
                writer.WriteString("message", quoteRequestDraft.Message);
        }
    }
}
