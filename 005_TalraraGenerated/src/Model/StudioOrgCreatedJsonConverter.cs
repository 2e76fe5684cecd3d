/*
 * Turns StudioOrgCreated values into JSON objects and back. Read walks the tokens of one object
 * and keeps each known top-level property in an Option, so an absent key and an explicit null stay
 * distinct. It then applies the required and non-null rules and builds the model through its
 * constructor. Write opens and closes the object and leaves the fields to WriteProperties, which
 * can also be called alone to add these fields to an object the caller has already started. The
 * nested org value goes through JsonSerializer with the same options, so whatever converter those
 * options hold for StudioOrgDetail handles it.
 */
#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioOrgCreated" />
    /// </summary>
    public class StudioOrgCreatedJsonConverter : JsonConverter<StudioOrgCreated>
    {
        /// <summary>
        /// The format to use to serialize ExpiresAt
        /// </summary>
        public string ExpiresAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a StudioOrgCreated from the Json object
        /// </summary>
        public override StudioOrgCreated Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token; the loop uses it to find the matching closing token
            // and to pick out only the direct properties of this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a bare string or null, is
            // rejected before any token is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<StudioOrgDetail?> org = default;
            Option<Guid?> ownerId = default;
            Option<bool?> sent = default;
            Option<bool?> linked = default;
            Option<string?> link = default;
            Option<DateTimeOffset?> expiresAt = default;
            Option<string?> code = default;
            Option<bool?> passwordSet = default;

            while (utf8JsonReader.Read())
            {
                // Nested objects close at deeper depths, so only the end token at the starting
                // depth ends the loop, leaving the reader on that token.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names inside nested values sit two or more levels deeper and are
                // skipped. Example: with {"x":{"org":1},"org":{}} starting at depth 0, the inner
                // "org" is at depth 2 and ignored, while the outer one at depth 1 is read. Unknown
                // keys fall to the default case without skipping their value, and this check walks
                // past its inner tokens. Given an array start, no name sits one level below it, so
                // nothing is read and the org check throws.
                if (utf8JsonReader.TokenType != JsonTokenType.PropertyName || currentDepth != utf8JsonReader.CurrentDepth - 1)
                    continue;

                string? propertyName = utf8JsonReader.GetString();
                // Moves from the property name onto its value, which every case below expects to
                // be the current token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "org":
                        // Deserialize consumes the whole nested value and leaves the reader on its
                        // last token, so the next Read continues after it; the ! only quiets the
                        // nullable warning.
                        org = new Option<StudioOrgDetail?>(JsonSerializer.Deserialize<StudioOrgDetail>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "ownerId":
                        // A JSON null gives a set Option holding null, which the non-null check
                        // below turns into ArgumentNullException; any other token must be a string
                        // in GUID form or GetGuid throws.
                        ownerId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                        break;
                    case "sent":
                        sent = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "linked":
                        linked = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "link":
                        // GetString returns null for a JSON null token, so link can be present yet
                        // null; a non-string token makes it throw.
                        link = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "expiresAt":
                        // Parsed through the serializer with the given options rather than with
                        // ExpiresAtFormat; a JSON null stays null.
                        expiresAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "code":
                        code = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "passwordSet":
                        passwordSet = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    default:
                        break;
                }
            }

            // These seven keys must appear even when their value is null; passwordSet is the only
            // known key that may be left out.
            if (!org.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgCreated.", nameof(org));

            if (!ownerId.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgCreated.", nameof(ownerId));

            if (!sent.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgCreated.", nameof(sent));

            if (!linked.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgCreated.", nameof(linked));

            if (!link.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgCreated.", nameof(link));

            if (!expiresAt.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgCreated.", nameof(expiresAt));

            if (!code.IsSet)
                throw new ArgumentException("Property is required for class StudioOrgCreated.", nameof(code));

            // Presence is not enough for org, ownerId, sent and linked, or for passwordSet when it
            // appears: a null value throws, while link, expiresAt and code may be null.
            if (org.IsSet && org.Value == null)
                throw new ArgumentNullException(nameof(org), "Property is not nullable for class StudioOrgCreated.");

            if (ownerId.IsSet && ownerId.Value == null)
                throw new ArgumentNullException(nameof(ownerId), "Property is not nullable for class StudioOrgCreated.");

            if (sent.IsSet && sent.Value == null)
                throw new ArgumentNullException(nameof(sent), "Property is not nullable for class StudioOrgCreated.");

            if (linked.IsSet && linked.Value == null)
                throw new ArgumentNullException(nameof(linked), "Property is not nullable for class StudioOrgCreated.");

            if (passwordSet.IsSet && passwordSet.Value == null)
                throw new ArgumentNullException(nameof(passwordSet), "Property is not nullable for class StudioOrgCreated.");

            // The double Value unwraps the Option and then the Nullable; passwordSet goes in as
            // the whole Option, so whether it was present carries through to WriteProperties.
            return new StudioOrgCreated(org.Value!, ownerId.Value!.Value!, sent.Value!.Value!, linked.Value!.Value!, link.Value!, expiresAt.Value!, code.Value!, passwordSet);
        }

        /// <summary>
        /// Serializes a <see cref="StudioOrgCreated" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, StudioOrgCreated studioOrgCreated, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioOrgCreated, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StudioOrgCreated" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, StudioOrgCreated studioOrgCreated, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only org is checked for null before writing.
            if (studioOrgCreated.Org == null)
                throw new ArgumentNullException(nameof(studioOrgCreated.Org), "Property is required for class StudioOrgCreated.");

            writer.WritePropertyName("org");
            JsonSerializer.Serialize(writer, studioOrgCreated.Org, jsonSerializerOptions);
            // ownerId, sent and linked are written unconditionally from the model's values.
            writer.WriteString("ownerId", studioOrgCreated.OwnerId);
            writer.WriteBoolean("sent", studioOrgCreated.Sent);
            writer.WriteBoolean("linked", studioOrgCreated.Linked);

            // link, expiresAt and code are always emitted, as null when empty, matching Read,
            // which requires all three keys.
            if (studioOrgCreated.Link != null)
                writer.WriteString("link", studioOrgCreated.Link);
            else
                writer.WriteNull("link");

            // ExpiresAtFormat writes seven fractional-second digits and the offset through K, with
            // invariant culture so the text does not vary with the current culture.
            if (studioOrgCreated.ExpiresAt != null)
                writer.WriteString("expiresAt", studioOrgCreated.ExpiresAt.Value.ToString(ExpiresAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("expiresAt");

            if (studioOrgCreated.Code != null)
                writer.WriteString("code", studioOrgCreated.Code);
            else
                writer.WriteNull("code");

            // passwordSet is written only when its Option is set; Value!.Value then expects a
            // non-null bool, as Read enforces for incoming data.
            if (studioOrgCreated.PasswordSetOption.IsSet)
                writer.WriteBoolean("passwordSet", studioOrgCreated.PasswordSetOption.Value!.Value);
        }
    }
}
