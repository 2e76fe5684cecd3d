/*
 * Converts StaffSessionRow to and from JSON using the same token walk as the other model
 * converters. Read gathers each known top-level property into an Option, then demands that all
 * eight were present and that every one except revokedAt is non-null. Scalars such as id, ip,
 * userAgent and current are read directly from the reader, while the timestamps go through
 * JsonSerializer with the caller's options. Write opens an object and lets WriteProperties emit
 * the members, formatting every timestamp with a fixed pattern and writing revokedAt as null when
 * it has no value. As a result, every completed write carries all eight fields that Read requires.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffSessionRowJsonConverter
    /// </summary>
    public class StaffSessionRowJsonConverter : JsonConverter<StaffSessionRow>
    {
        /// <summary>
        /// The format to use to serialize CreatedAt
        /// </summary>
        public string CreatedAtFormat { get; private set; } = "yyyy\'-\'MM\'-\'dd\'T\'HH\':\'mm\':\'ss\'.\'fffffffK";
        /// <summary>
        /// The format to use to serialize ExpiresAt
        /// </summary>
        public string ExpiresAtFormat { get; private set; } = "yyyy\'-\'MM\'-\'dd\'T\'HH\':\'mm\':\'ss\'.\'fffffffK";
        /// <summary>
        /// The format to use to serialize LastSeenAt
        /// </summary>
        public string LastSeenAtFormat { get; private set; } = "yyyy\'-\'MM\'-\'dd\'T\'HH\':\'mm\':\'ss\'.\'fffffffK";
        /// <summary>
        /// The format to use to serialize RevokedAt
        /// </summary>
        public string RevokedAtFormat { get; private set; } = "yyyy\'-\'MM\'-\'dd\'T\'HH\':\'mm\':\'ss\'.\'fffffffK";


        /// <summary>
        /// Returns a StaffSessionRow from the Json object
        /// </summary>
        public override StaffSessionRow Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Used to find this row's own members. For example, when the row is an element of an
            // items array, the reader starts on the row's brace at that element's depth d, field
            // names arrive at d + 1, and the matching closing brace at d ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a string, is rejected with
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Value types are wrapped as nullable so that a JSON null can be recorded and then
            // reported by name in the checks after the loop.
            Option<Guid?> id = default;
            Option<DateTimeOffset?> createdAt = default;
            Option<DateTimeOffset?> expiresAt = default;
            Option<DateTimeOffset?> lastSeenAt = default;
            Option<string?> ip = default;
            Option<string?> userAgent = default;
            Option<bool?> current = default;
            Option<DateTimeOffset?> revokedAt = default;

            // Unknown properties are not skipped explicitly; the loop reads through their tokens,
            // and the depth test keeps any names inside them from matching.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value token that each case reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null is stored as null so that it reaches the nullability
                            // check. Any other token goes to GetGuid, which throws if the token is
                            // not a string in a GUID format it accepts.
                            id = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "createdAt":
                            // Timestamps are parsed through the serializer options; the format
                            // properties only govern writing.
                            createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "expiresAt":
                            expiresAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastSeenAt":
                            lastSeenAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ip":
                            // GetString returns null for a JSON null and leaves it for the check
                            // below to report. A non-string token makes GetString throw.
                            ip = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "userAgent":
                            userAgent = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "current":
                            // Same null handling as id, but GetBoolean accepts only the true and
                            // false tokens.
                            current = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "revokedAt":
                            // Deserialized as nullable, so a JSON null here is stored as a set
                            // Option holding null and passes every later check.
                            revokedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // All eight properties must appear, revokedAt included, even though revokedAt may
            // carry null. A missing property throws ArgumentException naming it.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class StaffSessionRow.", nameof(id));

            if (!createdAt.IsSet)
                throw new ArgumentException("Property is required for class StaffSessionRow.", nameof(createdAt));

            if (!expiresAt.IsSet)
                throw new ArgumentException("Property is required for class StaffSessionRow.", nameof(expiresAt));

            if (!lastSeenAt.IsSet)
                throw new ArgumentException("Property is required for class StaffSessionRow.", nameof(lastSeenAt));

            if (!ip.IsSet)
                throw new ArgumentException("Property is required for class StaffSessionRow.", nameof(ip));

            if (!userAgent.IsSet)
                throw new ArgumentException("Property is required for class StaffSessionRow.", nameof(userAgent));

            if (!current.IsSet)
                throw new ArgumentException("Property is required for class StaffSessionRow.", nameof(current));

            if (!revokedAt.IsSet)
                throw new ArgumentException("Property is required for class StaffSessionRow.", nameof(revokedAt));

            // Every property except revokedAt must then be non-null. The first failing check
            // throws, so if both ip and userAgent are null, ip is the name reported.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class StaffSessionRow.");

            if (createdAt.IsSet && !createdAt.Value.HasValue)
                throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class StaffSessionRow.");

            if (expiresAt.IsSet && !expiresAt.Value.HasValue)
                throw new ArgumentNullException(nameof(expiresAt), "Property is not nullable for class StaffSessionRow.");

            if (lastSeenAt.IsSet && !lastSeenAt.Value.HasValue)
                throw new ArgumentNullException(nameof(lastSeenAt), "Property is not nullable for class StaffSessionRow.");

            if (ip.IsSet && ip.Value == null)
                throw new ArgumentNullException(nameof(ip), "Property is not nullable for class StaffSessionRow.");

            if (userAgent.IsSet && userAgent.Value == null)
                throw new ArgumentNullException(nameof(userAgent), "Property is not nullable for class StaffSessionRow.");

            if (current.IsSet && current.Value == null)
                throw new ArgumentNullException(nameof(current), "Property is not nullable for class StaffSessionRow.");

            // Unwraps the nullable value types for the constructor, while revokedAt.Value passes
            // through as a nullable DateTimeOffset that may be null.
            return new StaffSessionRow(id.Value!.Value!, createdAt.Value!.Value!, expiresAt.Value!.Value!, lastSeenAt.Value!.Value!, ip.Value!, userAgent.Value!, current.Value!.Value!, revokedAt.Value!);
        }

        /// <summary>
        /// Serializes a StaffSessionRow
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            StaffSessionRow staffSessionRow,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the members, so the enclosing braces are written here.
            WriteProperties(writer, staffSessionRow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a StaffSessionRow
        /// </summary>
        public void WriteProperties(
            Utf8JsonWriter writer,
            StaffSessionRow staffSessionRow,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the two string fields can be null on a row. The value-typed fields always have
            // something to write.
            if (staffSessionRow.Ip == null)
                throw new ArgumentNullException(nameof(staffSessionRow.Ip), "Property is required for class StaffSessionRow.");

            if (staffSessionRow.UserAgent == null)
                throw new ArgumentNullException(nameof(staffSessionRow.UserAgent), "Property is required for class StaffSessionRow.");

            // Utf8JsonWriter writes the Guid as a string in its standard hyphenated form, which
            // GetGuid reads back.
            writer.WriteString("id", staffSessionRow.Id);
            // Each timestamp uses its own format property in the invariant culture. The seven
            // fractional-second digits and the offset from K let sub-second ticks and the offset
            // survive a round trip.
            writer.WriteString("createdAt", staffSessionRow.CreatedAt.ToString(CreatedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("expiresAt", staffSessionRow.ExpiresAt.ToString(ExpiresAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("lastSeenAt", staffSessionRow.LastSeenAt.ToString(LastSeenAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("ip", staffSessionRow.Ip);
            writer.WriteString("userAgent", staffSessionRow.UserAgent);
            // Written as a JSON boolean literal, matching the GetBoolean read.
            writer.WriteBoolean("current", staffSessionRow.Current);
            // A null RevokedAt is written as an explicit null instead of being omitted, because
            // Read throws when revokedAt is absent.
            if (staffSessionRow.RevokedAt != null)
            {
                writer.WriteString("revokedAt", staffSessionRow.RevokedAt.Value.ToString(RevokedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
               writer.WriteNull("revokedAt");
            }
        }
    }
}
