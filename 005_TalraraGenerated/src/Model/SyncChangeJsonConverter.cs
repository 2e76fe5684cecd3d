/*
 * Converts SyncChange records to and from JSON and writes timestamps in a fixed,
 * culture-independent format. Read walks the direct child properties of the opening token and
 * stores each recognised one in an Option. It then checks entity, id, at, value and archivedAt for
 * presence, and entity, id, at and value for non-null. Only projectId may be absent; it reaches
 * the model as an Option and is written only when set, either as a string or as JSON null.
 * archivedAt must appear but may be null, and Write always emits it.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SyncChange" />
    /// </summary>
    public class SyncChangeJsonConverter : JsonConverter<SyncChange>
    {
        /// <summary>
        /// These patterns are used only when writing: seven fractional-second digits, then K for
        /// the offset, formatted with the invariant culture. Reading does not use them; it hands
        /// the token to JsonSerializer with the caller's options.
        /// </summary>
        public string AtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        public string ArchivedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="SyncChange" />
        /// </summary>
        /// <param name="jsonSerializerOptions"></param>
        public override SyncChange Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Names exactly one level below the opening token are this object's properties. Deeper
            // names belong to nested values such as the value dictionary and are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<SyncChange.EntityEnum?> entity = default;
            Option<string?> id = default;
            Option<DateTimeOffset?> at = default;
            Option<Dictionary<string, object>?> value = default;
            Option<string?> projectId = default;
            Option<DateTimeOffset?> archivedAt = default;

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
                        case "entity":
                            // A null entity token hits continue, which moves to the next token and
                            // leaves entity unset, so the result is the required-property
                            // ArgumentException. A string matching no member, for example "task",
                            // makes EntityEnumFromStringOrDefault return null, and a JsonException
                            // is thrown. Matching is case-sensitive, so "Project" is rejected as
                            // well.
                            string? entityRawValue = utf8JsonReader.GetString();
                            if (entityRawValue == null)
                                continue;
                            SyncChange.EntityEnum? entityTmpValue = SyncChange.EntityEnumFromStringOrDefault(entityRawValue);
                            if (entityTmpValue == null)
                                throw new JsonException();
                            entity = new Option<SyncChange.EntityEnum?>(entityTmpValue);
                            break;
                        case "id":
                            id = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "at":
                            // at is read as a non-nullable DateTimeOffset. A JSON null, or text
                            // the serializer cannot parse, throws here during deserialization
                            // instead of reaching the null check below.
                            at = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "value":
                            // The serializer consumes the whole value subtree and leaves the
                            // reader on its closing token, so the loop continues with the next
                            // sibling property.
                            value = new Option<Dictionary<string, object>?>(JsonSerializer.Deserialize<Dictionary<string, object>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "projectId":
                            projectId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "archivedAt":
                            // archivedAt is read as a nullable type, so "archivedAt": null gives a
                            // set Option holding null. That passes the presence check and reaches
                            // the model as null.
                            archivedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!entity.IsSet)
                throw new ArgumentException("Property is required for class SyncChange.", nameof(entity));

            if (!id.IsSet)
                throw new ArgumentException("Property is required for class SyncChange.", nameof(id));

            if (!at.IsSet)
                throw new ArgumentException("Property is required for class SyncChange.", nameof(at));

            if (!value.IsSet)
                throw new ArgumentException("Property is required for class SyncChange.", nameof(value));

            // The presence checks stop at the first missing field, in the order entity, id, at,
            // value, archivedAt. Input missing both id and at reports only id.
            if (!archivedAt.IsSet)
                throw new ArgumentException("Property is required for class SyncChange.", nameof(archivedAt));

            if (entity.IsSet)
                if (entity.Value == null)
                    throw new ArgumentNullException(nameof(entity), "Property is not nullable for class SyncChange.");

            if (id.IsSet)
                if (id.Value == null)
                    throw new ArgumentNullException(nameof(id), "Property is not nullable for class SyncChange.");

            if (at.IsSet)
                if (at.Value == null)
                    throw new ArgumentNullException(nameof(at), "Property is not nullable for class SyncChange.");

            if (value.IsSet)
                if (value.Value == null)
                    throw new ArgumentNullException(nameof(value), "Property is not nullable for class SyncChange.");

            // projectId is passed as its Option, so absent and null stay distinct.
            // archivedAt.Value is the inner nullable and is passed on unchanged.
            return new SyncChange(entity.Value!.Value!, id.Value!, at.Value!.Value!, value.Value!, projectId, archivedAt.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SyncChange" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncChange"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SyncChange syncChange, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, syncChange, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="SyncChange" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncChange"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SyncChange syncChange, JsonSerializerOptions jsonSerializerOptions)
        {
            // Id and Value are checked before any property is written, so if either check fails,
            // the writer holds only the start-object token from Write.
            if (syncChange.Id == null)
                throw new ArgumentNullException(nameof(syncChange.Id), "Property is required for class SyncChange.");

            if (syncChange.Value == null)
                throw new ArgumentNullException(nameof(syncChange.Value), "Property is required for class SyncChange.");

            // EntityEnumToJsonValue throws NotImplementedException for any number outside the
            // named members, including the default 0.
            var entityRawValue = SyncChange.EntityEnumToJsonValue(syncChange.Entity);
            writer.WriteString("entity", entityRawValue);
            writer.WriteString("id", syncChange.Id);
            writer.WriteString("at", syncChange.At.ToString(AtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WritePropertyName("value");
            // The dictionary is written through the serializer with the same options, so its
            // nested content follows whatever converters those options hold.
            JsonSerializer.Serialize(writer, syncChange.Value, jsonSerializerOptions);

            // If ProjectIdOption is unset, nothing is written. If it is set, the string is
            // written, or JSON null when it holds null; Read turns that null back into a set
            // Option holding null.
            if (syncChange.ProjectIdOption.IsSet)
            {
                if (syncChange.ProjectIdOption.Value != null)
                    writer.WriteString("projectId", syncChange.ProjectId);
                else
                    writer.WriteNull("projectId");
            }
            // archivedAt is always written because Read requires the property; a null on the model
            // becomes JSON null.
            if (syncChange.ArchivedAt != null)
                writer.WriteString("archivedAt", syncChange.ArchivedAt.Value.ToString(ArchivedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("archivedAt");
        }
    }
}
