/*
 * Converts ProjectSite to and from JSON with System.Text.Json. Read walks the tokens of one object
 * and collects four known properties into Option wrappers, so a missing property and a JSON null
 * stay distinct. It then checks which properties are required or non-null before calling the
 * constructor. Write opens an object and delegates to WriteProperties, which emits all four
 * properties in a fixed order but writes no braces, so a caller using it alone must supply them.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ProjectSite" />
    /// </summary>
    public class ProjectSiteJsonConverter : JsonConverter<ProjectSite>
    {
        /// <summary>
        /// Deserializes json to <see cref="ProjectSite" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ProjectSite Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks where the matching end token sits, and which
            // property names belong to this object rather than to a nested one.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a bare string, number or null, is rejected before
            // the loop.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // A default Option has IsSet false, so a property absent from the JSON can be told
            // apart from one sent as null.
            Option<bool?> canEdit = default;
            Option<double?> lat = default;
            Option<double?> lng = default;
            Option<DateTimeOffset?> pinnedAt = default;

            // If input runs out before the matching end token, the loop stops when Read returns
            // false, and the required checks below then decide the outcome.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are handled; for an object at depth
                // 0 that means names at depth 1. If the start was an array, its elements' property
                // names sit two levels down, so nothing matches and canEdit stays unset.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves onto the value token so that Deserialize or Skip begins at the value
                    // itself.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // Names are compared case-sensitively, and a name repeated in the JSON
                        // overwrites the earlier value.
                        case "canEdit":
                            canEdit = new Option<bool?>(JsonSerializer.Deserialize<bool?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lat":
                            lat = new Option<double?>(JsonSerializer.Deserialize<double?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lng":
                            lng = new Option<double?>(JsonSerializer.Deserialize<double?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "pinnedAt":
                            pinnedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Skip consumes the whole unknown value, including any nested object or
                        // array.
                        default:
                            utf8JsonReader.Skip();
                            break;
                    }
                }
            }

            // canEdit is the only property that must be both present and non-null; for example,
            // {"lat":1} fails here with ArgumentException rather than JsonException.
            if (!canEdit.IsSet)
                throw new ArgumentException("Property is required for class ProjectSite.", nameof(canEdit));

            if (canEdit.IsSet && canEdit.Value == null)
                throw new ArgumentNullException(nameof(canEdit), "Property is not nullable for class ProjectSite.");

            // lat, lng and pinnedAt must be present but may be null:
            // {"canEdit":true,"lat":null,"lng":2.5,"pinnedAt":null} passes every check.
            if (!lat.IsSet)
                throw new ArgumentException("Property is required for class ProjectSite.", nameof(lat));

            if (!lng.IsSet)
                throw new ArgumentException("Property is required for class ProjectSite.", nameof(lng));

            if (!pinnedAt.IsSet)
                throw new ArgumentException("Property is required for class ProjectSite.", nameof(pinnedAt));

            // canEdit.Value!.Value unwraps the bool? to a bool, which relies on the null check
            // above; the other three are passed through as their nullable values.
            ProjectSite result = new ProjectSite(canEdit.Value!.Value, lat.Value!, lng.Value!, pinnedAt.Value!);
            return result;
        }

        /// <summary>
        /// Serializes a <see cref="ProjectSite" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectSite"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ProjectSite projectSite, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, projectSite, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProjectSite" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="projectSite"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ProjectSite projectSite, JsonSerializerOptions jsonSerializerOptions)
        {
            // All four names are written every time, each followed by whatever the serializer
            // produces for its value.
            writer.WritePropertyName("canEdit");
            JsonSerializer.Serialize(writer, projectSite.CanEdit, jsonSerializerOptions);
            writer.WritePropertyName("lat");
            JsonSerializer.Serialize(writer, projectSite.Lat, jsonSerializerOptions);
            writer.WritePropertyName("lng");
            JsonSerializer.Serialize(writer, projectSite.Lng, jsonSerializerOptions);
            writer.WritePropertyName("pinnedAt");
            JsonSerializer.Serialize(writer, projectSite.PinnedAt, jsonSerializerOptions);
        }
    }
}
