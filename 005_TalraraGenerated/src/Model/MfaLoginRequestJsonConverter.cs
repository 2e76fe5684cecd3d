/*
 * Converts MfaLoginRequest to and from JSON by hand. Read walks the tokens from the opening brace
 * to its matching close and keeps the five known keys that sit directly inside the object in
 * Client.Option locals. It then requires email, password and code to be present and non-null,
 * rejects deviceId or fingerprint when given as null, and calls the model constructor. Write emits
 * the braces and hands the body to WriteProperties, which repeats the null rules and emits the two
 * optional keys only when their Option is set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    public class MfaLoginRequestJsonConverter : JsonConverter<MfaLoginRequest>
    {
        public override MfaLoginRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
        // The depth of the opening token is kept so the loop can tell its own closing token and
        // its own direct properties from those of nested values.
        int currentDepth = utf8JsonReader.CurrentDepth;

            // For an array start, no property name sits one level below it, so the loop reads to
            // the matching end and the required checks below then throw.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Client.Option<string> email = default;
            Client.Option<string> password = default;
            Client.Option<string> code = default;
            Client.Option<string?> deviceId = default;
            Client.Option<string?> fingerprint = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // With the object at depth 0, "email" sits at depth 1 and matches, while a key
                // inside a nested object sits at depth 2 and is skipped; unknown keys fall to the
                // default case, so extra fields do not fail the read.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which the case below
                    // reads.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "email":
                            // GetString returns null for a JSON null and throws for a number,
                            // boolean or container, so a wrongly typed value fails here instead of
                            // in the checks below.
                            email = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "password":
                            password = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "code":
                            code = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "deviceId":
                            // A JSON null is stored as a set Option holding null, which is
                            // rejected after the loop; only leaving the key out keeps these
                            // optional fields unset.
                            deviceId = new Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "fingerprint":
                            fingerprint = new Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness, so a missing key raises ArgumentException while
            // an explicit null raises ArgumentNullException.
            if (email.IsSet == false)
                throw new ArgumentException("Property is required for class MfaLoginRequest.", "email");

            if (password.IsSet == false)
                throw new ArgumentException("Property is required for class MfaLoginRequest.", "password");

            if (code.IsSet == false)
                throw new ArgumentException("Property is required for class MfaLoginRequest.", "code");

            if (email.IsSet && email.Value is null)
                throw new ArgumentNullException("email", "Property is not nullable for class MfaLoginRequest.");

            if (password.IsSet && password.Value is null)
                throw new ArgumentNullException("password", "Property is not nullable for class MfaLoginRequest.");

            if (code.IsSet && code.Value is null)
                throw new ArgumentNullException("code", "Property is not nullable for class MfaLoginRequest.");

            if (deviceId.IsSet && deviceId.Value is null)
                throw new ArgumentNullException("deviceId", "Property is not nullable for class MfaLoginRequest.");

            if (fingerprint.IsSet && fingerprint.Value is null)
                throw new ArgumentNullException("fingerprint", "Property is not nullable for class MfaLoginRequest.");

            return new MfaLoginRequest(email.Value!, password.Value!, code.Value!, deviceId, fingerprint);
        }

        public override void Write(Utf8JsonWriter writer, MfaLoginRequest mfaLoginRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, mfaLoginRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// All checks run before any property is written, so a null required field throws after
        /// Write has emitted only the opening brace.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, MfaLoginRequest mfaLoginRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            if (mfaLoginRequest.Email == null)
                throw new ArgumentNullException(nameof(mfaLoginRequest.Email), "Property is required for class MfaLoginRequest.");

            if (mfaLoginRequest.Password == null)
                throw new ArgumentNullException(nameof(mfaLoginRequest.Password), "Property is required for class MfaLoginRequest.");

            if (mfaLoginRequest.Code == null)
                throw new ArgumentNullException(nameof(mfaLoginRequest.Code), "Property is required for class MfaLoginRequest.");

            if (mfaLoginRequest.DeviceIdOption.IsSet && mfaLoginRequest.DeviceId == null)
                throw new ArgumentNullException(nameof(mfaLoginRequest.DeviceId), "Property is required for class MfaLoginRequest.");

            if (mfaLoginRequest.FingerprintOption.IsSet && mfaLoginRequest.Fingerprint == null)
                throw new ArgumentNullException(nameof(mfaLoginRequest.Fingerprint), "Property is required for class MfaLoginRequest.");

            writer.WriteString("email", mfaLoginRequest.Email);

            writer.WriteString("password", mfaLoginRequest.Password);

            writer.WriteString("code", mfaLoginRequest.Code);

            // An unset optional key is omitted rather than written as null, matching Read, which
            // rejects null for these keys.
            if (mfaLoginRequest.DeviceIdOption.IsSet)
                writer.WriteString("deviceId", mfaLoginRequest.DeviceId);

            if (mfaLoginRequest.FingerprintOption.IsSet)
                writer.WriteString("fingerprint", mfaLoginRequest.Fingerprint);
        }
    }
}
