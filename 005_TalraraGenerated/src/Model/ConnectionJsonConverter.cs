/*
 * Converts Connection to and from JSON with System.Text.Json. Read walks the tokens of one object
 * and stores each known key in an Option that stays unset until that key is seen. It then checks
 * which keys are present and non-null before calling the Connection constructor. Write opens an
 * object and hands off to WriteProperties, which emits the four keys in a fixed order. State is
 * written as its string form through Connection's enum helpers, and LastSyncAt through
 * LastSyncAtFormat. Read does not call Connection's Validate or check ranges, so a negative queued
 * count or a progress above 1 passes through.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model;

    /// <summary>
    /// A Json converter for type <see cref="Connection" />
    /// </summary>
    public class ConnectionJsonConverter : JsonConverter<Connection>
    {
        /// <summary>
        /// The format to use to serialize LastSyncAt
        /// </summary>
        public string LastSyncAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a Connection from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Connection Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops only at the closing token at this same
            // depth, so nested objects or arrays inside unknown keys do not end the read early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string or a null, fails with JsonException
            // before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<Connection.StateEnum?> state = default;
            Client.Option<int?> queued = default;
            Client.Option<DateTimeOffset?> lastSyncAt = default;
            Client.Option<double?> progress = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys exactly one level below the start are handled, and keys inside nested
                // values are stepped over token by token. After GetString, the extra Read moves
                // the reader onto the key's value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        case "state":
                            // A JSON null here makes continue skip the assignment. State then
                            // stays unset, and the required check below throws ArgumentException
                            // rather than ArgumentNullException.
                            string? statetingQuote = utf8JsonReader.GetString();

                            if (statetingQuote == null)
                                continue;

                            // Matching is exact and case-sensitive: "syncing" maps to Syncing,
                            // while "Syncing" or "paused" returns null and raises JsonException.
                            var stateDecoded = Connection.StateEnumFromStringOrDefault(statetingQuote);

                            if (stateDecoded == null)
                                throw new JsonException();

                            state = new Client.Option<Connection.StateEnum?>(stateDecoded);
                            break;
                        case "queued":
                            // A null token is kept as an Option holding null, so the non-nullable
                            // check below can report it. A number outside the Int32 range makes
                            // GetInt32 throw.
                            queued = new Client.Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "lastSyncAt":
                            // The serializer parses this with the caller's options, not with
                            // LastSyncAtFormat, so any DateTimeOffset text those options accept is
                            // read.
                            lastSyncAt = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "progress":
                            progress = new Client.Option<double?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (double?)null : utf8JsonReader.GetDouble());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing keys raise ArgumentException, not JsonException, and are checked in this
            // order: state, queued, lastSyncAt.
            if (state.IsSet == false)
                throw new ArgumentException("Property is required for class Connection.", nameof(state));

            if (queued.IsSet == false)
                throw new ArgumentException("Property is required for class Connection.", nameof(queued));

            if (lastSyncAt.IsSet == false)
                throw new ArgumentException("Property is required for class Connection.", nameof(lastSyncAt));

            // Progress is optional in the payload and may be null; omitting the key is treated as
            // null.
            if (progress.IsSet == false)
                progress = new Client.Option<double?>(null);

            if (state.IsSet)
                if (state.Value == null)
                    throw new ArgumentNullException(nameof(state), "Property is not nullable for class Connection.");

            if (queued.IsSet)
                if (queued.Value == null)
                    throw new ArgumentNullException(nameof(queued), "Property is not nullable for class Connection.");

            if (lastSyncAt.IsSet)
                if (lastSyncAt.Value == null)
                    throw new ArgumentNullException(nameof(lastSyncAt), "Property is not nullable for class Connection.");

            // Each required Option is set and non-null by this point. The double .Value unwraps
            // first the Option and then the nullable, and progress passes through as null when it
            // was absent.
            return new Connection(state.Value.Value, queued.Value.Value, lastSyncAt.Value.Value, progress.Value);
        }

        /// <summary>
        /// Serializes a Connection
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="connection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Connection connection, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only members, so it must run between the start and the end of
            // an object.
            WriteProperties(writer, connection, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of Connection
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="connection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Connection connection, JsonSerializerOptions jsonSerializerOptions)
        {

            // Throws NotImplementedException for any value outside the three named members, for
            // example default(StateEnum), which is 0.
            var stateRawValue = Connection.StateEnumToJsonValue(connection.State);
            writer.WriteString("state", stateRawValue);
            writer.WriteNumber("queued", connection.Queued);
            // Invariant culture keeps the separators fixed. The format writes seven fractional
            // digits and the offset through K, so fractions of a second survive a round trip.
            writer.WriteString("lastSyncAt", connection.LastSyncAt.ToString(LastSyncAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            
            // Null progress is written explicitly, so the key is always present.
            if (connection.Progress.HasValue)
                writer.WriteNumber("progress", connection.Progress.Value);
            else
                writer.WriteNull("progress");
        }
    }
