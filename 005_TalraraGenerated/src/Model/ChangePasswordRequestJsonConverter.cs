/*
 * Converts ChangePasswordRequest to and from JSON. Read walks one object and keeps
 * "currentPassword" and "newPassword" in Options, so a missing property and a null value are told
 * apart. It builds the request only when both are present and non-null. Write wraps
 * WriteProperties, which checks both values before writing either. Neither direction applies the
 * length limits in the model's Validate.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json Converter for type <see cref="ChangePasswordRequest" />
    /// </summary>
    public class ChangePasswordRequestJsonConverter : JsonConverter<ChangePasswordRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="ChangePasswordRequest" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ChangePasswordRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening token's depth bounds the loop: the object's own property names are one
            // level deeper, and its closing token is back at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader has to start on an object or array start; any other token throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both fields start unset, and only a matching property sets them, which the presence
            // checks below rely on.
            Option<string?> currentPassword = default;
            Option<string?> newPassword = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside nested values are deeper and are skipped; if a name appears twice,
                // the second value wins.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "currentPassword":
                            // GetString returns null for a JSON null and throws on a number,
                            // boolean or container; a null is caught below rather than here.
                            currentPassword = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "newPassword":
                            newPassword = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Other properties are ignored, and any nested value they carry is walked
                        // past by the depth test.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness: {"currentPassword": null} throws
            // ArgumentException for the missing newPassword before the null is reported.
            if (!currentPassword.IsSet)
                throw new ArgumentException("Property is required for class ChangePasswordRequest.", nameof(currentPassword));

            if (!newPassword.IsSet)
                throw new ArgumentException("Property is required for class ChangePasswordRequest.", nameof(newPassword));

            // A property given as JSON null passes the presence check and is rejected here with
            // ArgumentNullException.
            if (currentPassword.IsSet && currentPassword.Value == null)
                throw new ArgumentNullException(nameof(currentPassword), "Property is not nullable for class ChangePasswordRequest.");

            if (newPassword.IsSet && newPassword.Value == null)
                throw new ArgumentNullException(nameof(newPassword), "Property is not nullable for class ChangePasswordRequest.");

            return new ChangePasswordRequest(currentPassword.Value!, newPassword.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ChangePasswordRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="changePasswordRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ChangePasswordRequest changePasswordRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here; WriteProperties writes only the pairs and needs an
            // object that is already open.
            writer.WriteStartObject();
            WriteProperties(writer, changePasswordRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ChangePasswordRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="changePasswordRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ChangePasswordRequest changePasswordRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both values are checked before any write, so a null NewPassword throws before
            // "currentPassword" is emitted. Values are written as given, with no length check.
            if (changePasswordRequest.CurrentPassword == null)
                throw new ArgumentNullException(nameof(changePasswordRequest.CurrentPassword), "Property is required for class ChangePasswordRequest.");

            if (changePasswordRequest.NewPassword == null)
                throw new ArgumentNullException(nameof(changePasswordRequest.NewPassword), "Property is required for class ChangePasswordRequest.");

            writer.WriteString("currentPassword", changePasswordRequest.CurrentPassword);

            writer.WriteString("newPassword", changePasswordRequest.NewPassword);
        }
    }
}
