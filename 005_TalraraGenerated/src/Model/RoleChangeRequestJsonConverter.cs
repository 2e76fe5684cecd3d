/*
 * Reads and writes the role change body, whose single field is a tenant role. Read accepts the
 * role only from the top level of the object it starts on, requires it to be present and non-null,
 * and builds the request. Write wraps WriteProperties, which writes the role as its wire string
 * through TenantRoleValueConverter.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Talrara.Generated.Client;

namespace Talrara.Generated.Model;

/// <summary>
/// A Json converter for type <see cref="RoleChangeRequest" />
/// </summary>
public class RoleChangeRequestJsonConverter : JsonConverter<RoleChangeRequest>
{
    /// <summary>
    /// Returns a <see cref="RoleChangeRequest" /> from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override RoleChangeRequest Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // This depth is compared against the reader's depth to find the closing token and the
        // object's own property names.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted, so a bare value fails before the loop.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Unset until a top-level "role" name is read; a JSON null still sets it, with a null
        // value.
        Option<TenantRole?> role = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances from the name to its value, which the serializer reads next.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "role":
                        // Parsing goes through the serializer, so the tenant role converter in the
                        // options decides how strings map to roles.
                        role = new Option<TenantRole?>(JsonSerializer.Deserialize<TenantRole?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Any other name is ignored, and the loop reads past its value.
                    default:
                        break;
                }
            }
        }

        // A missing role throws ArgumentException, and a present null throws
        // ArgumentNullException, in that order.
        if (!role.IsSet)
            throw new ArgumentException("Property is required for class RoleChangeRequest.", nameof(role));

        if (role.IsSet && role.Value == null)
            throw new ArgumentNullException(nameof(role), "Property is not nullable for class RoleChangeRequest.");

        // The role is known to be present and non-null by now, so the unwrap holds.
        return new RoleChangeRequest(
            role.Value!.Value
        );
    }

    /// <summary>
    /// Serializes a <see cref="RoleChangeRequest" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="roleChangeRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        RoleChangeRequest roleChangeRequest,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // Braces come from here; WriteProperties writes only the role pair.
        WriteProperties(writer, roleChangeRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="RoleChangeRequest" />'s properties
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="roleChangeRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(
        Utf8JsonWriter writer,
        RoleChangeRequest roleChangeRequest,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The enum goes through TenantRoleValueConverter rather than its C# name, so the written
        // string is the one Read expects.
        string? roleRawValue = TenantRoleValueConverter.ToJsonValue(roleChangeRequest.Role);
        writer.WriteString("role", roleRawValue);
    }
}
