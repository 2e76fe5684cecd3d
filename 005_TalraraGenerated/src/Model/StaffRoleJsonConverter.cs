using System;
using Talrara.Generated.Client;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{

    /// <summary>
    /// StaffRole JSON converter.
    /// </summary>
    public class StaffRoleJsonConverter : JsonConverter<StaffRole>
    {
        /// <summary>
        /// Returns the StaffRole from the Json object.
        /// </summary>
        /// <param name="reader">The JSON reader.</param>
        /// <param name="typeToConvert">The type to convert.</param>
        /// <param name="options">Json serializer options.</param>
        /// <returns>Returns the json converted to <see cref="StaffRole"/>.</returns>
        /// <exception cref="JsonException"></exception>
        public override StaffRole Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException if the token is a number or other
            // non-string; a JSON null gives null here and so ends in JsonException.
            StaffRole? result = (reader.GetString() is string enumValue) ? StaffRoleValueConverter.FromStringOrDefault(enumValue) : null;

            if (result != null)
                return result.Value;

            // An unknown role string and a JSON null both end here, so this converter never
            // produces a default role.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a StaffRole enum
        /// </summary>
        /// <param name="writer">The Json writer.</param>
        /// <param name="staffRole">The StaffRole to serialize.</param>
        /// <param name="options">Json serializer options.</param>
        public override void Write(Utf8JsonWriter writer, StaffRole staffRole, JsonSerializerOptions options) => writer.WriteStringValue(StaffRoleValueConverter.ToJsonValue(staffRole).ToString());
        
    }
}
