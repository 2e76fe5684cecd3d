/*
 * Maps a SearchHit to and from a JSON object with kind, id, title, target, subtitle and projectId
 * keys. Read scans only the direct properties of the opening object into Option slots, decoding
 * kind and target through the serializer options and the rest as plain strings. It then requires
 * the first four keys to be present and non-null before calling the constructor. Write opens the
 * object and hands off to WriteProperties, which rejects a null Id, Title or Target, writes kind
 * through SearchKindValueConverter, nests target through the serializer and writes the two
 * optional strings.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SearchHit" />
    /// </summary>
    public class SearchHitJsonConverter : JsonConverter<SearchHit>
    {
        /// <summary>
        /// Returns a SearchHit from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SearchHit Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Direct properties sit one level below it, and its
            // closing token returns to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be entered on the opening token, so a string, number or null here throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot remains unset until its key appears, which lets the checks below tell an
            // absent key from a null one.
            Option<SearchKind?> kind = default;
            Option<string?> id = default;
            Option<string?> title = default;
            Option<NavTarget?> target = default;
            Option<string?> subtitle = default;
            Option<string?> projectId = default;

            while (utf8JsonReader.Read())
            {
                // Breaks only at the end token at the starting depth. End tokens of nested values
                // such as target come deeper and are passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys at any other depth are ignored here. The keys inside target are consumed by
                // its deserializer before the loop reads on.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the key to its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                    case "kind":
                        // Decoded through the serializer and its options. A JSON null gives a set
                        // slot holding null, which the nullability check below rejects.
                        kind = new Option<SearchKind?>(JsonSerializer.Deserialize<SearchKind?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "id":
                        // GetString returns null for a JSON null, which the non-null check below
                        // catches. For a number, boolean or nested value it throws instead of
                        // converting.
                        id = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "title":
                        title = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "target":
                        // target is read as a whole nested value. Afterwards the reader rests on
                        // its last token, so the loop continues with the next key.
                        target = new Option<NavTarget?>(JsonSerializer.Deserialize<NavTarget>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "subtitle":
                        // An explicit null stays a set slot with a null value, which is allowed
                        // for subtitle and projectId.
                        subtitle = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "projectId":
                        projectId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    default:
                        break;
                    }
                }
            }

            // Missing required keys raise ArgumentException, checked in the order kind, id, title,
            // target, so only the first missing one is reported.
            if (!kind.IsSet)
                throw new ArgumentException("Property is required for class SearchHit.", nameof(kind));

            if (!id.IsSet)
                throw new ArgumentException("Property is required for class SearchHit.", nameof(id));

            if (!title.IsSet)
                throw new ArgumentException("Property is required for class SearchHit.", nameof(title));

            if (!target.IsSet)
                throw new ArgumentException("Property is required for class SearchHit.", nameof(target));

            // Subtitle and projectId may be omitted or null; an omitted key is treated as null,
            // and the nullability checks that follow cover only kind, id, title and target.
            if (!subtitle.IsSet)
                subtitle = new Option<string?>(null);

            if (!projectId.IsSet)
                projectId = new Option<string?>(null);

            // Required keys that are present but null raise ArgumentNullException instead.
            // Example: an object with "id": null passes the presence check and stops here.
            if (kind.IsSet && kind.Value == null)
                throw new ArgumentNullException(nameof(kind), "Property is not nullable for class SearchHit.");

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class SearchHit.");

            if (title.IsSet && title.Value == null)
                throw new ArgumentNullException(nameof(title), "Property is not nullable for class SearchHit.");

            if (target.IsSet && target.Value == null)
                throw new ArgumentNullException(nameof(target), "Property is not nullable for class SearchHit.");

            // kind is unwrapped from its nullable, and the strings and target are passed as
            // checked. subtitle and projectId may still be null.
            return new SearchHit(kind.Value!.Value, id.Value!, title.Value!, target.Value!, subtitle.Value, projectId.Value);
        }

        /// <summary>
        /// Writes the SearchHit to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="searchHit"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            SearchHit searchHit,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes no braces, so Write supplies the object start and end around
            // it.
            WriteProperties(writer, searchHit, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the SearchHit properties to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="searchHit"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            SearchHit searchHit,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Required references are checked before any property of this hit is written, though
            // Write has already opened the object.
            if (searchHit.Id == null)
                throw new ArgumentNullException(nameof(searchHit.Id), "Property is required for class SearchHit.");

            if (searchHit.Title == null)
                throw new ArgumentNullException(nameof(searchHit.Title), "Property is required for class SearchHit.");

            if (searchHit.Target == null)
                throw new ArgumentNullException(nameof(searchHit.Target), "Property is required for class SearchHit.");

            // Kind is not null-checked because it is a non-nullable enum. A value outside the
            // seven named members, such as 0, makes ToJsonValue throw NotImplementedException.
            var kindRawValue = SearchKindValueConverter.ToJsonValue(searchHit.Kind);
            writer.WriteString("kind", kindRawValue);
            writer.WriteString("id", searchHit.Id);
            writer.WriteString("title", searchHit.Title);
            writer.WritePropertyName("target");
            // Target is serialized with the same options, so its own converter decides its nested
            // shape.
            JsonSerializer.Serialize(writer, searchHit.Target, jsonSerializerOptions);
            // Subtitle and projectId are written as explicit nulls rather than omitted, which
            // Read accepts as well as omitted keys.
            if (searchHit.Subtitle != null)
                writer.WriteString("subtitle", searchHit.Subtitle);
            else
                writer.WriteNull("subtitle");

            if (searchHit.ProjectId != null)
                writer.WriteString("projectId", searchHit.ProjectId);
            else
                writer.WriteNull("projectId");
        }
    }
}
