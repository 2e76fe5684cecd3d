/*
 * Converts the StudioReleases snapshot to and from JSON for System.Text.Json. Read scans the
 * top-level properties of one object into Options and passes nested objects and lists to the
 * serializer with the caller's options. It then requires generatedAt, apiVersion,
 * migrationVersion, platforms and builds, and rejects nulls in those and in health and opsRuns
 * before it builds the model. Write opens an object and calls WriteProperties, which applies the
 * same non-null rules, writes the five required properties in a fixed order, and writes each
 * optional property only when its Option is set. The two date formats apply only to writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioReleases" />
    /// </summary>
    public class StudioReleasesJsonConverter : JsonConverter<StudioReleases>
    {
        /// <summary>
        /// The format to use to serialize GeneratedAt.
        /// </summary>
        /// <value>
        /// The format to use to serialize GeneratedAt.
        /// </value>
        public string GeneratedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize BootedAt.
        /// </summary>
        /// <value>
        /// The format to use to serialize BootedAt.
        /// </value>
        public string BootedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a StudioReleases from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioReleases Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. The loop stops at the closing token at this
            // depth, and it reads only names exactly one level below.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare value such as a string or null throws JsonException. An array start is also
            // taken, and the loop then ends at its matching EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // generatedAt and migrationVersion are held as nullable here even though the model's
            // are not. This lets a set null be told from an absent value before the constructor
            // unwraps them.
            Option<DateTimeOffset?> generatedAt = default;
            Option<string?> apiVersion = default;
            Option<int?> migrationVersion = default;
            Option<List<StudioReleasePlatform>?> platforms = default;
            Option<List<StudioReleaseBuild>?> builds = default;
            Option<string?> apiCommit = default;
            Option<DateTimeOffset?> bootedAt = default;
            Option<OpsHealth?> health = default;
            Option<StudioWatch?> watch = default;
            Option<List<OpsConsoleAuditEntry>?> opsRuns = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The names inside an unknown property's nested value sit deeper than currentDepth
                // + 1. The default case plus this depth test therefore let the loop step over
                // whole unknown values token by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "generatedAt":
                            // This deserializes to a non-nullable DateTimeOffset, so a JSON null
                            // throws JsonException inside the serializer instead of reaching the
                            // null check below.
                            generatedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "apiVersion":
                            apiVersion = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "migrationVersion":
                            // A JSON null becomes null and is rejected after the loop. A number
                            // outside the Int32 range, such as 3000000000, or a fractional number
                            // makes GetInt32 throw FormatException.
                            migrationVersion = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "platforms":
                            // The serializer consumes the whole array and leaves the reader on its
                            // EndArray, which is one level below currentDepth. The break tests are
                            // therefore not tripped, and the next Read moves on to the next
                            // top-level property.
                            platforms = new Option<List<StudioReleasePlatform>?>(JsonSerializer.Deserialize<List<StudioReleasePlatform>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "builds":
                            builds = new Option<List<StudioReleaseBuild>?>(JsonSerializer.Deserialize<List<StudioReleaseBuild>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "apiCommit":
                            apiCommit = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "bootedAt":
                            bootedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "health":
                            // The ! only silences the nullable warning, and a JSON null still
                            // yields null. That null is rejected later for health and opsRuns but
                            // is allowed for watch.
                            health = new Option<OpsHealth?>(JsonSerializer.Deserialize<OpsHealth>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "watch":
                            watch = new Option<StudioWatch?>(JsonSerializer.Deserialize<StudioWatch>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "opsRuns":
                            opsRuns = new Option<List<OpsConsoleAuditEntry>?>(JsonSerializer.Deserialize<List<OpsConsoleAuditEntry>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Required checks come before the null checks here. When several properties are bad, a
            // missing one is reported ahead of a null one.
            if (!generatedAt.IsSet)
                throw new ArgumentException("Property is required for class StudioReleases.", nameof(generatedAt));

            if (!apiVersion.IsSet)
                throw new ArgumentException("Property is required for class StudioReleases.", nameof(apiVersion));

            if (!migrationVersion.IsSet)
                throw new ArgumentException("Property is required for class StudioReleases.", nameof(migrationVersion));

            if (!platforms.IsSet)
                throw new ArgumentException("Property is required for class StudioReleases.", nameof(platforms));

            if (!builds.IsSet)
                throw new ArgumentException("Property is required for class StudioReleases.", nameof(builds));

            // These checks are reached only for properties that are present. ArgumentNullException
            // marks a JSON null, which keeps it apart from the ArgumentException used for a
            // missing property.
            if (generatedAt.IsSet && generatedAt.Value == null)
                throw new ArgumentNullException(nameof(generatedAt), "Property is not nullable for class StudioReleases.");

            if (apiVersion.IsSet && apiVersion.Value == null)
                throw new ArgumentNullException(nameof(apiVersion), "Property is not nullable for class StudioReleases.");

            if (migrationVersion.IsSet && migrationVersion.Value == null)
                throw new ArgumentNullException(nameof(migrationVersion), "Property is not nullable for class StudioReleases.");

            if (platforms.IsSet && platforms.Value == null)
                throw new ArgumentNullException(nameof(platforms), "Property is not nullable for class StudioReleases.");

            if (builds.IsSet && builds.Value == null)
                throw new ArgumentNullException(nameof(builds), "Property is not nullable for class StudioReleases.");

            if (health.IsSet && health.Value == null)
                throw new ArgumentNullException(nameof(health), "Property is not nullable for class StudioReleases.");

            if (opsRuns.IsSet && opsRuns.Value == null)
                throw new ArgumentNullException(nameof(opsRuns), "Property is not nullable for class StudioReleases.");

            // The double ! first unwraps the Option and then the nullable struct; the checks above
            // proved both non-null. Optional Options pass through, so absent ones stay absent on
            // the model.
            return new StudioReleases(generatedAt.Value!.Value!, apiVersion.Value!, migrationVersion.Value!.Value!, platforms.Value!, builds.Value!, apiCommit, bootedAt, health, watch, opsRuns);
        }

        /// <summary>
        /// Serializes a StudioReleases
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioReleases"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioReleases studioReleases, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties is public and writes no braces, so a caller can also use it to add
            // these properties to an object the caller has already opened.
            WriteProperties(writer, studioReleases, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of StudioReleases
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioReleases"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioReleases studioReleases, JsonSerializerOptions jsonSerializerOptions)
        {
            // Every non-null rule is checked before any property is written, so a bad model fails
            // with ArgumentNullException and no property output.
            if (studioReleases.ApiVersion == null)
                throw new ArgumentNullException(nameof(studioReleases.ApiVersion), "Property is required for class StudioReleases.");

            if (studioReleases.Platforms == null)
                throw new ArgumentNullException(nameof(studioReleases.Platforms), "Property is required for class StudioReleases.");

            if (studioReleases.Builds == null)
                throw new ArgumentNullException(nameof(studioReleases.Builds), "Property is required for class StudioReleases.");

            // Health and opsRuns may be absent but not null, which matches Read, so they are
            // checked only when their Option is set.
            if (studioReleases.HealthOption.IsSet && studioReleases.Health == null)
                throw new ArgumentNullException(nameof(studioReleases.Health), "Property is required for class StudioReleases.");

            if (studioReleases.OpsRunsOption.IsSet && studioReleases.OpsRuns == null)
                throw new ArgumentNullException(nameof(studioReleases.OpsRuns), "Property is required for class StudioReleases.");

            // generatedAt is always written. It is formatted with InvariantCulture to seven
            // fractional-second digits and the offset (K), so the text does not vary with culture.
            writer.WriteString("generatedAt", studioReleases.GeneratedAt.ToString(GeneratedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("apiVersion", studioReleases.ApiVersion);
            writer.WriteNumber("migrationVersion", studioReleases.MigrationVersion);
            writer.WritePropertyName("platforms");
            // The list and each of its elements go through the serializer with the caller's
            // options, so the element output depends on the converters those options carry.
            JsonSerializer.Serialize(writer, studioReleases.Platforms, jsonSerializerOptions);
            writer.WritePropertyName("builds");
            JsonSerializer.Serialize(writer, studioReleases.Builds, jsonSerializerOptions);

            // A set null apiCommit or bootedAt is written as a JSON null, while an unset one is
            // left out, so Read sees the same present-or-absent state.
            if (studioReleases.ApiCommitOption.IsSet)
                if (studioReleases.ApiCommitOption.Value != null)
                    writer.WriteString("apiCommit", studioReleases.ApiCommit);
                else
                    writer.WriteNull("apiCommit");

            if (studioReleases.BootedAtOption.IsSet)
                if (studioReleases.BootedAtOption.Value != null)
                    writer.WriteString("bootedAt", studioReleases.BootedAtOption.Value.Value.ToString(BootedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("bootedAt");

            // There is no null branch here, because the check at the top already rejects a set
            // null Health.
            if (studioReleases.HealthOption.IsSet)
            {
                writer.WritePropertyName("health");
                JsonSerializer.Serialize(writer, studioReleases.Health, jsonSerializerOptions);
            }
            // Watch is the only nested object allowed to be null, so a set null is written as an
            // explicit JSON null.
            if (studioReleases.WatchOption.IsSet)
            {
                if (studioReleases.WatchOption.Value != null)
                {
                    writer.WritePropertyName("watch");
                    JsonSerializer.Serialize(writer, studioReleases.Watch, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("watch");
            }

            // Like health, opsRuns is non-null when it reaches this point, because of the check at
            // the top.
            if (studioReleases.OpsRunsOption.IsSet)
            {
                writer.WritePropertyName("opsRuns");
                JsonSerializer.Serialize(writer, studioReleases.OpsRuns, jsonSerializerOptions);
            }
        }
    }
}
