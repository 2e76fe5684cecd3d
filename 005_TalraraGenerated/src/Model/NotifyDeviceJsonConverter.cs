/*
 * Converts NotifyDevice to and from JSON with System.Text.Json. Read scans one object's top-level
 * keys into Options that record presence, and hands platform, channel and timestamp values to
 * JsonSerializer with the caller's options. It then requires every key to be present and every
 * value except lastOkAt to be non-null. Write opens an object and calls WriteProperties, which
 * maps the two enums to JSON strings through the value converters and formats the three timestamps
 * with the format properties. lastOkAt is the one property that may be null, and it is then
 * written as an explicit JSON null rather than left out.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="NotifyDevice" />
    /// </summary>
    public class NotifyDeviceJsonConverter : JsonConverter<NotifyDevice>
    {
        /// <summary>
        /// The format to use to serialize CreatedAt
        /// </summary>
        public string CreatedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize LastSeenAt
        /// </summary>
        public string LastSeenAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize LastOkAt
        /// </summary>
        public string LastOkAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="NotifyDevice" />
        /// </summary>
        public override NotifyDevice Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the end token at this depth and reads
            // only property names one level deeper, e.g. depth 1 for a top-level object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare value or null as the first token is rejected before anything is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Options start unset. A key that appears sets its Option even when its value is null,
            // which is how "lastOkAt":null is told apart from a missing lastOkAt.
            Option<string?> id;
            Option<string?> deviceId;
            Option<NotifyPlatform?> platform;
            Option<NotifyDeviceChannel?> channel;
            Option<DateTimeOffset?> createdAt;
            Option<DateTimeOffset?> lastSeenAt;
            Option<DateTimeOffset?> lastOkAt;

            id = default;
            deviceId = default;
            platform = default;
            channel = default;
            createdAt = default;
            lastSeenAt = default;
            lastOkAt = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token before the switch reads it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // GetString returns null for a JSON null, which the null check below
                            // then catches; a number or boolean here makes GetString throw. The
                            // null-forgiving operator only affects compiler warnings.
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "deviceId":
                            deviceId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "platform":
                            // Enums are read through JsonSerializer with the caller's options, so
                            // the converter those options resolve for the nullable enum decides
                            // which strings are accepted. The nullable type lets a JSON null come
                            // back as an empty value.
                            platform = new Option<NotifyPlatform?>(JsonSerializer.Deserialize<NotifyPlatform?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "channel":
                            channel = new Option<NotifyDeviceChannel?>(JsonSerializer.Deserialize<NotifyDeviceChannel?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "createdAt":
                            // Read as a non-nullable DateTimeOffset, so a JSON null here makes the
                            // serializer throw a JsonException before the null check below is
                            // reached.
                            createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastSeenAt":
                            lastSeenAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastOkAt":
                            // Only lastOkAt is read as nullable, so a JSON null is accepted and
                            // stored as a set Option with no value.
                            lastOkAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                    }
                }
            }

            // Presence is checked for all seven keys, lastOkAt included: an object without a
            // lastOkAt key throws ArgumentException naming lastOkAt.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class NotifyDevice.", nameof(id));

            if (!deviceId.IsSet)
                throw new ArgumentException("Property is required for class NotifyDevice.", nameof(deviceId));

            if (!platform.IsSet)
                throw new ArgumentException("Property is required for class NotifyDevice.", nameof(platform));

            if (!channel.IsSet)
                throw new ArgumentException("Property is required for class NotifyDevice.", nameof(channel));

            if (!createdAt.IsSet)
                throw new ArgumentException("Property is required for class NotifyDevice.", nameof(createdAt));

            if (!lastSeenAt.IsSet)
                throw new ArgumentException("Property is required for class NotifyDevice.", nameof(lastSeenAt));

            if (!lastOkAt.IsSet)
                throw new ArgumentException("Property is required for class NotifyDevice.", nameof(lastOkAt));

            // lastOkAt has no null check here, so "lastOkAt":null passes and becomes a null
            // LastOkAt.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class NotifyDevice.");

            if (deviceId.IsSet && deviceId.Value == null)
                throw new ArgumentNullException(nameof(deviceId), "Property is not nullable for class NotifyDevice.");

            if (platform.IsSet && !platform.Value.HasValue)
                throw new ArgumentNullException(nameof(platform), "Property is not nullable for class NotifyDevice.");

            if (channel.IsSet && !channel.Value.HasValue)
                throw new ArgumentNullException(nameof(channel), "Property is not nullable for class NotifyDevice.");

            if (createdAt.IsSet && !createdAt.Value.HasValue)
                throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class NotifyDevice.");

            if (lastSeenAt.IsSet && !lastSeenAt.Value.HasValue)
                throw new ArgumentNullException(nameof(lastSeenAt), "Property is not nullable for class NotifyDevice.");

            // The unwraps hold after the checks above; lastOkAt.Value is passed as is and may be
            // null.
            return new NotifyDevice(id.Value!, deviceId.Value!, platform.Value!.Value!, channel.Value!.Value!, createdAt.Value!.Value!, lastSeenAt.Value!.Value!, lastOkAt.Value);
        }

        /// <summary>
        /// Serializes a <see cref="NotifyDevice" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, NotifyDevice notifyDevice, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the object braces; WriteProperties writes into an object that is already
            // open.
            writer.WriteStartObject();

            WriteProperties(writer, notifyDevice, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="NotifyDevice" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, NotifyDevice notifyDevice, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before this method writes any property. Write has already written
            // the opening brace, though, so a throw here leaves the writer with an unfinished
            // object.
            if (notifyDevice.Id == null)
                throw new ArgumentNullException(nameof(notifyDevice.Id), "Property is required for class NotifyDevice.");

            if (notifyDevice.DeviceId == null)
                throw new ArgumentNullException(nameof(notifyDevice.DeviceId), "Property is required for class NotifyDevice.");

            writer.WriteString("id", notifyDevice.Id);
            writer.WriteString("deviceId", notifyDevice.DeviceId);

            // Enum values go through the value converters rather than the serializer.
            // NotifyDeviceChannelValueConverter.ToJsonValue maps Sse, Apns and Wns to "sse",
            // "apns" and "wns" and throws NotImplementedException for any other value.
            string platformRawValue = NotifyPlatformValueConverter.ToJsonValue(notifyDevice.Platform);
            writer.WriteString("platform", platformRawValue);

            string channelRawValue = NotifyDeviceChannelValueConverter.ToJsonValue(notifyDevice.Channel);
            writer.WriteString("channel", channelRawValue);
            // Timestamps use the invariant culture, so separators and digits do not depend on the
            // current culture. The format gives seven fractional-second digits followed by the
            // offset from K; a value at zero offset ends in ".0000000+00:00".
            writer.WriteString("createdAt", notifyDevice.CreatedAt.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("lastSeenAt", notifyDevice.LastSeenAt.ToString(LastSeenAtFormat, System.Globalization.CultureInfo.InvariantCulture));

            // A null LastOkAt is written as an explicit null rather than omitted, because Read
            // requires the lastOkAt key to be present.
            if (notifyDevice.LastOkAt == null)
                writer.WriteNull("lastOkAt");
            else
                writer.WriteString("lastOkAt", notifyDevice.LastOkAt.Value.ToString(LastOkAtFormat, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
