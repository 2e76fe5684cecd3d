using System;
using Talrara.Generated.Client;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{

    /// <summary>
    /// StaffRoleNullable JSON converter.
    /// </summary>
    public class StaffRoleNullableJsonConverter : JsonConverter<StaffRole?>
    {
        /// <summary>
        /// Returns the StaffRoleNullable from the Json object.
        /// </summary>
        /// <param name="reader">The JSON reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">Json serializer options.</param>
        /// <returns>Returns the json converted to <see cref="StaffRole"/>.</returns>
        /// <exception cref="JsonException"></exception>
        public override StaffRole? Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
        {
            // The null token must be checked before GetString, otherwise JSON null would fall
            // through to the JsonException below.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            StaffRole? result = (reader.GetString() is string enumValue) ? StaffRoleValueConverter.FromStringOrDefault(enumValue) : null;

            if (result != null)
                return result.Value;

            // Only unrecognised strings reach here; null was already returned above.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a StaffRoleNullable enum
        /// </summary>
        /// <param name="writer">The Json writer.</param>
        /// <param name="staffRole">The StaffRoleNullable to serialize.</param>
        /// <param name="options">Json serializer options.</param>
        public override void Write(Utf8JsonWriter writer, StaffRole? staffRole, JsonSerializerOptions options)
        {
            // An absent role is written as an explicit JSON null, not omitted, so the property is
            // always present in output.
            if (staffRole.HasValue)
                writer.WriteStringValue(StaffRoleValueConverter.ToJsonValue(staffRole.Value).ToString());
            else
                writer.WriteNullValue();
        }
    }
}
