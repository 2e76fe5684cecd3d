#pragma warning disable CS8618, CS8603, CS8625

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="SyncOpKind" />
    /// </summary>
    public class SyncOpKindJsonConverter : JsonConverter<SyncOpKind>
    {
        /// <summary>
        /// Deserializes json to <see cref="SyncOpKind" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override SyncOpKind Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A non-string token makes GetString throw an InvalidOperationException rather than
            // the JsonException thrown below.
            string? rawValue = reader.GetString();
            SyncOpKind? value;

            if (rawValue == null)
                value = null;
            else
                value = SyncOpKindValueConverter.FromStringOrDefault(rawValue);

            // An unknown kind string becomes a JsonException, so an unknown kind fails the whole
            // read.
            if (value == null)
                throw new JsonException();

            return (SyncOpKind)value;
        }

        /// <summary>
        /// Serializes a <see cref="SyncOpKind" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="syncOpKind"></param>
        /// <param name="options"></param>
        /// <exception cref="NotImplementedException"></exception>
        public override void Write(Utf8JsonWriter writer, SyncOpKind syncOpKind, JsonSerializerOptions options)
        {
            // ToJsonValue throws NotImplementedException for a number that is not a defined
            // member.
            writer.WriteStringValue(SyncOpKindValueConverter.ToJsonValue(syncOpKind).ToString());
        }
    }
}
