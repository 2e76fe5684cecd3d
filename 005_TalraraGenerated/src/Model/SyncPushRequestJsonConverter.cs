/*
 * Converts the body that a device pushes for sync, a device id plus a list of operations, to and
 * from JSON. Read collects the opening object's own keys, requires both to be present and
 * non-null, and passes them to the SyncPushRequest constructor. Write and WriteProperties emit the
 * same two keys in order after refusing nulls. The operations are read and written through
 * JsonSerializer with the caller's options, so each element uses whatever those options hold for
 * SyncOp.
 */
#nullable enable

using System;
using System.Collections.Generic;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SyncPushRequest" />
    /// </summary>
    public class SyncPushRequestJsonConverter : JsonConverter<SyncPushRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="SyncPushRequest" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override SyncPushRequest? Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: its closing token shares this depth, and its own keys
            // sit one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field keeps its default Option until its key appears; IsSet after the loop
            // separates a missing key from one that carried null.
            Client.Option<string?> deviceId = default;
            Client.Option<List<SyncOp>?> ops = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside the operation list lie deeper and are skipped; unknown keys are
                // ignored along with their values.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "deviceId":
                            // A repeated deviceId key overwrites the earlier value. A JSON null is
                            // stored and refused later, and a non-string token makes GetString
                            // throw.
                            deviceId = new Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "ops":
                            // The serializer consumes the whole array and leaves the reader on its
                            // closing bracket for the loop to step past; a JSON null yields a null
                            // list that is refused below.
                            ops = new Client.Option<List<SyncOp>?>(JsonSerializer.Deserialize<List<SyncOp>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                    }
                }
            }
            // Missing keys are reported before null ones, so {"deviceId":null} fails on the absent
            // ops.
            if (!deviceId.IsSet)
                throw new ArgumentException("Property is required for class SyncPushRequest.", nameof(deviceId));

            if (!ops.IsSet)
                throw new ArgumentException("Property is required for class SyncPushRequest.", nameof(ops));

            if (deviceId.IsSet && deviceId.Value == null)
                throw new ArgumentNullException(nameof(deviceId), "Property is not nullable for class SyncPushRequest.");

            if (ops.IsSet && ops.Value == null)
                throw new ArgumentNullException(nameof(ops), "Property is not nullable for class SyncPushRequest.");

            return new SyncPushRequest(deviceId.Value!, ops.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SyncPushRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncPushRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            SyncPushRequest syncPushRequest,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, syncPushRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SyncPushRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncPushRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, SyncPushRequest syncPushRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before the first property is written, so a refused request emits no
            // pairs after the opening brace.
            if (syncPushRequest.DeviceId == null)
                throw new ArgumentNullException(nameof(syncPushRequest.DeviceId), "Property is required for class SyncPushRequest.");

            if (syncPushRequest.Ops == null)
                throw new ArgumentNullException(nameof(syncPushRequest.Ops), "Property is required for class SyncPushRequest.");

            // Both keys are always written; an empty list becomes [] since only null is refused.
            writer.WriteString("deviceId", syncPushRequest.DeviceId);

            writer.WritePropertyName("ops");
            JsonSerializer.Serialize(writer, syncPushRequest.Ops, jsonSerializerOptions);
        }
    }
}
