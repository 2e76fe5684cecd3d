/*
 * Converts StaffSession to and from JSON by hand. Read walks the reader token by token and
 * collects each known top-level property into an Option, so that a missing property can be told
 * apart from one sent as null. It then checks presence and nullability before calling the
 * constructor. Write opens an object and leaves the members to WriteProperties, which rejects a
 * null Token or Staff and writes both timestamps with the fixed format properties. The nested
 * StaffUser and the recovery code list go back through JsonSerializer with the same options, so
 * their shape depends on the converters those options carry.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// StaffSessionJsonConverter
    /// </summary>
    public class StaffSessionJsonConverter : JsonConverter<StaffSession>
    {
        /// <summary>
        /// The format to use to serialize ExpiresAt
        /// </summary>
        public string ExpiresAtFormat { get; private set; } = "yyyy\'-\'MM\'-\'dd\'T\'HH\':\'mm\':\'ss\'.\'fffffffK";
        /// <summary>
        /// The format to use to serialize SessionExpiresAt
        /// </summary>
        public string SessionExpiresAtFormat { get; private set; } = "yyyy\'-\'MM\'-\'dd\'T\'HH\':\'mm\':\'ss\'.\'fffffffK";


        /// <summary>
        /// Returns a StaffSession from the Json object
        /// </summary>
        public override StaffSession Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. This object's own property names sit one
            // level deeper, and the matching end token comes back at this same depth. For example,
            // starting on a root object at depth 0, "token" is read at depth 1, names inside the
            // staff object at depth 2, and the closing brace at depth 0 ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token of the value, which is where
            // JsonSerializer leaves it when it calls a converter; a bare string or number is
            // rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted, but its elements' property names lie two levels below
            // it, so none of them match and the required check for token throws after the loop.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays unset until its property is met. A repeated property name
            // overwrites the earlier value.
            Option<string?> token = default;
            Option<DateTimeOffset?> expiresAt = default;
            Option<DateTimeOffset?> sessionExpiresAt = default;
            Option<StaffUser?> staff = default;
            Option<System.Collections.Generic.List<string>?> recoveryCodes = default;

            // Unknown properties are not skipped explicitly; this loop reads past their nested
            // tokens and the depth test ignores them.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start belong to this object, so names
                // inside an unknown nested value are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, so each case reads from the value's first token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "token":
                            // GetString yields null for a JSON null, which the nullability check
                            // after the loop catches. It throws for a number or any other
                            // non-string token.
                            token = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "expiresAt":
                            // Parsed through the serializer options rather than ExpiresAtFormat,
                            // so any form those options accept is read. With the default handling,
                            // a JSON null fails here because the target is a non-nullable
                            // DateTimeOffset.
                            expiresAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sessionExpiresAt":
                            sessionExpiresAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "staff":
                            // Deserialize advances the reader to the end of the nested object, so
                            // the loop resumes after it.
                            staff = new Option<StaffUser?>(JsonSerializer.Deserialize<StaffUser>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "recoveryCodes":
                            // A JSON null gives a null list here, and no check below rejects it,
                            // so the constructor can receive null.
                            recoveryCodes = new Option<System.Collections.Generic.List<string>?>(JsonSerializer.Deserialize<System.Collections.Generic.List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all five properties first and nullability afterwards. A
            // missing property therefore reports ArgumentException, and an explicit null reports
            // ArgumentNullException.
            if (!token.IsSet)
                throw new ArgumentException("Property is required for class StaffSession.", nameof(token));

            if (!expiresAt.IsSet)
                throw new ArgumentException("Property is required for class StaffSession.", nameof(expiresAt));

            if (!sessionExpiresAt.IsSet)
                throw new ArgumentException("Property is required for class StaffSession.", nameof(sessionExpiresAt));

            if (!staff.IsSet)
                throw new ArgumentException("Property is required for class StaffSession.", nameof(staff));

            if (!recoveryCodes.IsSet)
                throw new ArgumentException("Property is required for class StaffSession.", nameof(recoveryCodes));

            if (token.IsSet && token.Value == null)
                throw new ArgumentNullException(nameof(token), "Property is not nullable for class StaffSession.");

            if (expiresAt.IsSet && !expiresAt.Value.HasValue)
                throw new ArgumentNullException(nameof(expiresAt), "Property is not nullable for class StaffSession.");

            if (sessionExpiresAt.IsSet && !sessionExpiresAt.Value.HasValue)
                throw new ArgumentNullException(nameof(sessionExpiresAt), "Property is not nullable for class StaffSession.");

            if (staff.IsSet && staff.Value == null)
                throw new ArgumentNullException(nameof(staff), "Property is not nullable for class StaffSession.");

            // The null-forgiving operators rely on the checks above; recoveryCodes.Value may still
            // be null.
            return new StaffSession(token.Value!, expiresAt.Value!.Value, sessionExpiresAt.Value!.Value, staff.Value!, recoveryCodes.Value!);
        }

        /// <summary>
        /// Serializes a StaffSession
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            StaffSession staffSession,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the members, so the enclosing braces are added here
            // around it.
            WriteProperties(writer, staffSession, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a StaffSession
        /// </summary>
        public void WriteProperties(
            Utf8JsonWriter writer,
            StaffSession staffSession,
            JsonSerializerOptions jsonSerializerOptions)
        {
            if (staffSession.Token == null)
                throw new ArgumentNullException(nameof(staffSession.Token), "Property is required for class StaffSession.");

            if (staffSession.Staff == null)
                throw new ArgumentNullException(nameof(staffSession.Staff), "Property is required for class StaffSession.");

            writer.WriteString("token", staffSession.Token);
            // The fixed format gives seven fractional-second digits and K for the offset, in the
            // invariant culture, so the output does not vary with the thread culture.
            writer.WriteString("expiresAt", staffSession.ExpiresAt.ToString(ExpiresAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteString("sessionExpiresAt", staffSession.SessionExpiresAt.ToString(SessionExpiresAtFormat, System.Globalization.CultureInfo.InvariantCulture));
            writer.WritePropertyName("staff");
            // Written through JsonSerializer, so any StaffUser converter in the options decides
            // the nested shape.
            JsonSerializer.Serialize(writer, staffSession.Staff, jsonSerializerOptions);
            // A null list is written as an explicit null instead of being omitted, which keeps the
            // output readable by Read, where recoveryCodes must be present.
            if (staffSession.RecoveryCodes != null)
            {
                writer.WritePropertyName("recoveryCodes");
                JsonSerializer.Serialize(writer, staffSession.RecoveryCodes, jsonSerializerOptions);
            }
            else
            {
               writer.WriteNull("recoveryCodes");
            }
        }
    }
}
