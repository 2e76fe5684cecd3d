/*
 * Converts IdentityAnnouncement to and from JSON with System.Text.Json. Read walks the tokens of
 * one object and collects each known property into an Option local. It then requires all four
 * properties to be present and the three text fields to be non-null before building the instance.
 * Write opens an object and delegates to WriteProperties, which rejects null text fields and then
 * emits all four properties, writing endsAt as an explicit JSON null when it has no value.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IdentityAnnouncement" />
    /// </summary>
    public class IdentityAnnouncementJsonConverter : JsonConverter<IdentityAnnouncement>
    {
        /// <summary>
        /// The format to use to serialize EndsAt
        /// </summary>
        public string EndsAtFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a IdentityAnnouncement from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IdentityAnnouncement Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop uses it to find this value's own closing token
            // and to pick out only the property names one level inside it. For a top-level object
            // the brace is at depth 0 and its property names are at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on the value's first token, so a string, number or
            // null here is rejected with a JsonException before anything is read.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at its default until its property name is met, and the IsSet checks
            // after the loop use that difference to detect properties missing from the JSON. A
            // name repeated in the input overwrites the earlier value.
            Client.Option<string> textAr = default;
            Client.Option<string> textEn = default;
            Client.Option<string> severity = default;
            Client.Option<DateTimeOffset?> endsAt = default;

            while (utf8JsonReader.Read())
            {
                // Closing braces of nested objects sit deeper and fail the depth test, so only
                // this object's own closing brace ends the loop.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly inside this object are handled. Names inside nested values,
                // such as an unknown property's object, are one level deeper and are stepped over
                // token by token.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so each case below reads the
                    // value token itself.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // GetString returns null for a JSON null, which is stored as a set Option
                        // holding null and then rejected by the nullability checks below. A number
                        // or other non-string token makes GetString throw.
                        case "textAr":
                            textAr = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "textEn":
                            textEn = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "severity":
                            severity = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // endsAt is read as a nullable DateTimeOffset, so "endsAt": null yields a
                        // set Option with no value, which is accepted. A string is parsed as a
                        // date by the serializer with the given options.
                        case "endsAt":
                            endsAt = new Client.Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks come first, and all four properties must appear, endsAt included,
            // even though endsAt may carry null. A missing one throws ArgumentException naming the
            // local, for example textEn.
            if (textAr.IsSet == false)
                throw new ArgumentException("Property is required for class IdentityAnnouncement.", nameof(textAr));

            if (textEn.IsSet == false)
                throw new ArgumentException("Property is required for class IdentityAnnouncement.", nameof(textEn));

            if (severity.IsSet == false)
                throw new ArgumentException("Property is required for class IdentityAnnouncement.", nameof(severity));

            if (endsAt.IsSet == false)
                throw new ArgumentException("Property is required for class IdentityAnnouncement.", nameof(endsAt));

            // Only the three text properties are checked for null; endsAt is passed on as a
            // possibly null value.
            if (textAr.IsSet && textAr.Value == null)
                throw new ArgumentNullException(nameof(textAr), "Property is not nullable for class IdentityAnnouncement.");

            if (textEn.IsSet && textEn.Value == null)
                throw new ArgumentNullException(nameof(textEn), "Property is not nullable for class IdentityAnnouncement.");

            if (severity.IsSet && severity.Value == null)
                throw new ArgumentNullException(nameof(severity), "Property is not nullable for class IdentityAnnouncement.");

            // The null-forgiving operators rest on the checks above: every Option here is set and
            // the text values are non-null.
            return new IdentityAnnouncement(textAr.Value!, textEn.Value!, severity.Value!, endsAt.Value);
        }

        /// <summary>
        /// Serializes a IdentityAnnouncement
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identityAnnouncement"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, IdentityAnnouncement identityAnnouncement, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces. WriteProperties only emits name/value pairs, so
            // it needs an object already open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, identityAnnouncement, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes IdentityAnnouncement properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identityAnnouncement"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, IdentityAnnouncement identityAnnouncement, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before the first property is written, so a failure emits no
            // properties, although the opening brace written by Write is already out.
            if (identityAnnouncement.TextAr == null)
                throw new ArgumentNullException(nameof(identityAnnouncement.TextAr), "Property is required for class IdentityAnnouncement.");

            if (identityAnnouncement.TextEn == null)
                throw new ArgumentNullException(nameof(identityAnnouncement.TextEn), "Property is required for class IdentityAnnouncement.");

            if (identityAnnouncement.Severity == null)
                throw new ArgumentNullException(nameof(identityAnnouncement.Severity), "Property is required for class IdentityAnnouncement.");

            writer.WriteString("textAr", identityAnnouncement.TextAr);

            writer.WriteString("textEn", identityAnnouncement.TextEn);

            writer.WriteString("severity", identityAnnouncement.Severity);

            // endsAt always appears in the output. A null value becomes JSON null; otherwise it is
            // a string in EndsAtFormat with invariant culture, giving seven fractional-second
            // digits and the offset from K, such as +03:00.
            if (identityAnnouncement.EndsAt != null)
                writer.WriteString("endsAt", identityAnnouncement.EndsAt.Value.ToString(EndsAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            else
                writer.WriteNull("endsAt");
        }
    }
}
