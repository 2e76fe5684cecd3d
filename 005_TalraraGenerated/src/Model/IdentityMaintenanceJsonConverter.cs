/*
 * Converts IdentityMaintenance to and from JSON with System.Text.Json. Read collects the on flag
 * and the message from one object and ignores any other property. It then requires both to be
 * present and non-null before calling the constructor. Write opens an object and calls
 * WriteProperties, which rejects a null message and then writes both properties.
 */
using System;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IdentityMaintenance" />
    /// </summary>
    public class IdentityMaintenanceJsonConverter : JsonConverter<IdentityMaintenance>
    {
        /// <summary>
        /// Returns a IdentityMaintenance from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IdentityMaintenance Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // This starting depth is used to stop at this object's closing brace and to accept
            // only property names one level below it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // on is held as a nullable bool, so a JSON null can be recorded and rejected by the
            // checks below instead of failing inside GetBoolean.
            Client.Option<bool?> on = default;
            Client.Option<string> message = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly inside this object are read; names in nested values are
                // deeper and are stepped over.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // A JSON null is kept as null; any other non-boolean token makes
                        // GetBoolean throw.
                        case "on":
                            on = new Client.Option<bool?>(utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                            break;
                        case "message":
                            message = new Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Both properties are required. For example, {"on": true} without a message throws
            // ArgumentException for message.
            if (on.IsSet == false)
                throw new ArgumentException("Property is required for class IdentityMaintenance.", nameof(on));

            if (message.IsSet == false)
                throw new ArgumentException("Property is required for class IdentityMaintenance.", nameof(message));

            // Presence is checked before nullability, so {"on": null, "message": "x"} passes the
            // presence checks and then throws ArgumentNullException for on.
            if (on.IsSet && on.Value == null)
                throw new ArgumentNullException(nameof(on), "Property is not nullable for class IdentityMaintenance.");

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class IdentityMaintenance.");

            // on has been shown to be set and non-null, so its inner bool is unwrapped for the
            // constructor's plain bool parameter.
            return new IdentityMaintenance(on.Value!.Value!, message.Value!);
        }

        /// <summary>
        /// Serializes a IdentityMaintenance
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identityMaintenance"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, IdentityMaintenance identityMaintenance, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, identityMaintenance, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes IdentityMaintenance properties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identityMaintenance"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, IdentityMaintenance identityMaintenance, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // Message is checked before anything is written; On is a plain bool and needs no
            // check.
            if (identityMaintenance.Message == null)
                throw new ArgumentNullException(nameof(identityMaintenance.Message), "Property is required for class IdentityMaintenance.");

            // Both properties are always written, on as a JSON boolean and message as a string.
            writer.WriteBoolean("on", identityMaintenance.On);

            writer.WriteString("message", identityMaintenance.Message);
        }
    }
}
