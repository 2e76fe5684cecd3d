/*
 * Converts StudioDeletionRequest to and from JSON with System.Text.Json. Read walks the tokens of
 * one object and stores each known property in an Option, so a missing property can be told apart
 * from one sent as null. It then checks the required properties and calls the model's constructor.
 * Write opens an object and hands off to WriteProperties, which checks the two required strings,
 * writes the fields that are always present, and writes the three handling fields only when their
 * Option is set. The two format strings are used only when writing, because reading passes date
 * values to JsonSerializer.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioDeletionRequest" />
    /// </summary>
    public class StudioDeletionRequestJsonConverter : JsonConverter<StudioDeletionRequest>
    {
        /// <summary>
        /// The format to use to serialize CreatedAt
        /// </summary>
        public string CreatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize HandledAt
        /// </summary>
        public string HandledAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a <see cref="StudioDeletionRequest" /> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioDeletionRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's property names sit one level deeper, and
            // its matching end token returns to this depth, which is how the loop separates its
            // own tokens from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on the opening token when Read is called; any other token, such
            // as a string or a null, throws JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An opening array is accepted, but no property names appear at the depth checked
            // below. Every field therefore stays unset, and the first required check throws
            // ArgumentException for id.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as the default Option, which counts as unset. Only a matching
            // property in the JSON sets it, even to null, and a later duplicate property
            // overwrites an earlier one.
            Option<Guid?> id = default;
            Option<DateTimeOffset?> createdAt = default;
            Option<string?> email = default;
            Option<string?> message = default;
            Option<StudioDeletionRequest.SourceEnum?> source = default;
            Option<bool?> handled = default;
            Option<DateTimeOffset?> handledAt = default;
            Option<string?> handledBy = default;
            Option<string?> outcome = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the end token that closes this object; the end tokens of nested objects
                // are deeper and do not match.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names directly inside this object are handled. Names inside nested
                // values, including those under unknown properties, are passed over one token at a
                // time until the loop climbs back out.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, which every case below reads from.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "id":
                            // A JSON null is kept as a set Option holding null so the non-null
                            // check below can report it. A string that is not a GUID makes GetGuid
                            // throw FormatException.
                            id = new Option<Guid?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetGuid() : null);
                            break;
                        case "createdAt":
                            // Goes through the serializer, so any DateTimeOffset converter in the
                            // options applies. The reader ends on the value's last token, ready
                            // for the next loop step.
                            createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "email":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for a number or boolean, so a non-string
                            // email stops the read.
                            email = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "message":
                            message = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "source":
                            string? sourceRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves source unset, so it ends in the missing-property
                            // ArgumentException rather than in the null check.
                            if (sourceRawValue == null)
                                break;

                            // An unrecognised string comes back from the lookup as null and is
                            // rejected with JsonException.
                            source = new Option<StudioDeletionRequest.SourceEnum?>(StudioDeletionRequest.SourceEnumFromStringOrDefault(sourceRawValue));

                            if (source.Value == null)
                                throw new JsonException();

                            break;
                        case "handled":
                            handled = new Option<bool?>(utf8JsonReader.TokenType != JsonTokenType.Null ? utf8JsonReader.GetBoolean() : null);
                            break;
                        case "handledAt":
                            // Read as a nullable value, so a JSON null becomes a set Option
                            // holding null, which this optional field keeps.
                            handledAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "handledBy":
                            handledBy = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "outcome":
                            outcome = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown property names are ignored; if their value is an object or
                        // array, the depth check skips its inner tokens.
                        default:
                            break;
                    }
                }
            }

            // A missing required property throws ArgumentException. handledAt, handledBy and
            // outcome are optional and are not checked here.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class StudioDeletionRequest.", nameof(id));

            if (!createdAt.IsSet)
                throw new ArgumentException("Property is required for class StudioDeletionRequest.", nameof(createdAt));

            if (!email.IsSet)
                throw new ArgumentException("Property is required for class StudioDeletionRequest.", nameof(email));

            if (!message.IsSet)
                throw new ArgumentException("Property is required for class StudioDeletionRequest.", nameof(message));

            if (!source.IsSet)
                throw new ArgumentException("Property is required for class StudioDeletionRequest.", nameof(source));

            if (!handled.IsSet)
                throw new ArgumentException("Property is required for class StudioDeletionRequest.", nameof(handled));

            // A required property that is present but null throws ArgumentNullException, for
            // example "email": null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StudioDeletionRequest.");

            if (createdAt.IsSet && createdAt.Value == null)
                throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class StudioDeletionRequest.");

            if (email.IsSet && email.Value == null)
                throw new ArgumentNullException(nameof(email), "Property is not nullable for class StudioDeletionRequest.");

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class StudioDeletionRequest.");

            if (source.IsSet && source.Value == null)
                throw new ArgumentNullException(nameof(source), "Property is not nullable for class StudioDeletionRequest.");

            if (handled.IsSet && handled.Value == null)
                throw new ArgumentNullException(nameof(handled), "Property is not nullable for class StudioDeletionRequest.");

            // The null-forgiving unwraps rely on the checks above. The three optional fields are
            // passed as Options so the model keeps whether each one was present.
            return new StudioDeletionRequest(id.Value!.Value!, createdAt.Value!.Value!, email.Value!, message.Value!, source.Value!.Value!, handled.Value!.Value!, handledAt, handledBy, outcome);
        }

        /// <summary>
        /// Serializes a <see cref="StudioDeletionRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDeletionRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioDeletionRequest studioDeletionRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the fields; Write wraps them in the object's braces.
            WriteProperties(writer, studioDeletionRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioDeletionRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioDeletionRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioDeletionRequest studioDeletionRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Email and Message are checked before any field is written, so a null value throws
            // before any property reaches the writer.
            if (studioDeletionRequest.Email == null)
                throw new ArgumentNullException(nameof(studioDeletionRequest.Email), "Property is required for class StudioDeletionRequest.");

            if (studioDeletionRequest.Message == null)
                throw new ArgumentNullException(nameof(studioDeletionRequest.Message), "Property is required for class StudioDeletionRequest.");

            // Id goes out in the writer's standard hyphenated GUID text form.
            writer.WriteString("id", studioDeletionRequest.Id);
            // Formatted with CreatedAtFormat in the invariant culture: seven fractional-second
            // digits and the offset from K, such as +02:00, whatever the current culture is.
            writer.WriteString("createdAt", studioDeletionRequest.CreatedAt.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("email", studioDeletionRequest.Email);
            writer.WriteString("message", studioDeletionRequest.Message);

            // The enum goes through the model's mapping to its JSON string, the reverse of the
            // lookup used when reading.
            var sourceRawValue = StudioDeletionRequest.SourceEnumToJsonValue(studioDeletionRequest.Source);
            writer.WriteString("source", sourceRawValue);

            writer.WriteBoolean("handled", studioDeletionRequest.Handled);
            // Each optional field has three states. Unset is left out, set to null writes an
            // explicit null, and set to a value writes that value. This mirrors Read, which
            // records presence in the Option.
            if (studioDeletionRequest.HandledAtOption.IsSet)
                if (studioDeletionRequest.HandledAtOption.Value != null)
                    writer.WriteString("handledAt", studioDeletionRequest.HandledAtOption.Value.Value.ToString(HandledAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("handledAt");
            if (studioDeletionRequest.HandledByOption.IsSet)
                if (studioDeletionRequest.HandledByOption.Value != null)
                    writer.WriteString("handledBy", studioDeletionRequest.HandledBy);
                else
                    writer.WriteNull("handledBy");
            if (studioDeletionRequest.OutcomeOption.IsSet)
                if (studioDeletionRequest.OutcomeOption.Value != null)
                    writer.WriteString("outcome", studioDeletionRequest.Outcome);
                else
                    writer.WriteNull("outcome");
        }
    }
}
