#pragma warning disable CS8618, CS8603, CS8625

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SyncOpKind" />
    /// </summary>
    public class SyncOpKindNullableJsonConverter : JsonConverter<SyncOpKind?>
    {
        /// <summary>
        /// Deserializes json to <see cref="SyncOpKind" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override SyncOpKind? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // JSON null maps to a null kind here; any other non-string token makes GetString
            // throw.
            if (reader.TokenType == JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            SyncOpKind? value;

            if (rawValue == null)
                value = null;
            else
                value = SyncOpKindValueConverter.FromStringOrDefault(rawValue);

            if (value != null)
                return (SyncOpKind)value;

            // A string that matches no kind is rejected rather than read as null, so null means
            // only an explicit JSON null.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="SyncOpKind" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncOpKind"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, SyncOpKind? syncOpKind, JsonSerializerOptions options)
        {
            if (syncOpKind == null)
                writer.WriteNullValue();
            else
                writer.WriteStringValue(SyncOpKindValueConverter.ToJsonValue(syncOpKind.Value).ToString());
        }
    }
}
