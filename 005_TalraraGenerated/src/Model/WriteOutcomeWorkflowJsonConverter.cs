/*
 * Reads and writes the WriteOutcomeWorkflow union as whichever single variant it holds. Read first
 * peeks at the object's "kind" string through a copy of the reader, then deserializes the same
 * object from the untouched original into the matching variant type and wraps it. Write serializes
 * the first variant property that is not null, with no wrapper of its own.
 */
#nullable enable

using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="WriteOutcomeWorkflow" />
    /// </summary>
    public class WriteOutcomeWorkflowJsonConverter : JsonConverter<WriteOutcomeWorkflow>
    {
        /// <summary>
        /// Deserializes json to <see cref="WriteOutcomeWorkflow" />, picking the variant its kind names
        /// </summary>
        public override WriteOutcomeWorkflow Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only an object can carry the kind discriminator, so arrays and scalars are rejected
            // here.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject)
                throw new JsonException();

            // Utf8JsonReader is a struct, so this copy can be parsed to the end of the object
            // while the original stays on StartObject for the real read below.
            Utf8JsonReader kindReader = utf8JsonReader;
            string? kind = null;
            using (JsonDocument document = JsonDocument.ParseValue(ref kindReader))
            {
                // A kind that is absent or not a string leaves kind null, which matches no branch
                // below and ends in the final throw.
                if (document.RootElement.TryGetProperty("kind", out JsonElement kindElement) && kindElement.ValueKind == JsonValueKind.String)
                    kind = kindElement.GetString();
            }

            // Each kind string selects one variant type; for example
            // {"kind":"queued","localId":"a"} is read as WriteQueued.
            if (kind == "blocked")
                return new WriteOutcomeWorkflow(JsonSerializer.Deserialize<WriteBlocked>(ref utf8JsonReader, jsonSerializerOptions)!);

            if (kind == "denied")
                return new WriteOutcomeWorkflow(JsonSerializer.Deserialize<WriteDenied>(ref utf8JsonReader, jsonSerializerOptions)!);

            if (kind == "error")
                return new WriteOutcomeWorkflow(JsonSerializer.Deserialize<WriteFailed>(ref utf8JsonReader, jsonSerializerOptions)!);

            if (kind == "locked")
                return new WriteOutcomeWorkflow(JsonSerializer.Deserialize<WriteLocked>(ref utf8JsonReader, jsonSerializerOptions)!);

            if (kind == "ok")
                return new WriteOutcomeWorkflow(JsonSerializer.Deserialize<WriteOkWorkflow>(ref utf8JsonReader, jsonSerializerOptions)!);

            if (kind == "queued")
                return new WriteOutcomeWorkflow(JsonSerializer.Deserialize<WriteQueued>(ref utf8JsonReader, jsonSerializerOptions)!);

            // Reached for any kind string not listed above.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="WriteOutcomeWorkflow" /> as the variant it holds
        /// </summary>
        public override void Write(Utf8JsonWriter writer, WriteOutcomeWorkflow writeOutcomeWorkflow, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checks run in a fixed order and the first variant that is not null is written, so if
            // several were set, only the earliest would appear.
            if (writeOutcomeWorkflow.WriteBlocked != null)
            {
                JsonSerializer.Serialize(writer, writeOutcomeWorkflow.WriteBlocked, jsonSerializerOptions);
                return;
            }

            if (writeOutcomeWorkflow.WriteDenied != null)
            {
                JsonSerializer.Serialize(writer, writeOutcomeWorkflow.WriteDenied, jsonSerializerOptions);
                return;
            }

            if (writeOutcomeWorkflow.WriteFailed != null)
            {
                JsonSerializer.Serialize(writer, writeOutcomeWorkflow.WriteFailed, jsonSerializerOptions);
                return;
            }

            if (writeOutcomeWorkflow.WriteLocked != null)
            {
                JsonSerializer.Serialize(writer, writeOutcomeWorkflow.WriteLocked, jsonSerializerOptions);
                return;
            }

            if (writeOutcomeWorkflow.WriteOkWorkflow != null)
            {
                JsonSerializer.Serialize(writer, writeOutcomeWorkflow.WriteOkWorkflow, jsonSerializerOptions);
                return;
            }

            if (writeOutcomeWorkflow.WriteQueued != null)
            {
                JsonSerializer.Serialize(writer, writeOutcomeWorkflow.WriteQueued, jsonSerializerOptions);
                return;
            }

            // A value with no variant set is written as JSON null.
            writer.WriteNullValue();
        }
    }
}
