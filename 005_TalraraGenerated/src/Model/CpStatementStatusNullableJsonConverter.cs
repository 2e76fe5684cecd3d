#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A Json converter for type <see cref="CpStatementStatus" />
    /// </summary>
    public class CpStatementStatusNullableJsonConverter : JsonConverter<CpStatementStatus?>
    {
        /// <summary>
        /// Returns a <see cref="CpStatementStatus" /> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CpStatementStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null maps to a null status here, while the non-nullable converter rejects it.
            if (reader.TokenType is JsonTokenType.Null)
                return null;

            string? rawValue = reader.GetString();
            // A string outside the four known values still fails, even though the type is
            // nullable.
            CpStatementStatus? value = rawValue == null ? null : CpStatementStatusValueConverter.FromStringOrDefault(rawValue);
            if (value != null)
                return (CpStatementStatus)value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes a <see cref="CpStatementStatus" /> as a Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cpStatementStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CpStatementStatus? cpStatementStatus, JsonSerializerOptions options)
        {
            // A null status is written as a JSON null so it reads back as null through this
            // converter.
            if (cpStatementStatus == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStringValue(CpStatementStatusValueConverter.ToJsonValue((CpStatementStatus)cpStatementStatus).ToString());
        }
    }
}
