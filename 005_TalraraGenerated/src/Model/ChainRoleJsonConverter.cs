/*
 * Converts ChainRole to and from JSON by hand. Read collects "role" and "name" into Options while
 * walking one object, then requires both to be present and non-null before building the model.
 * Write wraps WriteProperties, which checks both values before writing either.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using Talrara.Generated.Client;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json Converter for type <see cref="ChainRole" />
    /// </summary>
    public class ChainRoleJsonConverter : JsonConverter<ChainRole>
    {
        /// <summary>
        /// Deserializes json to <see cref="ChainRole" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ChainRole Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the object's own property names are one level deeper,
            // and its closing token is back at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start at this position is rejected before any
            // reading.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> role = default;
            Option<string?> name = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Nested names, such as those inside an unknown property's object value, fail the
                // depth test and are skipped; a repeated "role" or "name" keeps the last value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "role":
                            // GetString gives null for a JSON null, which the checks below reject,
                            // and throws if the value is a number, boolean or container.
                            role = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing fields are reported with ArgumentException before any null value is reported
            // with ArgumentNullException; for example, {"role": null} fails first on the missing
            // name.
            if (!role.IsSet)
                throw new ArgumentException("Property is required for class ChainRole.", nameof(role));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class ChainRole.", nameof(name));

            if (role.IsSet && role.Value == null)
                throw new ArgumentNullException(nameof(role), "Property is not nullable for class ChainRole.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class ChainRole.");

            // Both values have been proven non-null by this point, so the null-forgiving marks
            // hold.
            return new ChainRole(role.Value!, name.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ChainRole" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="chainRole"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ChainRole chainRole, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here; WriteProperties writes only the two pairs into an
            // object that is already open.
            writer.WriteStartObject();
            WriteProperties(writer, chainRole, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ChainRole" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="chainRole"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ChainRole chainRole, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before any write, so a null Name throws before "role" is emitted.
            if (chainRole.Role == null)
                throw new ArgumentNullException(nameof(chainRole.Role), "Property is required for class ChainRole.");

            if (chainRole.Name == null)
                throw new ArgumentNullException(nameof(chainRole.Name), "Property is required for class ChainRole.");

            writer.WriteString("role", chainRole.Role);

            writer.WriteString("name", chainRole.Name);
        }
    }
}
