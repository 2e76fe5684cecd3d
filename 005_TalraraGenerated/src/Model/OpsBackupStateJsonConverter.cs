/*
 * Turns a JSON object into an OpsBackupState and back. Read collects each known key into an
 * Option, then requires all five keys to be present and configured and error to be non-null before
 * calling the constructor. Write opens an object and hands the body to WriteProperties, which
 * emits every key on each call. It writes an explicit null for latestId, createdAt and ageSeconds
 * when they have no value, so the output always carries the keys Read insists on. createdAt is
 * written as text using CreatedAtFormat, while Read parses it through JsonSerializer with the
 * caller's options.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Custom JSON converter for the <see cref="OpsBackupState"/> class.
    /// </summary>
    public class OpsBackupStateJsonConverter : JsonConverter<OpsBackupState>
    {
        /// <summary>
        /// Defines CreatedAtFormat
        /// </summary>
        public string CreatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Reads the JSON property and converts to <see cref="OpsBackupState"/>.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override OpsBackupState Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is remembered so the loop can tell the matching close
            // token and the object's own keys apart from tokens inside nested values. For a root
            // object the opening brace is at depth 0 and its keys are at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string, number or null, is rejected with a
            // JsonException before anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its key is read, so the IsSet checks after
            // the loop can tell a missing key from one that is present with a null value.
            Option<bool?> configured = default;
            Option<string> error = default;
            Option<string> latestId = default;
            Option<DateTimeOffset?> createdAt = default;
            Option<int?> ageSeconds = default;

            while (utf8JsonReader.Read())
            {
                // Stops only at the close token whose depth equals the starting depth, so a nested
                // object or array closing deeper inside some value does not end the loop early.
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth) ||
                   (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth))
                    break;

                // Only keys one level below the start are handled. Keys inside the value of an
                // unknown property sit deeper, for example at depth 2, and are passed over as the
                // loop keeps reading.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value token, which the switch then reads.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "configured":
                            // A JSON null is kept as a null bool? so the not-nullable check below
                            // can report it by name; GetBoolean throws for any token other than
                            // true or false.
                            configured = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "error":
                            // GetString returns null for a JSON null, and that null is then
                            // rejected by the not-nullable check for error.
                            error = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "latestId":
                            // latestId is allowed to stay null; only the presence of its key is
                            // checked later.
                            latestId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "createdAt":
                            // Parsed through the serializer with the caller's options rather than
                            // with CreatedAtFormat, and a null token gives a null createdAt.
                            createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ageSeconds":
                            // GetInt32 throws if the number has a fractional part or does not fit
                            // in an int.
                            ageSeconds = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        // Unrecognized keys are ignored; their values are skipped by the depth
                        // check above.
                        default:
                            break;
                    }
                }
            }

            // Every key must be present even if its value may be null. A missing key raises an
            // ArgumentException naming the local variable, not a JsonException.
            if (configured.IsSet == false)
                throw new ArgumentException("Property is required for class OpsBackupState.", nameof(configured));

            if (error.IsSet == false)
                throw new ArgumentException("Property is required for class OpsBackupState.", nameof(error));

            if (latestId.IsSet == false)
                throw new ArgumentException("Property is required for class OpsBackupState.", nameof(latestId));

            if (createdAt.IsSet == false)
                throw new ArgumentException("Property is required for class OpsBackupState.", nameof(createdAt));

            if (ageSeconds.IsSet == false)
                throw new ArgumentException("Property is required for class OpsBackupState.", nameof(ageSeconds));

            // Only configured and error are rejected when null; latestId, createdAt and ageSeconds
            // pass to the constructor as read, null included.
            if (configured.IsSet && configured.Value == null)
                throw new ArgumentNullException(nameof(configured), "Property is not nullable for class OpsBackupState.");
            if (error.IsSet && error.Value is null)
                throw new ArgumentNullException(nameof(error), "Property is not nullable for class OpsBackupState.");

            // configured.Value!.Value unwraps the bool? that the check above has already proved is
            // not null.
            return new OpsBackupState(configured.Value!.Value, error.Value!, latestId.Value!, createdAt.Value!, ageSeconds.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="OpsBackupState"/>.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsBackupState"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, OpsBackupState opsBackupState, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the key/value pairs and no braces, so it can also be
            // called to add these fields to an object that is already open.
            WriteProperties(writer, opsBackupState, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="OpsBackupState"/>.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsBackupState"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, OpsBackupState opsBackupState, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only Error is checked, and the check runs before any property is written. The three
            // fields written below with a null fallback may be null.
            if (opsBackupState.Error == null)
                throw new ArgumentNullException(nameof(opsBackupState.Error), "Property is required for class OpsBackupState.");

            writer.WriteBoolean("configured", opsBackupState.Configured);

            writer.WriteString("error", opsBackupState.Error);

            // A null latestId, createdAt or ageSeconds is written as an explicit JSON null rather
            // than left out, because Read throws when any of these keys is missing.
            if (opsBackupState.LatestId != null)
                writer.WriteString("latestId", opsBackupState.LatestId);
            else
                writer.WriteNull("latestId");

            // CreatedAtFormat gives seven fractional-second digits and, through K, the offset (for
            // example +00:00). It is applied under invariant culture so the text does not vary
            // with the machine's locale.
            if (opsBackupState.CreatedAt != null)
                writer.WriteString("createdAt", opsBackupState.CreatedAt.Value.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("createdAt");

            if (opsBackupState.AgeSeconds != null)
                writer.WriteNumber("ageSeconds", opsBackupState.AgeSeconds.Value);
            else
                writer.WriteNull("ageSeconds");
        }
    }
}
