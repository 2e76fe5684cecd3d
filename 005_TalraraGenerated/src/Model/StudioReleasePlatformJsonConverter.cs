/*
 * Converts StudioReleasePlatform to and from JSON for System.Text.Json. Read scans the properties
 * of one object into Options, rejects nulls in platform, signature and stale, requires platform
 * and signature, and then calls the model's constructor. Write opens an object and hands off to
 * WriteProperties. WriteProperties emits the two required strings, then writes each optional
 * property only when its Option is set, and writes a JSON null where the set value is null. The
 * two format strings shape only the dates that are written; reading leaves dates to the
 * serializer.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="StudioReleasePlatform" />
    /// </summary>
    public class StudioReleasePlatformJsonConverter : JsonConverter<StudioReleasePlatform>
    {
        /// <summary>
        /// The format to use to serialize PublishedAt.
        /// </summary>
        /// <value>
        /// The format to use to serialize PublishedAt.
        /// </value>
        public string PublishedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use to serialize FetchedAt.
        /// </summary>
        /// <value>
        /// The format to use to serialize FetchedAt.
        /// </value>
        public string FetchedAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a StudioReleasePlatform from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StudioReleasePlatform Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. The loop ends only at the closing token at
            // this same depth, and it reads only property names exactly one level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare value such as a string or null fails with JsonException before anything is
            // read. An array start is also accepted, and the loop then runs to the matching
            // EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its name is met. The checks after the loop
            // use IsSet to tell a property that was present, even as null, from one that never
            // appeared.
            Option<string?> platform = default;
            Option<string?> signature = default;
            Option<string?> varVersion = default;
            Option<DateTimeOffset?> publishedAt = default;
            Option<DateTimeOffset?> fetchedAt = default;
            Option<bool?> stale = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An unknown name falls to the default case without its value being skipped. The
                // loop then steps through that value's tokens, and any names inside it sit deeper
                // than currentDepth + 1, so they are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "platform":
                            // A JSON null gives null here, which is recorded as set and is
                            // rejected after the loop. A number or other non-string token makes
                            // GetString throw InvalidOperationException.
                            platform = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "signature":
                            signature = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "version":
                            varVersion = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "publishedAt":
                            // Dates are parsed by the serializer with the caller's options, not
                            // with PublishedAtFormat. A JSON null is kept as a set null value and
                            // is allowed for this property.
                            publishedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fetchedAt":
                            fetchedAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "stale":
                            // A JSON null is kept as null so that the check after the loop can
                            // report it. Any other token that is not a boolean makes GetBoolean
                            // throw.
                            stale = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Null checks run before the required checks. For example, input with a null platform
            // and no signature reports the null platform first.
            if (platform.IsSet && platform.Value == null)
                throw new ArgumentNullException(nameof(platform), "Property is not nullable for class StudioReleasePlatform.");

            if (signature.IsSet && signature.Value == null)
                throw new ArgumentNullException(nameof(signature), "Property is not nullable for class StudioReleasePlatform.");

            if (stale.IsSet && stale.Value == null)
                throw new ArgumentNullException(nameof(stale), "Property is not nullable for class StudioReleasePlatform.");

            if (!platform.IsSet)
                throw new ArgumentException("Property is required for class StudioReleasePlatform.", nameof(platform));

            if (!signature.IsSet)
                throw new ArgumentException("Property is required for class StudioReleasePlatform.", nameof(signature));

            // Both required values were proved present and non-null above. The optional Options
            // pass through unchanged, so the new object still knows which of them were absent.
            return new StudioReleasePlatform(platform.Value!, signature.Value!, varVersion, publishedAt, fetchedAt, stale);
        }

        /// <summary>
        /// Serializes a StudioReleasePlatform
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioReleasePlatform"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, StudioReleasePlatform studioReleasePlatform, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, studioReleasePlatform, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of StudioReleasePlatform
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="studioReleasePlatform"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, StudioReleasePlatform studioReleasePlatform, JsonSerializerOptions jsonSerializerOptions)
        {
            // Platform and signature are always written, so a null in either stops serialization
            // before any property is written.
            if (studioReleasePlatform.Platform == null)
                throw new ArgumentNullException(nameof(studioReleasePlatform.Platform), "Property is required for class StudioReleasePlatform.");

            if (studioReleasePlatform.Signature == null)
                throw new ArgumentNullException(nameof(studioReleasePlatform.Signature), "Property is required for class StudioReleasePlatform.");

            writer.WriteString("platform", studioReleasePlatform.Platform);
            writer.WriteString("signature", studioReleasePlatform.Signature);

            // An unset optional property is left out entirely, while a set null is written as an
            // explicit JSON null, so Read later sees the same present-or-absent state.
            if (studioReleasePlatform.VarVersionOption.IsSet)
                if (studioReleasePlatform.VarVersionOption.Value != null)
                    writer.WriteString("version", studioReleasePlatform.VarVersion);
                else
                    writer.WriteNull("version");

            // The date is formatted with InvariantCulture and a fixed pattern of seven
            // fractional-second digits plus the offset (K), so the text does not change with the
            // current culture.
            if (studioReleasePlatform.PublishedAtOption.IsSet)
                if (studioReleasePlatform.PublishedAtOption.Value != null)
                    writer.WriteString("publishedAt", studioReleasePlatform.PublishedAtOption.Value.Value.ToString(PublishedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("publishedAt");

            if (studioReleasePlatform.FetchedAtOption.IsSet)
                if (studioReleasePlatform.FetchedAtOption.Value != null)
                    writer.WriteString("fetchedAt", studioReleasePlatform.FetchedAtOption.Value.Value.ToString(FetchedAtFormat, System.Globalization.CultureInfo.InvariantCulture));
                else
                    writer.WriteNull("fetchedAt");

            // Unlike the other optional properties, stale has no null branch. Read rejects a null
            // stale, and here the set value is unwrapped straight into a boolean.
            if (studioReleasePlatform.StaleOption.IsSet)
                writer.WriteBoolean("stale", studioReleasePlatform.StaleOption.Value!.Value);
        }
    }
}
