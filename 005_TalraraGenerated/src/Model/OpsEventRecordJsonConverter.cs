/*
 * Converts an OpsEventRecord to and from a flat JSON object with fourteen keys. Read gathers the
 * object's direct properties into Option holders and then runs two passes of checks. The first
 * requires every key to be present. The second requires every value except orgId, durationMs and
 * value to be non-null. Only then does it build the record. Write checks the reference-typed
 * properties for null and emits every key in a fixed order. It writes enums as their JSON strings
 * through the value converters and the two timestamps through the format properties. The three
 * optional values are written as null when they have none.
 */
namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="OpsEventRecord" />
    /// </summary>
    public class OpsEventRecordJsonConverter : System.Text.Json.Serialization.JsonConverter<OpsEventRecord>
    {
        /// <summary>
        /// The format to use to serialize At
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// The format to use to serialize ReceivedAt
        /// </summary>
        public string ReceivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="OpsEventRecord" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="System.Text.Json.JsonException"></exception>
        /// <exception cref="System.ArgumentException"></exception>
        /// <exception cref="System.ArgumentNullException"></exception>
        public override OpsEventRecord Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: the loop stops at the matching closing token at this
            // depth and handles only property names exactly one level deeper.
            var currentDepth = utf8JsonReader.CurrentDepth;

            // Read must start on the opening token, otherwise JsonException is thrown before
            // anything is consumed; an opening array is also accepted, and the loop then ends at
            // its matching closing bracket.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
            {
                throw new System.Text.Json.JsonException();
            }

            var startingTokenType = utf8JsonReader.TokenType;

            // Every holder starts unset. Value types are held as nullable, so a JSON null can be
            // stored and reported by the null checks instead of failing inside the switch. A
            // repeated key overwrites the earlier holder.
            Talrara.Generated.Client.Option<System.Guid?> id = default;
            Talrara.Generated.Client.Option<OpsEventKind?> kind = default;
            Talrara.Generated.Client.Option<OpsEventLevel?> level = default;
            Talrara.Generated.Client.Option<OpsEventSource?> source = default;
            Talrara.Generated.Client.Option<string> name = default;
            Talrara.Generated.Client.Option<string> message = default;
            Talrara.Generated.Client.Option<string> route = default;
            Talrara.Generated.Client.Option<string> release = default;
            Talrara.Generated.Client.Option<System.Collections.Generic.Dictionary<string, string>> attrs = default;
            Talrara.Generated.Client.Option<System.DateTimeOffset?> at = default;
            Talrara.Generated.Client.Option<System.DateTimeOffset?> receivedAt = default;
            Talrara.Generated.Client.Option<System.Guid?> orgId = default;
            Talrara.Generated.Client.Option<int?> durationMs = default;
            Talrara.Generated.Client.Option<decimal?> value = default;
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
                // Names inside nested values, such as keys of the attrs map, sit deeper than one
                // level and are skipped, so a nested "id" cannot overwrite the record's own id.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string jsonPropertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value token before the switch reads
                    // it.
                    utf8JsonReader.Read();

                    switch (jsonPropertyName)
                    {
                        case "id":
                            // A JSON null is stored as an explicit null so it reaches the
                            // non-nullable check below; a string that is not a valid GUID makes
                            // GetGuid throw FormatException.
                            id = new Talrara.Generated.Client.Option<System.Guid?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (System.Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "kind":
                            // The enum is read through the serializer with the caller's options,
                            // so whatever converter those options hold for the nullable enum
                            // decides how the string maps to a member.
                            kind = new Talrara.Generated.Client.Option<OpsEventKind?>(System.Text.Json.JsonSerializer.Deserialize<OpsEventKind?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "level":
                            level = new Talrara.Generated.Client.Option<OpsEventLevel?>(System.Text.Json.JsonSerializer.Deserialize<OpsEventLevel?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "source":
                            source = new Talrara.Generated.Client.Option<OpsEventSource?>(System.Text.Json.JsonSerializer.Deserialize<OpsEventSource?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "name":
                            // GetString returns null for a JSON null, which the checks below then
                            // reject; a number or other non-string token makes it throw.
                            name = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "message":
                            message = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "route":
                            route = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "release":
                            release = new Talrara.Generated.Client.Option<string>(utf8JsonReader.GetString());
                            break;
                        case "attrs":
                            // Deserialize consumes the whole nested object, so its inner keys
                            // never reach the switch; a JSON null yields null, rejected below.
                            attrs = new Talrara.Generated.Client.Option<System.Collections.Generic.Dictionary<string, string>>(System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "at":
                            // The timestamp is parsed by the serializer as a non-nullable
                            // DateTimeOffset and then wrapped; AtFormat plays no part in reading.
                            at = new Talrara.Generated.Client.Option<System.DateTimeOffset?>(System.Text.Json.JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "receivedAt":
                            receivedAt = new Talrara.Generated.Client.Option<System.DateTimeOffset?>(System.Text.Json.JsonSerializer.Deserialize<System.DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "orgId":
                            orgId = new Talrara.Generated.Client.Option<System.Guid?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (System.Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "durationMs":
                            // GetInt32 needs a JSON number that fits an int with no fraction: 2.5
                            // or 3000000000 makes it throw FormatException, with no rounding or
                            // clamping.
                            durationMs = new Talrara.Generated.Client.Option<int?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "value":
                            // GetDecimal reads the number as a decimal, so 0.1 keeps exactly its
                            // written digits.
                            value = new Talrara.Generated.Client.Option<decimal?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                            break;
                        // Unknown keys are ignored, and the loop walks past their values.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all fourteen keys before any null check, so a body with
            // "id": null and no "kind" key fails here on kind, not on id.
            if (!id.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(id));

            if (!kind.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(kind));

            if (!level.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(level));

            if (!source.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(source));

            if (!name.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(name));

            if (!message.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(message));

            if (!route.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(route));

            if (!release.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(release));

            if (!attrs.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(attrs));

            if (!at.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(at));

            if (!receivedAt.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(receivedAt));

            // The last three keys must appear even though their values may be null: omitting orgId
            // fails here, while "orgId": null passes and becomes a null OrgId.
            if (!orgId.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(orgId));

            if (!durationMs.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(durationMs));

            if (!value.IsSet)
                throw new System.ArgumentException("Property is required for class OpsEventRecord.", nameof(value));

            // Keys present with a null value throw ArgumentNullException here; orgId, durationMs
            // and value have no such check and keep their nulls.
            if (id.IsSet && id.Value == null)
                throw new System.ArgumentNullException(nameof(id), "Property is not nullable for class OpsEventRecord.");

            if (kind.IsSet && kind.Value == null)
                throw new System.ArgumentNullException(nameof(kind), "Property is not nullable for class OpsEventRecord.");

            if (level.IsSet && level.Value == null)
                throw new System.ArgumentNullException(nameof(level), "Property is not nullable for class OpsEventRecord.");

            if (source.IsSet && source.Value == null)
                throw new System.ArgumentNullException(nameof(source), "Property is not nullable for class OpsEventRecord.");

            if (name.IsSet && name.Value == null)
                throw new System.ArgumentNullException(nameof(name), "Property is not nullable for class OpsEventRecord.");

            if (message.IsSet && message.Value == null)
                throw new System.ArgumentNullException(nameof(message), "Property is not nullable for class OpsEventRecord.");

            if (route.IsSet && route.Value == null)
                throw new System.ArgumentNullException(nameof(route), "Property is not nullable for class OpsEventRecord.");

            if (release.IsSet && release.Value == null)
                throw new System.ArgumentNullException(nameof(release), "Property is not nullable for class OpsEventRecord.");

            if (attrs.IsSet && attrs.Value == null)
                throw new System.ArgumentNullException(nameof(attrs), "Property is not nullable for class OpsEventRecord.");

            if (at.IsSet && at.Value == null)
                throw new System.ArgumentNullException(nameof(at), "Property is not nullable for class OpsEventRecord.");

            if (receivedAt.IsSet && receivedAt.Value == null)
                throw new System.ArgumentNullException(nameof(receivedAt), "Property is not nullable for class OpsEventRecord.");

            // Every non-nullable holder has passed both checks, so the double .Value unwraps the
            // Option and then the nullable without meeting a null; the three optional fields pass
            // their nullable values through unchanged.
            return new OpsEventRecord(id.Value.Value, kind.Value.Value, level.Value.Value, source.Value.Value, name.Value, message.Value, route.Value, release.Value, attrs.Value, at.Value.Value, receivedAt.Value.Value, orgId.Value, durationMs.Value, value.Value);
        }

        /// <summary>
        /// Serializes a <see cref="OpsEventRecord" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventRecord"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, OpsEventRecord opsEventRecord, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here, and WriteProperties writes only the keys between them.
            writer.WriteStartObject();
            WriteProperties(writer, opsEventRecord, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes Json properties to <see cref="Talrara.Generated.Model.OpsEventRecord" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="opsEventRecord"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, OpsEventRecord opsEventRecord, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Each reference-typed property is rejected when null, as Read would reject a null for
            // it; value-typed ones such as Id and At always hold a value and need no check.
            if (opsEventRecord.Name == null)
                throw new System.ArgumentNullException(nameof(opsEventRecord.Name), "Property is required for class OpsEventRecord.");

            if (opsEventRecord.Message == null)
                throw new System.ArgumentNullException(nameof(opsEventRecord.Message), "Property is required for class OpsEventRecord.");

            if (opsEventRecord.Route == null)
                throw new System.ArgumentNullException(nameof(opsEventRecord.Route), "Property is required for class OpsEventRecord.");

            if (opsEventRecord.Release == null)
                throw new System.ArgumentNullException(nameof(opsEventRecord.Release), "Property is required for class OpsEventRecord.");

            if (opsEventRecord.Attrs == null)
                throw new System.ArgumentNullException(nameof(opsEventRecord.Attrs), "Property is required for class OpsEventRecord.");

            // Convert.ToString with the invariant culture formats the Guid in its default
            // hyphenated form, a string that GetGuid in Read accepts.
            var idRawValue = System.Convert.ToString(opsEventRecord.Id, System.Globalization.CultureInfo.InvariantCulture);
            writer.WriteString("id", idRawValue);
            // Enums are written as the strings their value converters return, not as their numeric
            // values.
            var kindRawValue = OpsEventKindValueConverter.ToJsonValue(opsEventRecord.Kind)?.ToString();
            writer.WriteString("kind", kindRawValue);
            var levelRawValue = OpsEventLevelValueConverter.ToJsonValue(opsEventRecord.Level)?.ToString();
            writer.WriteString("level", levelRawValue);
            // For example, OpsEventSource.Ios becomes "ios"; an integer cast to OpsEventSource
            // outside 1 to 6 makes ToJsonValue throw NotImplementedException.
            var sourceRawValue = OpsEventSourceValueConverter.ToJsonValue(opsEventRecord.Source)?.ToString();
            writer.WriteString("source", sourceRawValue);
                // These four strings were checked non-null above, so each goes out as a JSON
                // string.
                writer.WriteString("name", opsEventRecord.Name);
                writer.WriteString("message", opsEventRecord.Message);
                writer.WriteString("route", opsEventRecord.Route);
                writer.WriteString("release", opsEventRecord.Release);
            // The map is serialized with the caller's options as a JSON object of string values.
            writer.WritePropertyName("attrs");
            System.Text.Json.JsonSerializer.Serialize(writer, opsEventRecord.Attrs, jsonSerializerOptions);
                // AtFormat writes the time with seven fractional-second digits followed by the
                // offset, such as +02:00, through the invariant culture, so the output does not
                // depend on the current culture.
                var atRawValue = System.Convert.ToString(opsEventRecord.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
            writer.WriteString("at", atRawValue);
                    // ReceivedAt uses its own format property, which holds the same pattern as
                    // AtFormat.
                    var receivedAtRawValue = opsEventRecord.ReceivedAt.ToString(ReceivedAtFormat, System.Globalization.CultureInfo.InvariantCulture);
            writer.WriteString("receivedAt", receivedAtRawValue);
                    // orgId is written even when null, because Read requires the key to be
                    // present.
                    if (opsEventRecord.OrgId != null)
                        writer.WriteString("orgId", System.Convert.ToString(opsEventRecord.OrgId.Value, System.Globalization.CultureInfo.InvariantCulture));
                    else
                writer.WriteNull("orgId");
                    // A set DurationMs goes out as a plain JSON number; null still writes the key.
                    if (opsEventRecord.DurationMs != null)
                        writer.WriteNumber("durationMs", opsEventRecord.DurationMs.Value);
                    else
                writer.WriteNull("durationMs");
                    // The decimal is written as a JSON number, which GetDecimal in Read reads
                    // back; null still writes the key.
                    if (opsEventRecord.Value != null)
                        writer.WriteNumber("value", opsEventRecord.Value.Value);
                    else
                writer.WriteNull("value");
        }
    }
}
